/// <summary>
/// One product to pay for; PurchaseManager.PayByMode needs every field non-empty.
/// </summary>
public struct PayInfo
{
    public string gameID;
    public string zoneID;
    public string gameAccount;
    public string gameUserID;
    public string productID;
    public string productName;
    public string productPrice;
}
