/*
 * Equipment slot widgets like the garage slot, but driven by an OperationPanelBtn and with no part
 * field.
 */
using UnityEngine;


public class KartHoleItem : BaseUIItem
{
    public OperationPanelBtn ItemBtn;

    public UISprite PropIcon;
    public UILabel PropPrice;
    public UILabel HoleState;
    public UILabel HoleName;
    public UISprite IsLock;
}
