/// <summary>
/// Uploads files through the up/down protocol and receives its replies, as a lazily created
/// singleton. Upload copies the bytes into a protocol byte list and sends it with a fixed type byte
/// of 1 and an empty uploadFor string. An upload success passes the file name to the portrait
/// handler, and every other reply is only logged.
/// </summary>
public class NetUpDown : protocol.UpDownProto.ClientRequest.IReceiveRequest
{
    private static NetUpDown sInstance = null;

    private Netbase netbase = null;

    private NetUpDown()
    {
        netbase = NetControl.netbase;
    }
    public static NetUpDown instance
    {
        get { if (sInstance == null) { sInstance = new NetUpDown(); } return sInstance; }
    }

	public void On_UDS2C_UploadFileFail(protocol.PtKeyValueInfo errinfo, byte updownType, string uploadFor, string fileName, int sessionID)
	{
		Debuger.Log("On_UDS2C_UploadFileFail, errinfo:" + errinfo.Value);
	}
	public void On_UDS2C_UploadFileOK(byte updownType, string uploadFor, string fileName, int sessionID)
	{
		Debuger.Log("On_UDS2C_UploadFileOK");
		// Only the file name goes on to the portrait handler; updownType and uploadFor are not
		// checked.
		ModuleManager.GetPortraitEventHandler().OnUploadOk(fileName);
	}
	public void On_UDS2C_CheckFileFail(protocol.PtKeyValueInfo errinfo, byte updownType, string checkFor, protocol.PtStringList filelist, int sessionID)
	{
		Debuger.Log("On_UDS2C_CheckFileFail, errinfo:" + errinfo.Value);
	}
	public void On_UDS2C_CheckFileOK(byte updownType, string checkFor, protocol.PtKeyValueList filechecklist, int sessionID)
	{
		Debuger.Log("On_UDS2C_CheckFileOK");
	}
	public void On_UDS2C_DownloadFileFail(protocol.PtKeyValueInfo errinfo, byte updownType, string downloadFor, string fileName, int sessionID)
	{
		Debuger.Log("On_UDS2C_DownloadFileFail, errinfo:" + errinfo.Value);
	}
	public void On_UDS2C_DownloadFileOK(byte updownType, string downloadFor, string fileName, protocol.PtByteList fileContext, int sessionID)
	{
		Debuger.Log("On_UDS2C_DownloadFileOK");
	}

    static readonly byte UPLOAD_TYPE = 1;
    static readonly string UPLOAD_FOR = string.Empty;
    /// <summary>
    /// content must not be null, because the log line reads content.Length before anything is sent.
    /// </summary>
    public void Upload(string name, byte[] content)
    {
		Debuger.Log(string.Format("Upload{0},length{1}",name,content.Length));
		protocol.PtByteList bts = new protocol.PtByteList();
        // Copies one byte per Add call, so the list length equals content.Length. An empty array
        // sends an empty list.
        foreach (byte b in content)
        {
			bts.Add(b);
		}
        byte[] sendbytes = protocol.UpDownProto.ClientCallback.SendCallback.C2UDS_UploadFile(UPLOAD_TYPE, UPLOAD_FOR,name, bts);
        netbase.SendMsg(netbase.m_asSid, sendbytes);
    }
}
