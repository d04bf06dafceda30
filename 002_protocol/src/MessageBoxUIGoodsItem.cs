/*
 * One goods line in a message box, with an icon and name and number labels.
 */
using UnityEngine;

public class MessageBoxUIGoodsItem : BaseUIItem
{
    public UISprite Icon;
    public UILabel Name;
    public UILabel Number;

}
