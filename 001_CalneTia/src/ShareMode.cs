/// <summary>
/// Share channels. ShareManager loads the plugin "Share" + the member's ToString(), which gives the
/// first name declared for a value, so SinaWeibo and Weixin come first; eST_Weibo and eST_WeChat
/// are the names ShareUIManager uses for the same channels.
/// </summary>
public enum ShareMode
{
    SinaWeibo = 0,
    Weixin,

    eST_Weibo = SinaWeibo,
    eST_WeChat = Weixin,
}
