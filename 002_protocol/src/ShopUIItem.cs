/*
 * Holds references for one shop row: its button, price, name, description, sprites and a
 * drag-scroll hook.
 */
using UnityEngine;

public class ShopUIItem : BaseUIItem {

    public ShopUIBtn Button_1;

    public UILabel Price;

    public UILabel Name;
    public UILabel Describe;

    public UISprite Icon;
    public UISprite CostIcon;
    public UIDragScrollView DragView;

    public UISprite BackGround;
}
