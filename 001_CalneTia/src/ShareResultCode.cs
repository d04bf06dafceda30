/// <summary>
/// Result code of a share, the second field of the "mode;code;text" message the plugin sends to
/// ShareManager.OnShareResult.
/// </summary>
public enum ShareResultCode
{
    OK = 0,
    Fail,
    Unknown,
    ShareUploadFail,
    ShareDataError,
    ShareObjectError,
    NotInstalled,
    RequestTimeOut,
}
