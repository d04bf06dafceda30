namespace protocol.UpdateProto.ClientCallback{
/// <summary>
/// The client sends no update request: the server pushes every update (UpdateProto.ClientRequest),
/// and Netbase only imports this namespace.
/// </summary>
public class SendCallback
{
	public SendCallback()
	{
	}
}
}
