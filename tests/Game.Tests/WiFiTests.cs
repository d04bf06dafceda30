/*
 * Exercises Wi-Fi race networking in two ways. The first test runs the host in this process, with
 * broadcasts sent to loopback, and drives it through a UdpClient on the next port: it reads the
 * room broadcast, joins, checks the acknowledgement, player list and JoinGameOk, lets an
 * unacknowledged JoinGameOk come again, acknowledges it, checks that a repeated join brings no
 * further one, and reads a position broadcast. Frames, FramesUntil and Of advance the engine and
 * sort the peer's datagrams by protocol. The second test has two client runs create and join a
 * room, race on auto drive and see each other's scores.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Engine")]
    public class WiFiTests
    {
        /// <summary>
        /// The peer socket, bound to the host's port plus one; Frames drains it, so it must exist
        /// before any frame helper runs.
        /// </summary>
        UdpClient peer;

        /// <summary>
        /// Fills the given player info with this machine's address, the name and port, and empty
        /// texts so it can be written to a stream, and returns that same object.
        /// </summary>
        static P2PPlayerInfo Info(P2PPlayerInfo info, string name, int port)
        {
            info.Ep = new IPEndPoint(IPAddress.Parse(Network.player.ipAddress), port);
            info.Name = name;
            info.PhotoName = info.Des = info.ReadyCatchline = info.OverTakeCatchline = "";
            info.VipAndMemberTime = "0|2000-01-01";
            return info;
        }

        // Runs the game's frames for the simulated seconds, then returns what reached the peer.
        List<byte[]> Frames(float seconds)
        {
            // Each step advances the engine by 0.02 s, so 1.5 s is about 75 frames; the short real
            // sleep gives sent datagrams time to reach the peer socket.
            for (float t = 0; t < seconds; t += 0.02f)
            {
                EngineLoop.Frame(0.02f);
                Thread.Sleep(5);
            }
            List<byte[]> got = new List<byte[]>();
            IPEndPoint from = null;
            // Available counts queued bytes, so the loop drains every datagram already waiting and
            // leaves none for the next call.
            while (peer.Available > 0)
                got.Add(peer.Receive(ref from));
            return got;
        }

        // Runs frames until a message of that protocol reaches the peer (10 s at most), and returns
        // all that reached it.
        List<byte[]> FramesUntil(int protocal)
        {
            List<byte[]> got = new List<byte[]>();
            Stopwatch clock = Stopwatch.StartNew();
            // Frames run one at a time, so little is collected past the wanted message; after ten
            // real seconds the list comes back without it and a caller indexing [0] throws.
            while (Of(got, protocal).Count == 0 && clock.Elapsed.TotalSeconds < 10)
                got.AddRange(Frames(0.02f));
            return got;
        }

        // The messages of that protocol, each read past its protocol number.
        static List<P2PReadStream> Of(List<byte[]> got, int protocal)
        {
            List<P2PReadStream> of = new List<P2PReadStream>();
            foreach (byte[] data in got)
            {
                P2PReadStream stream = new P2PReadStream(data);
                // Reading the protocol advances the stream, so each kept stream is left at the
                // message body for the caller to read.
                if (stream.ReadProtocal() == protocal)
                    of.Add(stream);
            }
            return of;
        }

        [Fact]
        public void APeerFindsTheRoomJoinsGetsThePlayersAndPositionsAndAnUnackedJoinOkComesAgain()
        {
            // Sends the host's room broadcasts to loopback, where the peer socket on this machine
            // receives them.
            Environment.SetEnvironmentVariable("GAME_BROADCAST", "127.0.0.1");
            EngineLoop.Reset();
            NetWiFiLogic host = MonoSingleton<NetWiFiLogic>.Instance;
            host.CreateInit(null);
            // The peer binds this port plus one and names that port in its join, so the host's
            // replies reach it.
            int port = Singleton<P2PManager>.Instance.Port;
            // The broadcast read below is expected to carry host name Host and a lap count of 2
            // from this room.
            host.CurRaceInfo = new P2PRaceInfo("Host", 5, "", "", DataStyle.CarRaceType.Speed, 10, 2, DataStyle.CarType.None, 1,
                Network.player.ipAddress, port);
            // Registers the host's own player, so the player list later holds Host beside Guest.
            Singleton<PlayerManager>.Instance.AddPlayer(Info(Singleton<PlayerManager>.Instance.SelfPlayerInfo, "Host", port));
            host.ChangeState(NetWiFiLogic.EState.CreatedWaiting);
            // Bound after the state change but before any frame runs, so no broadcast is sent
            // before the socket exists.
            peer = new UdpClient(port + 1);
            try
            {
                // The first room broadcast supplies the address and port that every message from
                // the peer is sent to.
                P2PRaceInfo room = Of(FramesUntil(P2PProtocal.BroadAllDeviceToJoin), P2PProtocal.BroadAllDeviceToJoin)[0].ReadData<P2PRaceInfo>();
                Assert.Equal("Host", room.HostName);
                Assert.Equal(2, room.LapCount);

                IPEndPoint roomEp = new IPEndPoint(IPAddress.Parse(room.Ip), room.Port);
                P2PWriteStream join = new P2PWriteStream();
                join.WriteProtocal(P2PProtocal.JoinGame);
                join.WriteData(Info(new P2PPlayerInfo(), "Guest", port + 1));
                // GetBytes is called twice, once for the data and once for its length, so both
                // calls must give the same bytes.
                peer.Send(join.GetBytes(), join.GetBytes().Length, roomEp);
                List<byte[]> got = FramesUntil(P2PProtocal.JoinGameOk);
                // The host acknowledges the join by echoing the important-message id the join
                // stream carries.
                Assert.Equal(join.GetImportantMessageId(), Of(got, P2PProtocal.RecvImportantMessage)[0].ReadInt());
                // The host's own list puts the new player first; the broadcast list is sorted
                // before comparing, so its order is not checked.
                Assert.Equal(new[] { "Guest", "Host" }, host.GetPlayers().Select(p => p.Name));
                List<P2PPlayerInfo> players = Of(got, P2PProtocal.BroadcastPlayers).Last().ReadDataList<P2PPlayerInfo>();
                Assert.Equal(new[] { "Guest", "Host" }, players.Select(p => p.Name).OrderBy(n => n));
                // Exactly one JoinGameOk has arrived when FramesUntil stops; its body is an id
                // followed by the room info.
                List<P2PReadStream> ok = Of(got, P2PProtocal.JoinGameOk);
                Assert.Single(ok);
                int okId = ok[0].ReadInt();
                Assert.Equal(2, ok[0].ReadData<P2PRaceInfo>().LapCount);

                // Unacknowledged, the JoinGameOk comes again.
                ok = Of(FramesUntil(P2PProtocal.JoinGameOk), P2PProtocal.JoinGameOk);
                Assert.Single(ok);
                // The repeat carries the same id, which the acknowledgement below names.
                Assert.Equal(okId, ok[0].ReadInt());
                // The acknowledgement, then the join once more: the host acknowledges a repeated
                // join without handling it, and once that reply is back the acknowledgement before
                // it has been handled, so no JoinGameOk may follow.
                P2PWriteStream ack = new P2PWriteStream();
                ack.WriteProtocal(P2PProtocal.RecvImportantMessage);
                ack.WriteInt(okId);
                // The acknowledgement goes before the repeated join, so the host receives them in
                // that order.
                peer.Send(ack.GetBytes(), ack.GetBytes().Length, roomEp);
                peer.Send(join.GetBytes(), join.GetBytes().Length, roomEp);
                got = FramesUntil(P2PProtocal.RecvImportantMessage);
                // Finds the first acknowledgement the host sent back; from there on no JoinGameOk
                // may appear.
                int handled = got.FindIndex(data => new P2PReadStream(data).ReadProtocal() == P2PProtocal.RecvImportantMessage);
                Assert.Empty(Of(got.Skip(handled).ToList(), P2PProtocal.JoinGameOk));
                // About 75 more frames give any resend time to arrive, and none may.
                Assert.Empty(Of(Frames(1.5f), P2PProtocal.JoinGameOk));

                // Positions are broadcast only once the host is in the Run state.
                host.ChangeState(NetWiFiLogic.EState.Run);
                Singleton<GameProtocal>.Instance.BroadcastPosition(1, 0, Vector3.zero, new Vector3(1, 2, 3), Vector3.zero, 0, 5, false, 4);
                P2PReadStream position = Of(FramesUntil(P2PProtocal.BroadcastPosition), P2PProtocal.BroadcastPosition)[0];
                Assert.Equal(1, position.ReadInt());
                // Skips the second int and the first vector to reach the second vector, expected
                // back as (1, 2, 3).
                position.ReadInt();
                position.ReadVector3();
                Assert.Equal(new Vector3(1, 2, 3), position.ReadVector3());
            }
            finally
            {
                // In finally, so a failed assertion still stops the host and releases the peer's
                // port.
                host.Stop();
                peer.Close();
            }
        }

        /// <summary>
        /// Logs in and opens the Wi-Fi screen through the race centre, waiting up to 30 s for each
        /// panel before the next click.
        /// </summary>
        static void ToWiFiScreen(PlayerRun run, string account, string password)
        {
            run.Login(account, password);
            run.Send("click MainUIBtn OpenRaceCenterBtn");
            Assert.True(run.ShowUntil("RaceCenterUIManager", "UIMain: RaceCenterPanel", 30), run.Output);
            run.Send("click RaceCenterUIBtn OpenWiFiRacingBtn");
            Assert.True(run.ShowUntil("WiFiUIManager", "part JoinPanel open", 30), run.Output);
        }

        // The last shown Wi-Fi screen holds a waiting row (with its car level) for each player.
        static bool BothListed(PlayerRun run)
        {
            // Up to 30 tries a second apart: each asks the client to print the Wi-Fi screen and
            // looks only at the text after the last UIMain: marker, so earlier prints are ignored.
            for (int i = 0; i < 30; i++)
            {
                run.Send("show WiFiUIManager");
                Thread.Sleep(1000);
                string output = run.Output;
                string last = output.Substring(output.LastIndexOf("UIMain:"));
                // Splitting on CarLevel: gives three pieces exactly when two rows are present, one
                // for each player.
                if (last.Split("CarLevel:").Length == 3)
                    return true;
            }
            return false;
        }

        [Fact]
        public void TwoPlayersOpenAndJoinARoomAreBothListedRaceAndExchangeTheirScores()
        {
            // The second run is made from the first, and both accounts are read from the host's
            // server below, so both clients use one server.
            using (PlayerRun host = new PlayerRun())
            using (PlayerRun guest = new PlayerRun(host))
            {
                ToWiFiScreen(host, "demo@example.com", "demo123");
                ToWiFiScreen(guest, "rival@example.com", "rival123");
                // CreateBth then NextBtn opens the room; the guest joins room 0 only after its
                // list shows one room (x1).
                host.Send("click WiFiUIBtn CreateBth", "wait 1", "click WiFiUIBtn NextBtn");
                Assert.True(host.ShowUntil("WiFiUIManager", "WHostPlayerNameLable: Demo", 30), host.Output);
                Assert.True(guest.ShowUntil("WiFiUIManager", "PlayerCountLable: x1", 30), guest.Output);
                guest.Send("click WiFiUIBtn JoinBtn 0");
                Assert.True(guest.ShowUntil("WiFiUIManager", "WHostPlayerNameLable: Demo", 30), guest.Output);
                // Each side must list both waiting players before the host starts the race.
                Assert.True(BothListed(guest), guest.Output);
                Assert.True(BothListed(host), host.Output);
                Assert.Contains("PlayerNameLable: Rival", host.Output);

                // A second NextBtn on the host starts the race, which the guest reports as
                // OnStartWiFiGame.
                host.Send("click WiFiUIBtn NextBtn");
                Assert.True(guest.ShowUntil("InGameUIManager", "OnStartWiFiGame", 30), guest.Output);
                Assert.Contains("StartWiFiGame", host.Output);

                // Both drive on auto; each sees the other's car finish its lap, and the scores cross.
                host.Send("wait 6", "click InGameUIBtn AutoDrive");
                // Each client waits 6 s before switching to auto drive.
                guest.Send("wait 6", "click InGameUIBtn AutoDrive");
                GameServer.Player demo = host.Server.Accounts.Find("demo@example.com");
                GameServer.Player rival = host.Server.Accounts.Find("rival@example.com");
                Stopwatch clock = Stopwatch.StartNew();
                // Polls the shared server every half second, for up to 90 s, until each account
                // records one Wi-Fi race.
                while (!(demo.WifiPlayed == 1 && rival.WifiPlayed == 1) && clock.Elapsed.TotalSeconds < 90)
                    Thread.Sleep(500);
                Assert.True(demo.WifiPlayed == 1 && rival.WifiPlayed == 1, host.Output + guest.Output);
                Assert.True(guest.ShowUntil("InGameUIManager", "OnCommitScore: Demo: 0", 30), guest.Output);
                // Each client shows the other's committed score, Demo's 0 on the guest and Rival's
                // 1 on the host.
                Assert.True(host.ShowUntil("InGameUIManager", "OnCommitScore: Rival: 1", 30), host.Output);
                // The other's car, as each process shows it, crosses the line a little after its score came.
                Assert.True(guest.ShowUntil("InGameUIManager", ":Demo 上一圈耗时", 30), guest.Output);
                Assert.True(host.ShowUntil("InGameUIManager", ":Rival 上一圈耗时", 30), host.Output);
            }
        }
    }
}
