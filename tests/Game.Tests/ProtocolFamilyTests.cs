/*
 * Round-trips one request and one reply for each protocol family. Each SendCallback builder's
 * bytes are read back field by field with OutStream, which reads. A reply is written with
 * InStream, which writes, then handed to the family's ReceiveRequest.Parse. Parse calls a
 * Recorder, which keeps each handler's name and arguments. Dispatch always passes session id 9, so
 * the last recorded argument shows the session id is forwarded. The final test scans every
 * protocol type by reflection and collects each message number that a request writes or a
 * dispatcher accepts. It then fails on any number claimed twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using protocol;
using VirtualWorld;
using Xunit;

namespace Game.Tests
{
    public class ProtocolFamilyTests
    {
        // The request's stream after its number has been checked.
        static OutStream Request(byte[] message, short number)
        {
            // The first short of every built message is its number, so a builder that writes the
            // wrong number fails here, before any field is read.
            OutStream request = new OutStream(message);
            Assert.Equal(number, request.ReadShort());
            return request;
        }

        // A reply written as the server would: the number, then the fields.
        static byte[] Reply(short number, Action<InStream> fields)
        {
            // The fields callback appends after the number, in the order the parser must read
            // them.
            InStream reply = new InStream();
            reply.WriteShort(number);
            fields(reply);
            return reply.GetByteStream();
        }

        // Parses the reply and returns the arguments of the one handler it called (sessionID last).
        static object[] Dispatch<T>(Func<T, byte[], int, bool> parse, byte[] reply, string handler)
        {
            Recorder recorder;
            // Parse returning true means it knew the number; 9 is the session id that must come
            // back as the last argument.
            Assert.True(parse(Recorder.Create<T>(out recorder), reply, 9));
            // Assert.Single fails if Parse called no handler or more than one, and its key must be
            // the expected handler name.
            Assert.Equal(handler, Assert.Single(recorder.Calls).Key);
            Assert.Equal(9, recorder.Calls[0].Value.Last());
            return recorder.Calls[0].Value;
        }

        /// <summary>
        /// Shared error field written at the head of each "Fail" reply and expected back as the
        /// first handler argument.
        /// </summary>
        static PtKeyValueInfo Error = new PtKeyValueInfo { Key = "BuyCar", Value = "NoMoney" };

        [Fact]
        public void Mall()
        {
            // The BuyCar request is number 3001, with fields in the order id, name, money type.
            OutStream request = Request(protocol.MallProto.ClientCallback.SendCallback.C2LS_BuyCar(12, "车", EnumMoneyType.EMT_Cash), 3001);
            EnumMoneyType money;
            Assert.Equal(12, request.ReadInt());
            Assert.Equal("车", request.ReadString());
            METHODS.EnumMoneyType_Read(request, out money);
            Assert.Equal(EnumMoneyType.EMT_Cash, money);

            object[] args = Dispatch<protocol.MallProto.ClientRequest.IReceiveRequest>(protocol.MallProto.ClientRequest.ReceiveRequest.Parse,
                Reply(3101, s => { METHODS.PtKeyValueInfo_Write(s, Error); s.WriteInt(12); s.WriteString("车"); METHODS.EnumMoneyType_Write(s, EnumMoneyType.EMT_Cash); }),
                "On_LS2C_BuyCarFail");
            // The handler gets the reply's fields in wire order, with the session id 9 after them.
            Assert.Equal(new object[] { Error, 12, "车", EnumMoneyType.EMT_Cash, 9 }, args);
        }

        [Fact]
        public void Behavior()
        {
            PtIntKeyValueList cars = new PtIntKeyValueList();
            cars.Add(new PtIntKeyValueInfo { Key = 5, Value = 2 });
            // A one-entry list and an empty list are both sent, so the test covers lists with and
            // without items.
            OutStream request = Request(protocol.BehaviorProto.ClientCallback.SendCallback.C2LS_ShowAndUnShowCar(cars, new PtIntKeyValueList()), 3225);
            PtIntKeyValueList show, unshow;
            METHODS.PtIntKeyValueList_Read(request, out show);
            METHODS.PtIntKeyValueList_Read(request, out unshow);
            Assert.Equal(cars, show);
            // The empty list must read back as empty, not be skipped or mixed up with the first
            // list.
            Assert.Empty(unshow);

            object[] args = Dispatch<protocol.BehaviorProto.ClientRequest.IReceiveRequest>(protocol.BehaviorProto.ClientRequest.ReceiveRequest.Parse,
                Reply(3381, s => METHODS.PtIntKeyValueList_Write(s, cars)), "On_LS2C_ShowAndUnShowCarOK");
            // Only the list argument is compared, and Dispatch has already checked the session id.
            Assert.Equal(cars, args[0]);
        }

        [Fact]
        public void Friend()
        {
            OutStream request = Request(protocol.FriendProto.ClientCallback.SendCallback.C2LS_RoomBonusGoods(7, 301, "u-1"), 3407);
            // Array initializers run left to right, so the three reads happen in wire order.
            Assert.Equal(new object[] { 7, 301, "u-1" }, new object[] { request.ReadInt(), request.ReadInt(), request.ReadString() });

            object[] args = Dispatch<protocol.FriendProto.ClientRequest.IReceiveRequest>(protocol.FriendProto.ClientRequest.ReceiveRequest.Parse,
                Reply(3522, s => { s.WriteInt(7); s.WriteInt(4); }), "On_LS2C_RoomBonusGoodsOK");
            // Reply 3522 carries two ints, and the session id 9 follows them.
            Assert.Equal(new object[] { 7, 4, 9 }, args);
        }

        [Fact]
        public void GameLog()
        {
            OutStream request = Request(protocol.GameLogProto.ClientCallback.SendCallback.C2BS_GetMyGameLogList(EnumGameLogType.EGLT_Event, 2), 3600);
            EnumGameLogType type;
            METHODS.EnumGameLogType_Read(request, out type);
            Assert.Equal(EnumGameLogType.EGLT_Event, type);
            // The count argument 2 travels as a single byte.
            Assert.Equal(2, request.ReadByte());

            object[] args = Dispatch<protocol.GameLogProto.ClientRequest.IReceiveRequest>(protocol.GameLogProto.ClientRequest.ReceiveRequest.Parse,
                Reply(3701, s => { METHODS.PtKeyValueInfo_Write(s, Error); METHODS.EnumGameLogType_Write(s, EnumGameLogType.EGLT_Event); s.WriteByte(2); }),
                "On_BS2C_GetMyGameLogListFail");
            // The cast to byte matters: the recorded argument is a boxed byte, and a boxed int 2
            // would not equal it.
            Assert.Equal(new object[] { Error, EnumGameLogType.EGLT_Event, (byte)2, 9 }, args);
        }

        [Fact]
        public void Broad()
        {
            // 1L << 40 is 1099511627776, beyond the int range, so the check fails unless all 64
            // bits are written.
            OutStream request = Request(protocol.BroadProto.ClientCallback.SendCallback.C2CS_CommentUserBroad(1L << 40, "好"), 3802);
            Assert.Equal(1L << 40, request.ReadLong());
            Assert.Equal("好", request.ReadString());

            object[] args = Dispatch<protocol.BroadProto.ClientRequest.IReceiveRequest>(protocol.BroadProto.ClientRequest.ReceiveRequest.Parse,
                Reply(3915, s => { s.WriteLong(1L << 40); s.WriteInt(3); s.WriteString("好"); s.WriteString("12:00"); }),
                "On_CS2C_HasOneUnShieldUserBroadComment");
            // The comment id, count, text and time come back in wire order, with the session id
            // last.
            Assert.Equal(new object[] { 1L << 40, 3, "好", "12:00", 9 }, args);
        }

        [Fact]
        public void Chat()
        {
            OutStream request = Request(protocol.ChatProto.ClientCallback.SendCallback.C2CS_PrivateChat(8, "hi"), 4001);
            Assert.Equal(8, request.ReadInt());
            Assert.Equal("hi", request.ReadString());

            object[] args = Dispatch<protocol.ChatProto.ClientRequest.IReceiveRequest>(protocol.ChatProto.ClientRequest.ReceiveRequest.Parse,
                Reply(4102, s => { s.WriteInt(8); s.WriteString("Bo"); s.WriteString("zh"); s.WriteString("hi"); }), "On_CS2C_HaveOneWorldChat");
            // The reply's sender fields differ from the request's, so this also checks the
            // world-chat handler's field order.
            Assert.Equal(new object[] { 8, "Bo", "zh", "hi", 9 }, args);
        }

        [Fact]
        public void Mail()
        {
            PtCntMailAttachSendList attach = new PtCntMailAttachSendList();
            attach.Add(new PtCntMailAttachSendInfo { GoodsID = 40, UniqueID = "g-1", Num = 3 });
            OutStream request = Request(protocol.MailProto.ClientCallback.SendCallback.C2BS_SendMail(8, "t", "c", attach), 4205);
            // As above, left-to-right evaluation keeps the reads in wire order.
            Assert.Equal(new object[] { 8, "t", "c" }, new object[] { request.ReadInt(), request.ReadString(), request.ReadString() });
            PtCntMailAttachSendList sent;
            METHODS.PtCntMailAttachSendList_Read(request, out sent);
            Assert.Equal(attach, sent);

            object[] args = Dispatch<protocol.MailProto.ClientRequest.IReceiveRequest>(protocol.MailProto.ClientRequest.ReceiveRequest.Parse,
                Reply(4309, s => { METHODS.PtKeyValueInfo_Write(s, Error); s.WriteInt(8); s.WriteString("t"); s.WriteString("c"); METHODS.PtCntMailAttachSendList_Write(s, attach); }),
                "On_BS2C_SendMailFail");
            // Only the first four arguments are compared here; the attachment list is compared on
            // its own below.
            Assert.Equal(new object[] { Error, 8, "t", "c" }, args.Take(4));
            Assert.Equal(attach, args[4]);
        }

        [Fact]
        public void Message()
        {
            OutStream request = Request(protocol.MessageProto.ClientCallback.SendCallback.C2BS_SendMessage(8, "yo"), 4401);
            Assert.Equal(8, request.ReadInt());
            Assert.Equal("yo", request.ReadString());

            object[] args = Dispatch<protocol.MessageProto.ClientRequest.IReceiveRequest>(protocol.MessageProto.ClientRequest.ReceiveRequest.Parse,
                Reply(4505, s => { s.WriteLong(77); s.WriteString("Bo"); }), "On_BS2C_HasReceiveOneMessage");
            // 77L is written as a long, so a long is expected, because a boxed int 77 would not
            // equal it.
            Assert.Equal(new object[] { 77L, "Bo", 9 }, args);
        }

        [Fact]
        public void RaceAndUpdate()
        {
            // This family's request number is 2266, while its reply uses 4755.
            OutStream request = Request(protocol.RaceProto.ClientCallback.SendCallback.C2FS_GetDailyRaceList(EnumDailyRacingType.EDRT_WorldBossFight), 2266);
            EnumDailyRacingType type;
            METHODS.EnumDailyRacingType_Read(request, out type);
            Assert.Equal(EnumDailyRacingType.EDRT_WorldBossFight, type);

            object[] args = Dispatch<protocol.RaceProto.ClientRequest.IReceiveRequest>(protocol.RaceProto.ClientRequest.ReceiveRequest.Parse,
                Reply(4755, s => { METHODS.PtKeyValueInfo_Write(s, Error); METHODS.EnumDailyRacingType_Write(s, EnumDailyRacingType.EDRT_WorldBossFight); }),
                "On_FS2C_GetDailyRaceListFail");
            Assert.Equal(new object[] { Error, EnumDailyRacingType.EDRT_WorldBossFight, 9 }, args);

            // The client sends no update request; the server pushes updates.
            args = Dispatch<protocol.UpdateProto.ClientRequest.IReceiveRequest>(protocol.UpdateProto.ClientRequest.ReceiveRequest.Parse,
                Reply(1789, s => s.WriteInt(500)), "On_LS2C_UpdateUserCash2C");
            // A cash push of 500, dispatched with session id 9.
            Assert.Equal(new object[] { 500, 9 }, args);
        }

        [Fact]
        public void NoTwoClientMessagesShareANumber()
        {
            // Each entry pairs a number with where it came from, so a duplicate can be named in
            // the failure message.
            List<KeyValuePair<int, string>> messages = new List<KeyValuePair<int, string>>();
            // Only namespaces under "protocol." are scanned, and each type inside them is checked
            // for both roles below.
            foreach (Type type in typeof(METHODS).Assembly.GetTypes().Where(t => t.Namespace != null && t.Namespace.StartsWith("protocol.")))
            {
                if (type.Name == "SendCallback")
                {
                    // Each request, built with default arguments, starts with its number.
                    foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.ReturnType == typeof(byte[])))
                    {
                        // Strings get null, and every other parameter gets a new instance, so each
                        // builder can run without real data.
                        object[] args = method.GetParameters().Select(p => p.ParameterType == typeof(string) ? null : Activator.CreateInstance(p.ParameterType)).ToArray();
                        // The number is read from the built bytes themselves, not from a table.
                        messages.Add(new KeyValuePair<int, string>(new OutStream((byte[])method.Invoke(null, args)).ReadShort(), type.Namespace + "." + method.Name));
                    }
                }
                // Only types named ReceiveRequest are parsed; all other types go on to the next
                // type here.
                MethodInfo parse = type.Name == "ReceiveRequest" ? type.GetMethod("Parse") : null;
                if (parse == null)
                    continue;
                // A dispatcher returns false for a number it does not know, before reading anything
                // else; a known number goes on to read fields and call the (null) receiver.
                for (int number = short.MinValue; number <= short.MaxValue; number++)
                {
                    bool known;
                    // The number is written high byte first, so 3001 becomes 0x0B, 0xB9. The
                    // receiver is null and the message holds nothing after the number.
                    try { known = (bool)parse.Invoke(null, new object[] { null, new byte[] { (byte)(number >> 8), (byte)number }, 0 }); }
                    catch (TargetInvocationException) { known = true; }
                    if (known)
                        messages.Add(new KeyValuePair<int, string>(number, type.Namespace + ".Parse"));
                }
            }
            // 3001 must appear, so a scan that found nothing cannot pass the duplicate check.
            Assert.Contains(messages, m => m.Key == 3001);
            Assert.Contains(messages, m => m.Key == 4760);
            // Numbers claimed more than once are listed as "number: sources", so the failure
            // message names every clash.
            Assert.Empty(messages.GroupBy(m => m.Key).Where(g => g.Count() > 1).Select(g => g.Key + ": " + string.Join(", ", g.Select(m => m.Value))));
        }
    }
}
