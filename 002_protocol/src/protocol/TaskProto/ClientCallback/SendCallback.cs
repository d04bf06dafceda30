/*
 * Builds client request messages for tasks. Each method writes a short command identifier into a
 * new InStream, then its arguments, and returns the bytes. The methods share no state and can be
 * called in any order.
 */
using VirtualWorld;

namespace protocol.TaskProto.ClientCallback
{
    public class SendCallback
    {
        /// <summary>
        /// The type goes out as a single byte, and the parameter type already limits callers to 0
        /// through 255.
        /// </summary>
        public static byte[] C2LS_GetTaskList(byte tasktype)
        {
            InStream inStream = new InStream();

            // 协议标识
            inStream.WriteShort(1752);

            // 任务类型(0 - 新手任务; 1 - 普通任务; 2 - 每日任务; 3 - 每周任务)
            inStream.WriteByte(tasktype);

            return inStream.GetByteStream();
        }

        /// <summary>
        /// Nothing follows the identifier, so the message has no body.
        /// </summary>
        public static byte[] C2LS_CheckTaskFinishable()
        {
            InStream inStream = new InStream();

            // 协议标识
            inStream.WriteShort(1755);

            return inStream.GetByteStream();
        }

        public static byte[] C2LS_DirectFinishTask(int taskid)
        {
            InStream inStream = new InStream();

            // 协议标识
            inStream.WriteShort(1756);

            // 任务ID 0说明新手引导已经全部完成
            inStream.WriteInt(taskid);

            return inStream.GetByteStream();
        }

        /// <summary>
        /// The task ID is written as one int right after the identifier.
        /// </summary>
        public static byte[] C2LS_TakeTaskAward(int taskid)
        {
            InStream inStream = new InStream();

            // 协议标识
            inStream.WriteShort(1759);

            // 任务ID
            inStream.WriteInt(taskid);

            return inStream.GetByteStream();
        }

        /// <summary>
        /// The position is written as a short, matching the short that the RecNewGuidePos replies
        /// read back.
        /// </summary>
        public static byte[] C2LS_RecNewGuidePos(short newGuidePos)
        {
            InStream inStream = new InStream();

            // 协议标识
            inStream.WriteShort(1762);

            // 新手引导位置
            inStream.WriteShort(newGuidePos);

            return inStream.GetByteStream();
        }        
    }
}
