/*
 * One friend entry in chat, made of a button, a portrait, a name and a level.
 */
using UnityEngine;

public class ChatFriendsUIItem : BaseUIItem
{
    public ChatUIBtn Button_1;

    public UITexture Portrait;
    public UILabel Name;
    public UILabel Level;
}
