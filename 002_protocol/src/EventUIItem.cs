/*
 * Widgets for one event entry: a user-info group, a button, a portrait, name, level, content and
 * time labels, member and VIP sprites, a drag hook and the background.
 */
using UnityEngine;

public class EventUIItem : BaseUIItem
{
    public GameObject UserInfo;

    public EventUIBtn Button_1;

    public UITexture Portrait;
    public UILabel Name;
    public UILabel Level;
    public UILabel Content;
    public UILabel Time;
    public UIDragScrollView DragView;
    public UISprite IsMember;
    public UISprite IsVIP;
    public UISprite BackGround;
}
