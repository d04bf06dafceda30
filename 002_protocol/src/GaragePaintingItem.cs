/*
 * One paint choice in the garage: a button, a background sprite and a colour name label.
 */
using UnityEngine;

public class GaragePaintingItem : BaseUIItem
{
    public GarageUIBtn Button;
    public UISprite BackGround;
    public UILabel ColourName;
}
