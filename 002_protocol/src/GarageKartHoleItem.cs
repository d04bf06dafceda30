/*
 * One garage equipment slot: a button, the protocol EquipPart it stands for, and the prop icon,
 * price, state, name and lock sprite.
 */
using UnityEngine;
using protocol;


public class GarageKartHoleItem : BaseUIItem
{
    public GarageUIBtn ItemBtn;

    public protocol.EnumEquipPart EquipPart;

    public UISprite PropIcon;
    public UILabel PropPrice;
    public UILabel HoleState;
    public UILabel HoleName;
    public UISprite IsLock;
}
