/********************************************************************
	created:	2015/08/27
	filename: 	Assets/_script_/A_GameInfo/DiamondInfo.cs
	file path:	Assets/_script_/A_GameInfo
	file base:	DiamondInfo
	file ext:	cs
	
	purpose:	钻石兑换
*********************************************************************/

public class DiamondInfo
{
    /// <summary>
    /// Also the key of DiamondsInfoConfig.DiamondInfos, so two rows with the same amount cannot
    /// both be loaded.
    /// </summary>
    public int DiamondNum;//钻石兑换数
    /// <summary>
    /// Taken from the CNY or the USD column, depending on the local language at load time.
    /// </summary>
    public float Price;//价格
    public string ProductId_Ali;//支付宝
    public string ProductId_AiBei;//爱贝
    public string ProductId_GooglePlay;//谷歌网店
    public string ProductId_IOS;//苹果网店
}
