/*
 * Exercises the communication ports directly: frame reassembly from chunks, reconnection after a
 * closed or bad line, and Stop/Start. Capture subscribes a handler to one EventTrans event, runs
 * the feed, and always unsubscribes. Receive tests hand chunks to RcvMsgEdit as if a socket read
 * returned them. Connection tests point a port at Peer, a loopback listener, and count its
 * incoming connections to see when the port reconnects.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace CLTS.Tests
{
	/// <summary>
	/// 통신 포트: 조각으로 온 전문을 맞추고, 끊기면 다시 접속하고, Stop 뒤에는 멈췄다가 Start 로 다시 돈다
	/// </summary>
	public class PortTests
	{
		public PortTests()
		{
			Screen.Open();                                         // Common.strCraneNo = HBCR01
		}

		static List<string> Capture(Action<TransEventHandler> add, Action<TransEventHandler> remove, Action feed)
		{
			List<string> seen = new List<string>();
			// Only events carrying bytes are recorded, and the list is locked because ports may
			// raise events off the test thread.
			TransEventHandler h = a => { if (a.TransByte != null) lock (seen) seen.Add(a.TransMsg); };
			add(h);
			try { feed(); }
			finally { remove(h); }
			return seen;
		}

		[Fact]
		public void ServerFrameInPiecesIsPassedOnWhole()
		{
			SocketClient client = new SocketClient();
			EventTrans.transHmiTcp -= client.HmiRecv;
			// 30-character header whose length field "0012" announces a 12-character body.
			string frame = "SSCRN022026/12/1810:00:00L0012HBCR01JXTC02";
			List<string> seen = Capture(h => EventTrans.transTcpHmi += h, h => EventTrans.transTcpHmi -= h, () =>
			{
				client.RcvMsgEdit(12, frame.Substring(0, 12));       // 30 을 청했는데 12 만 왔다
				client.RcvMsgEdit(18, frame.Substring(12, 18));
				client.RcvMsgEdit(5, frame.Substring(30, 5));        // 본문 12 중 5
				client.RcvMsgEdit(7, frame.Substring(35));
			});
			// The four chunks produce exactly one event, holding the whole 42-character frame.
			Assert.Equal(new[] { frame }, seen);
		}

		[Fact]
		public void PlcFramesAreCutFromTheHeader()
		{
			PlcPort plc = new PlcPort();
			EventTrans.transHmiPlc -= plc.HmiRecv;
			// Each PLC frame is a 7-character id plus 29 characters, 36 in all.
			string a = "YHRTC01" + "A".PadRight(29, '0'), b = "YHPCS01" + "B".PadRight(29, '0');
			List<string> seen = Capture(h => EventTrans.transPlcHmi += h, h => EventTrans.transPlcHmi -= h, () =>
			{
				plc.RcvMsgEdit(20, a.Substring(0, 20));              // 헤더 뒤가 30 이 안 된다
				plc.RcvMsgEdit(16, a.Substring(20));
				plc.RcvMsgEdit(30, "xxxx" + b.Substring(0, 26));     // 앞에 쓰레기, 헤더 뒤는 36 이 안 된다
				plc.RcvMsgEdit(10, b.Substring(26));
			});
			// The leading "xxxx" is dropped, and both frames arrive whole and in order.
			Assert.Equal(new[] { a, b }, seen);

			PlcCollisionDetection cd = new PlcCollisionDetection();
			EventTrans.transHmiPlcCD -= cd.HmiRecv;
			// Each string is 24 characters; only its first 12 are expected to be passed on.
			string c = "YHPCD0110000" + "".PadRight(12, '0'), d = "YHRCD0201000" + "".PadRight(12, '0');
			seen = Capture(h => EventTrans.transPlcCDHmi += h, h => EventTrans.transPlcCDHmi -= h, () =>
			{
				cd.RcvMsgEdit(30, c + d.Substring(0, 6));            // 둘째 헤더로 시작, 다음 전문 앞부분이 같이 왔다
				cd.RcvMsgEdit(18, d.Substring(6));
			});
			Assert.Equal(new[] { c.Substring(0, 12), d.Substring(0, 12) }, seen);
		}

		/// <summary>
		/// 127.0.0.1 의 빈 포트에서 접속을 받는 상대
		/// </summary>
		sealed class Peer : IDisposable
		{
			/// <summary>
			/// Port 0 lets the OS choose a free port, read back through Port.
			/// </summary>
			readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			IAsyncResult pending;                                  // 시간 초과로 남은 받기는 다음 Accept 가 잇는다
			public Peer() { listener.Start(); }
			public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

			public TcpClient Accept(int ms = 5000)
			{
				// An accept that timed out is reused rather than started again, so a connection
				// arriving late is not lost to a second pending accept.
				if (pending == null) pending = listener.BeginAcceptTcpClient(null, null);
				if (!pending.AsyncWaitHandle.WaitOne(ms)) return null;
				IAsyncResult r = pending;
				pending = null;
				return listener.EndAcceptTcpClient(r);
			}

			public void Dispose() { listener.Stop(); }
		}

		[Fact]
		public void GatewayPortsReconnectAfterAClosedOrBadLineAndStayStopped()
		{
			// These flags are saved because the ports change them and other tests share them.
			bool dio = Common.bDioStat, dy = Common.bDyStat;
			try
			{
				using (Peer peer = new Peer())
				{
					DioPort port = new DioPort();
					EventTrans.transHmiDio -= port.HmiRecv;
					try
					{
						Assert.False(port.SocketSend("$016\r"));          // 첫 접속 전
						Assert.True(port.Start("127.0.0.1", peer.Port));
						TcpClient c = peer.Accept();
						// After this frame the port is expected to drop the line and connect
						// again, which the next Accept shows.
						c.GetStream().Write(Encoding.ASCII.GetBytes("007Z00!"), 0, 7);   // 16진이 아닌 값
						c = peer.Accept();
						Assert.NotNull(c);
						c.Close();                                         // 상대가 끊는다
						c = peer.Accept();
						Assert.NotNull(c);

						port.Stop();
						Assert.Null(peer.Accept(1500));                    // 멈춘 뒤에는 다시 접속하지 않는다
						Assert.True(port.Start("127.0.0.1", peer.Port));
						Assert.NotNull(peer.Accept());
					}
					finally
					{
						port.Stop();
					}

					DyPort dyPort = new DyPort();
					try
					{
						dyPort.Start("127.0.0.1", peer.Port);
						// DyPort also reconnects after the peer closes the first connection.
						peer.Accept().Close();
						Assert.NotNull(peer.Accept());
					}
					finally
					{
						dyPort.Stop();
					}
				}
			}
			finally
			{
				Common.bDioStat = dio;                             // 화면의 DIO 폴과 Dy 재접속이 이 값을 본다
				Common.bDyStat = dy;
			}
		}

		[Fact]
		public void CollisionPlcPortStopsAndStartsAgain()
		{
			using (Peer peer = new Peer())
			{
				PlcCollisionDetection cd = new PlcCollisionDetection();
				EventTrans.transHmiPlcCD -= cd.HmiRecv;
				try
				{
					Assert.True(cd.Start("127.0.0.1", peer.Port));
					Assert.NotNull(peer.Accept());
					// Stop reports success, and no connection follows within 1.5 s until Start is
					// called again.
					Assert.True(cd.Stop());
					Assert.Null(peer.Accept(1500));
					Assert.True(cd.Start("127.0.0.1", peer.Port));
					Assert.NotNull(peer.Accept());
				}
				finally
				{
					cd.Stop();
				}
			}
		}
	}
}
