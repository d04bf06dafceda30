/*
 * One ranking row: two buttons, portrait, name, level and user ID, the rank number, sprite and
 * value, member and VIP sprites, a drag hook and the background.
 */
using UnityEngine;

public class RankUIItem : BaseUIItem
{

    public RankUIBtn Button_1;
    public RankUIBtn Button_2;


    public UITexture Portrait;
    public UILabel Name;
    public UILabel Level;
    public UILabel UserID;
    public UILabel RankNum;
    public UISprite IsMember;
    public UISprite IsVIP;
    public UISprite RankSprite;
    public UILabel RankValue;
    public UIDragScrollView DragView;
    public UISprite BackGround;
}
