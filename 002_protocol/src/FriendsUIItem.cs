/*
 * Widgets for one friend row and no logic. It holds three action buttons, each with its own label,
 * a delete button, an ItemBtns group, and the portrait, name, level and user ID. It also holds
 * member and VIP sprites, a last-login label, a drag hook and the background.
 */
using UnityEngine;

public class FriendsUIItem : BaseUIItem
{
    public FriendsUIBtn Button_1;
    public FriendsUIBtn Button_2;
    public FriendsUIBtn Button_3;
    public FriendsUIBtn DeleteBtn;

    public GameObject ItemBtns;

    public UITexture Portrait;
    public UILabel Name;
    public UILabel Level;
    public UILabel UserID;
    public UISprite IsMember;
    public UISprite IsVIP;
    public UILabel Button_1Label;
    public UILabel Button_2Label;
    public UILabel Button_3Label;
    public UILabel LastLoginTime;
    public UIDragScrollView DragView;
    public UISprite BackGround;
}
