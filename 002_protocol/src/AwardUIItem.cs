/*
 * Widget references for one award: an icon, a goods frame, name and count labels, and a star-card
 * icon set.
 */
using UnityEngine;


public class AwardUIItem : BaseUIItem
{
    public UISprite Icon;
    public UISprite GoodsBack;
    public UILabel Name;
    public UILabel Num;

    public GameObject StarCardIcon;
    public UISprite CardIcon;
    public Transform CardStars;
    public UISprite CardBack;
}
