/*
 * Decodes task messages from the server into IReceiveRequest callbacks. Parse takes the first
 * short of the buffer as the command identifier and passes the same OutStream to one __parse_
 * method. That method reads the fields in the order the server wrote them, using METHODS readers
 * for structured values, then calls the receiver with sessionID last. For an unknown identifier,
 * Parse returns false without any callback.
 */
using VirtualWorld;

namespace protocol.TaskProto.ClientRequest
{
    public sealed class ReceiveRequest
    {
        /// <summary>
        /// Reads a single PtCntUserTaskInfo and nothing else before the callback.
        /// </summary>
        public static void __parse_LS2C_HasOneTaskFinished(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtCntUserTaskInfo tasks;
            METHODS.PtCntUserTaskInfo_Read(os, out tasks);

            receiver.On_LS2C_HasOneTaskFinished(tasks, sessionID);
        }
        
        /// <summary>
        /// Same layout as the finished notification above; only the receiver method differs.
        /// </summary>
        public static void __parse_LS2C_HasOneTaskAppear(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtCntUserTaskInfo tasks;
            METHODS.PtCntUserTaskInfo_Read(os, out tasks);

            receiver.On_LS2C_HasOneTaskAppear(tasks, sessionID);
        }
        
        /// <summary>
        /// This failure reply puts the reason first and the echoed task type after it. The OK reply
        /// below reads the task type first, so the two layouts are not interchangeable.
        /// </summary>
        public static void __parse_LS2C_GetTaskListFail(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtKeyValueInfo failReason;
            METHODS.PtKeyValueInfo_Read(os, out failReason);

            byte tasktype = os.ReadByte();

            receiver.On_LS2C_GetTaskListFail(failReason, tasktype, sessionID);
        }

        /// <summary>
        /// Reads the task type byte, then the whole task list through
        /// METHODS.PtCntUserTaskList_Read.
        /// </summary>
        public static void __parse_LS2C_GetTaskListOK(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            byte tasktype = os.ReadByte();

            PtCntUserTaskList taskinfos;
            METHODS.PtCntUserTaskList_Read(os, out taskinfos);

            receiver.On_LS2C_GetTaskListOK(tasktype, taskinfos, sessionID);
        }

        /// <summary>
        /// The int after the reason is passed on as tIDOrResultID; this parser does not decide
        /// which of the two it holds.
        /// </summary>
        public static void __parse_LS2C_DirectFinishTaskFail(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtKeyValueInfo failReason;
            METHODS.PtKeyValueInfo_Read(os, out failReason);

            int tIDOrResultID = os.ReadInt();

            receiver.On_LS2C_DirectFinishTaskFail(failReason, tIDOrResultID, sessionID);
        }

        /// <summary>
        /// The read order is result ID, task info, four ints (old level, army money, cash,
        /// exchange-type goods cash), then a goods list. Because OutStream reads sequentially, one
        /// misplaced read corrupts every field after it.
        /// </summary>
        public static void __parse_LS2C_DirectFinishTaskOK(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            int resultId = os.ReadInt();

            PtCntUserTaskInfo tInfo;
            METHODS.PtCntUserTaskInfo_Read(os, out tInfo);

            int oldLev = os.ReadInt();

            int armyMoney = os.ReadInt();

            int cash = os.ReadInt();

            int exchangeTypeGoodsCash = os.ReadInt();

            PtCntUserGoodsList goods;
            METHODS.PtCntUserGoodsList_Read(os, out goods);

            receiver.On_LS2C_DirectFinishTaskOK(resultId,
                                                tInfo,
                                                oldLev,
                                                armyMoney,
                                                cash,
                                                exchangeTypeGoodsCash,
                                                goods,
                                                sessionID);
        }

        /// <summary>
        /// Reads the reason, then the task ID int that the failed request concerned.
        /// </summary>
        public static void __parse_LS2C_TakeTaskAwardFail(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtKeyValueInfo failReason;
            METHODS.PtKeyValueInfo_Read(os, out failReason);

            int tID = os.ReadInt();

            receiver.On_LS2C_TakeTaskAwardFail(failReason, tID, sessionID);
        }

        /// <summary>
        /// Has the same tail as the direct-finish OK reply, but it starts with the task ID and has
        /// no task info block.
        /// </summary>
        public static void __parse_LS2C_TakeTaskAwardOK(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            int tID = os.ReadInt();

            int oldLev = os.ReadInt();

            int armyMoney = os.ReadInt();

            int cash = os.ReadInt();

            int exchangeTypeGoodsCash = os.ReadInt();

            PtCntUserGoodsList goods;
            METHODS.PtCntUserGoodsList_Read(os, out goods);

            receiver.On_LS2C_TakeTaskAwardOK(tID,
                                             oldLev,
                                             armyMoney,
                                             cash,
                                             exchangeTypeGoodsCash,
                                             goods,
                                             sessionID);
        }

        /// <summary>
        /// Reads the reason, then the position as a short.
        /// </summary>
        public static void __parse_LS2C_RecNewGuidePosFail(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtKeyValueInfo failReason;
            METHODS.PtKeyValueInfo_Read(os, out failReason);

            short newPos = os.ReadShort();

            receiver.On_LS2C_RecNewGuidePosFail(failReason, newPos, sessionID);
        }

        /// <summary>
        /// The success reply carries only the position short.
        /// </summary>
        public static void __parse_LS2C_RecNewGuidePosOK(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            short newPos = os.ReadShort();

            receiver.On_LS2C_RecNewGuidePosOK(newPos, sessionID);
        }        

        /// <summary>
        /// Example: a buffer whose first short is 1754 reads a task type byte and a task list,
        /// calls On_LS2C_GetTaskListOK and returns true. A buffer starting with any unlisted value
        /// returns false.
        /// </summary>
        public static bool Parse(IReceiveRequest receiver, byte[] stream , int sessionID)
        {
            OutStream os = new OutStream(stream);

            short __cmd = 0;

            __cmd = os.ReadShort();
            // The identifiers are matched by value; each may appear only once, and every case
            // returns at once.
            switch (__cmd)
            {
                case 1750:
                    __parse_LS2C_HasOneTaskFinished(receiver, os, sessionID);
                    return true;

                case 1751:
                    __parse_LS2C_HasOneTaskAppear(receiver, os, sessionID);
                    return true;

                case 1753:
                    __parse_LS2C_GetTaskListFail(receiver, os, sessionID);
                    return true;

                case 1754:
                    __parse_LS2C_GetTaskListOK(receiver, os, sessionID);
                    return true;

                case 1757:
                    __parse_LS2C_DirectFinishTaskFail(receiver, os, sessionID);
                    return true;

                case 1758:
                    __parse_LS2C_DirectFinishTaskOK(receiver, os, sessionID);
                    return true;

                case 1760:
                    __parse_LS2C_TakeTaskAwardFail(receiver, os, sessionID);
                    return true;

                case 1761:
                    __parse_LS2C_TakeTaskAwardOK(receiver, os, sessionID);
                    return true;

                case 1763:
                    __parse_LS2C_RecNewGuidePosFail(receiver, os, sessionID);
                    return true;

                case 1764:
                    __parse_LS2C_RecNewGuidePosOK(receiver, os, sessionID);
                    return true;

                default:
                    return false;
            }
        }
    }
}
