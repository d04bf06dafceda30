/*
 * Widgets for one package item: a button with its label and back, and the price, name and
 * description labels. It also holds item and cost icons, a drag hook, the background and a
 * star-card icon set.
 */
using UnityEngine;

public class PackageUIItem : BaseUIItem
{
    public PackageUIBtn Button_1;

    public UILabel Price;
    public UILabel Name;
    public UILabel Describe;
    public UILabel BtnLabel;
    public UISprite BtnBack;
    public UISprite Icon;
    public UISprite CostIcon;
    public UIDragScrollView DragView;
    public UISprite BackGround;

    public GameObject StarCardIcon;
    public UISprite CardIcon;
    public Transform CardStars;
    public UISprite CardBack;

}
