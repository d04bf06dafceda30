/*
 * Widgets for one chat message and its sender. They cover two buttons, the portrait, name and
 * level, the send time, text and comment count, read/member/VIP sprites, a drag-scroll hook and
 * the background.
 */
using UnityEngine;

public class ChatUIItem : BaseUIItem
{
    public ChatUIBtn Button_1;
    public ChatUIBtn Button_2;

    public UITexture Portrait;
    public UILabel Name;
    public UILabel Level;
    public UILabel SendTime;
    public UILabel Text;
    public UILabel CommentCount;
    public UISprite IsReaded;
    public UISprite IsMember;
    public UISprite IsVIP;
    public UIDragScrollView DragView;
    public UISprite BackGround;
}
