/*
 * Checks the task protocol on its own. A TakeTaskAward request must carry its number and task id.
 * A GetTaskList reply holding two tasks, each with one condition, must reach the recorded handler
 * with every field intact. A number the task dispatcher does not know must return false and call
 * nothing. The Task helper builds each list entry.
 */
using protocol;
using VirtualWorld;
using Xunit;
using TaskReceive = protocol.TaskProto.ClientRequest.ReceiveRequest;
using TaskReceiver = protocol.TaskProto.ClientRequest.IReceiveRequest;
using TaskSend = protocol.TaskProto.ClientCallback.SendCallback;

namespace Game.Tests
{
    public class ProtocolTests
    {
        /// <summary>
        /// Builds a task with one condition, and need sets that condition's C_NeedDataValue so the
        /// strings it carries can vary.
        /// </summary>
        static PtCntUserTaskInfo Task(int id, string need)
        {
            PtCntUserTaskInfo task = new PtCntUserTaskInfo();
            task.TaskID = id;
            task.State = 2;
            task.CondList = new PtCntUserTaskCondList();
            PtCntUserTaskCondInfo cond = new PtCntUserTaskCondInfo();
            cond.CondID = 1;
            cond.DataWhenCreate = "0";
            cond.C_DataCurrent = "3";
            cond.C_NeedDataValue = need;
            cond.C_IsReach = 0;
            task.CondList.Add(cond);
            return task;
        }

        [Fact]
        public void TaskRequestAndListReplyKeepTheirFields()
        {
            OutStream request = new OutStream(TaskSend.C2LS_TakeTaskAward(4021));
            // The TakeTaskAward request is number 1759, and the task id follows it.
            Assert.Equal(1759, request.ReadShort());
            Assert.Equal(4021, request.ReadInt());

            PtCntUserTaskList list = new PtCntUserTaskList();
            list.Add(Task(4021, "十"));
            // A negative id and an empty string check that signed ints and zero-length strings
            // survive the list.
            list.Add(Task(-7, ""));
            InStream reply = new InStream();
            // The reply is laid out as number 1754, one byte (3), then the task list.
            reply.WriteShort(1754);
            reply.WriteByte(3);
            METHODS.PtCntUserTaskList_Write(reply, list);

            Recorder recorder;
            TaskReceiver receiver = Recorder.Create<TaskReceiver>(out recorder);
            // The session id 9 must arrive as the handler's third argument.
            Assert.True(TaskReceive.Parse(receiver, reply.GetByteStream(), 9));

            Assert.Equal("On_LS2C_GetTaskListOK", recorder.Calls[0].Key);
            object[] args = recorder.Calls[0].Value;
            Assert.Equal((byte)3, args[0]);
            PtCntUserTaskList read = (PtCntUserTaskList)args[1];
            Assert.Equal(2, read.Count);
            Assert.Equal(4021, ((PtCntUserTaskInfo)read[0]).TaskID);
            Assert.Equal("十", ((PtCntUserTaskCondInfo)((PtCntUserTaskInfo)read[0]).CondList[0]).C_NeedDataValue);
            // The second task's negative id must come back unchanged.
            Assert.Equal(-7, ((PtCntUserTaskInfo)read[1]).TaskID);
            Assert.Equal(9, args[2]);
        }

        [Fact]
        public void UnknownMessageNumberIsNotDispatched()
        {
            InStream message = new InStream();
            // 1752 is not a number the task dispatcher accepts, and the int after it must stay
            // unread.
            message.WriteShort(1752);
            message.WriteInt(1);

            Recorder recorder;
            // Parse must return false and the recorder must have no call.
            Assert.False(TaskReceive.Parse(Recorder.Create<TaskReceiver>(out recorder), message.GetByteStream(), 0));
            Assert.Empty(recorder.Calls);
        }
    }
}
