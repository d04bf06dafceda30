/*
 * A dropped-goods entry that holds only an info label and a button label.
 */
using UnityEngine;

public class DropGoodsUIItem : BaseUIItem
{

    public UILabel InfoLabel;
    public UILabel BtnLabel;
}
