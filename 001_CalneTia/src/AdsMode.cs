/// <summary>
/// Ad plugins. AdsManager loads a plugin by the member's ToString(), which is the Java class name,
/// so the plugin names are declared first: for a value with several names ToString() gives the
/// first one declared. The other names are the ones the game (002) uses for the same plugins.
/// </summary>
public enum AdsMode
{
    AdsAdmob = 0,
    AdsTapjoy,
    AdsChartBoost,

    // 002: banner and interstitial ads (PluginAgency)
    admob = AdsAdmob,
    // 002: offerwall points, queried and acknowledged (PluginAgency)
    dcoa = AdsTapjoy,
    // 002: free diamonds in the shop; ShowAds(mode) serves the offerwall (ShopUIManager)
    Reward = AdsTapjoy,
    // The offerwall's own name in its points message ("Tapjoy;userId;amount"), which comes back
    // from the server to PluginAgency.UpdatePointsOK and is parsed there as an AdsMode name
    Tapjoy = AdsTapjoy,
}
