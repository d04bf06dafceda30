/*
 * Builds outgoing login-protocol packets. Each static method writes a short command code into a
 * fresh InStream, then its arguments in parameter order, and returns the resulting bytes for the
 * caller to send. No method sends anything or keeps state, so calls can come in any order. A
 * reader must take the fields in exactly this order, so reordering, adding or retyping a Write
 * call changes the wire layout.
 */
using InStream = VirtualWorld.InStream;

namespace protocol.UserLoginProto.ClientCallback
{
    public class SendCallback
    {
        public static byte[] C2AS_UserRegAccount(
            string loginName
			,string password
			,string email
			,byte devicetype
			        )
		{
			InStream sendstream = new InStream();
			sendstream.WriteShort(1807);
			sendstream.WriteString(loginName);
			sendstream.WriteString(password);
			sendstream.WriteString(email);
			sendstream.WriteByte(devicetype);
			return sendstream.GetByteStream();
		}

		public static byte[] C2AS_UserChangePass(
            string oldpassword
			,string newpassword
			        )
		{
			InStream sendstream = new InStream();
			sendstream.WriteShort(1813);
			sendstream.WriteString(oldpassword);
			sendstream.WriteString(newpassword);
			return sendstream.GetByteStream();
		}

		public static byte[] C2AS_UserLogin(
            string loginName
			,string password
			,string currMacCode
			,string platKey
			,byte loginMode
			,byte devicetype
			        )
		{
			InStream sendstream = new InStream();
			sendstream.WriteShort(1819);
			sendstream.WriteString(loginName);
			sendstream.WriteString(password);
			sendstream.WriteString(currMacCode);
			sendstream.WriteString(platKey);
			sendstream.WriteByte(loginMode);
			sendstream.WriteByte(devicetype);
			return sendstream.GetByteStream();
		}

		public static byte[] C2AS_UserLoginWithMacCode(
            string macCode
			,byte devicetype
			        )
		{
			InStream sendstream = new InStream();
			sendstream.WriteShort(1825);
			sendstream.WriteString(macCode);
			sendstream.WriteByte(devicetype);
			return sendstream.GetByteStream();
		}

		/// <summary>
		/// A message with no arguments consists of the command code alone.
		/// </summary>
		public static byte[] C2LS_UserEnterGame(
                )
		{
			InStream sendstream = new InStream();
			sendstream.WriteShort(1838);
			return sendstream.GetByteStream();
		}

		public static byte[] C2AS_UserLogout(
                )
		{
			InStream sendstream = new InStream();
			sendstream.WriteShort(1854);
			return sendstream.GetByteStream();
		}

		public static byte[] C2LS_UserCreateRole(
            PtUserRoleCreateInfo rolecreate
			        )
		{
			InStream sendstream = new InStream();
			sendstream.WriteShort(1857);
			// METHODS.PtUserRoleCreateInfo_Write serializes the whole structure into the same
			// stream, directly after the command code.
			METHODS.PtUserRoleCreateInfo_Write(sendstream, rolecreate);
			return sendstream.GetByteStream();
		}

		public static byte[] C2LS_Reload4ReconnUseXcode(
                )
		{
			InStream sendstream = new InStream();
			sendstream.WriteShort(1880);
			return sendstream.GetByteStream();
		}
    }
}
