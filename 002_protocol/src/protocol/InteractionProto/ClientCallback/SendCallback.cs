/*
 * Builds interaction request payloads the same way as the guild builders. Each method takes a
 * fresh InStream, writes a leading short id, writes its arguments in parameter order and returns
 * the stream's bytes.
 */
namespace protocol.InteractionProto.ClientCallback
{
    public class SendCallback
    {
        public SendCallback()
        {
        }
        /// <summary>
        /// C2LS_GoHome takes no arguments, so the payload is the id 2101 alone.
        /// </summary>
        public static byte[] C2LS_GoHome(  
                                            ) 
        {
            VirtualWorld.InStream os = new VirtualWorld.InStream();
            os.WriteShort(2101);
            return os.GetByteStream();
        }
        public static byte[] C2LS_VisitFriend(  int visiteduserid
                                            , byte isreturnvisit
                                            , short forcommentid
                                            ) 
        {
            VirtualWorld.InStream os = new VirtualWorld.InStream();
            os.WriteShort(2104);
            os.WriteInt((visiteduserid));
            os.WriteByte((isreturnvisit));
            os.WriteShort((forcommentid));
            return os.GetByteStream();
        }
        /// <summary>
        /// The target list is written by METHODS.PtIntList_Write immediately after the requestfor
        /// string. Its count and element encoding are whatever that helper produces, and the reader
        /// has to use PtIntList_Read to match.
        /// </summary>
        public static byte[] C2LS_RequestSomeUserData(  string requestfor
                                            , PtIntList targetuserlist
                                            ) 
        {
            VirtualWorld.InStream os = new VirtualWorld.InStream();
            os.WriteShort(1527);
            os.WriteString((requestfor));
            protocol.METHODS.PtIntList_Write(os, (targetuserlist));
            return os.GetByteStream();
        }
    }
}
