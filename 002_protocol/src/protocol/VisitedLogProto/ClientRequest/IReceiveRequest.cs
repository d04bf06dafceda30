/*
 * Declares callbacks for three replies, each tagged with a session ID: one page of visited logs
 * with its page counts, a failed page request, and one newly added log.
 */
namespace protocol.VisitedLogProto.ClientRequest
{
	/// <summary>
	/// Receives the visit-history replies.
	/// </summary>
	public interface IReceiveRequest
	{
		void On_BS2C_GetMyVisitedLogListOK(byte pageNo, byte ourPageAllNo, PtCntUserVisitedLogList vists, int sessionID);
		void On_BS2C_GetMyVisitedLogListFail(PtKeyValueInfo errinfo, byte pageNo, int sessionID);
		void On_BS2C_HasAddOneVisitedLog(PtCntUserVisitedLogInfo visitedlog, int sessionID);
	}
}
