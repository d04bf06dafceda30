/***********************************************************************************************************
 * FileName: 	GoodsExchangeConfig.cs
 * Summary: 	兑换配置数据，xml数据
 * Date：		2014-6-30  
 * 
***********************************************************************************************************/

using UnityEngine;
using System.Collections.Generic;
using DataStyle;



/// <summary>
/// 商品兑换需求信息
/// </summary>
public class GoodsExchangeInfo
{
    /// <summary>
    /// 目标物品的ID
    /// </summary>
    public int TargetGoodsID;

    /// <summary>
    /// 兑换一个物品所需方式
    /// </summary>
    public byte ExchangeWay;

    /// <summary>
    /// 使用闪钻兑换一个物品
    /// </summary>
    public bool CanUseCash;

    /// <summary>
    /// Created empty in the constructor, so it is never null.
    /// </summary>
    public List<DataStyle.KeyValue> ExchangeNeed;

    public ExchangeType ExType;

    /// <summary>
    /// Only the need list is set up here; every other field keeps its default value until it is
    /// assigned.
    /// </summary>
    public GoodsExchangeInfo()
    {
        ExchangeNeed = new List<DataStyle.KeyValue>();
    }
}
