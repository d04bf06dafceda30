/*
 * Widgets for one exchange offer: a button, name, description, goods icon, button back, drag hook
 * and background. It also holds a list of AwardUIItem for the required goods and a star-card icon
 * set.
 */
using System.Collections.Generic;
using UnityEngine;

public class ExchangeUIItem : BaseUIItem
{

    public ExchangeUIBtn Button_1;

    public UILabel Name;
    public UILabel Describe;
    public UISprite GoodsIcon;
    public UISprite BtnBack;
    public UIDragScrollView DragView;
    public List<AwardUIItem> ExchangeNeeds;
    public UISprite BackGround;

    public GameObject StarCardIcon;
    public UISprite CardIcon;
    public Transform CardStars;
    public UISprite CardBack;
}
