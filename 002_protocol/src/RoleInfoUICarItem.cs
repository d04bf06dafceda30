/*
 * Widgets for one car in the role-info panel: a button with its label and back, a CarInfo group
 * and a star transform. Labels cover the name, level, capacity, productivity, type, generation and
 * info. Icon, background and two extra sprites complete it.
 */
using UnityEngine;

public class RoleInfoUICarItem : BaseUIItem
{

    public RoleInfoUIBtn Button_1;

    public GameObject CarInfo;
    public Transform Stars;
    public UILabel Name;
    public UILabel Level;
    public UILabel Capacity;
    public UILabel Productivity;
    public UILabel CarType;
    public UILabel Generation;
    public UILabel CarInfoLabel;
    public UILabel BtnLabel;
    public UISprite BtnBack;
    public UISprite Icon;
    public UISprite BackGround;
    public UISprite Sprite_1;
    public UISprite Sprite_2;

}
