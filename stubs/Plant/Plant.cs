/*
 * 대역(stand-in): 크레인 차상국 주변의 현장 설비. 한 프로그램이 시드된 포트에서
 *  - 야드 서버(L2): 화면의 접속을 받아 받은 전문을 출력하고, 입력한 전문(ID 와 본문)에 30자리 헤더
 *    (ID 7, 일자 10, 시간 8, 송신시스템 1, 본문 길이 4)를 붙여 보낸다.
 *  - 게이트웨이: DX, DY 는 "+0000012.345 m" 줄(mm 단위 숫자)을 0.2초마다 보내고, DZ 는 요청마다
 *    STX "0100" 높이(6) ETX BCC 로, DIO 는 "$016\r" 폴마다 "00" 값(16진 2) "00!" 로 답한다.
 *  - SB PLC: 받은 것을 출력한다.
 * 값은 입력한 명령(dx, dy, dz, dio)으로 바꾼다.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Plant
{
	public class PlantStandIn
	{
		public volatile int DX, DY, DZ, Dio = 127;
		public readonly List<string> YardReceived = new List<string>();
		public readonly List<string> PlcReceived = new List<string>();
		public Action<string> Print = delegate { };

		private readonly List<TcpListener> listeners = new List<TcpListener>();
		private readonly List<NetworkStream> yards = new List<NetworkStream>();
		private volatile bool running = true;

		public void Start(int yardPort, int dxPort, int dyPort, int dzPort, int dioPort, int plcPort)
		{
			Listen(yardPort, "YARD", Yard);
			Listen(dxPort, "DX", s => Laser(s, () => DX));
			Listen(dyPort, "DY", s => Laser(s, () => DY));
			Listen(dzPort, "DZ", Dz);
			Listen(dioPort, "DIO", DioPoll);
			Listen(plcPort, "PLC", Plc);
		}

		public void Stop()
		{
			running = false;
			foreach (TcpListener l in listeners) l.Stop();
		}

		public int YardClients
		{
			get { lock (yards) return yards.Count; }
		}

		/// <summary>
		/// 야드 서버 → 접속한 화면들: 헤더(30)를 붙여 보낸다
		/// </summary>
		/// <summary>
		/// 수신 전문별 본문 길이 (README): 짧은 본문은 공백으로 채운다
		/// </summary>
		static readonly Dictionary<string, int> BodyLength = new Dictionary<string, int>
		{
			{ "YHPCS01", 252 }, { "YHPCS02", 6 }, { "YHPCS03", 71 }, { "YHPCS04", 14 }, { "YHPCS05", 12 }, { "YHPCS06", 54 }
		};

		public string SendYard(string id, string system, string body)
		{
			int len;
			if (BodyLength.TryGetValue(id, out len)) body = body.PadRight(len);
			DateTime now = DateTime.Now;
			string frame = id.PadRight(7) + now.ToString("yyyy/MM/dd") + now.ToString("HH:mm:ss") + system.PadRight(1).Substring(0, 1)
				+ Encoding.UTF8.GetByteCount(body).ToString("0000") + body;
			byte[] b = Encoding.UTF8.GetBytes(frame);
			lock (yards)
			{
				if (yards.Count == 0) throw new InvalidOperationException("화면이 접속하지 않았습니다");
				foreach (NetworkStream s in yards) s.Write(b, 0, b.Length);
			}
			Print("YARD 송신 [" + frame + "]");
			return frame;
		}

		private void Listen(int port, string name, Action<NetworkStream> serve)
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, port);
			l.Start();
			listeners.Add(l);
			Print(name + " 대기 127.0.0.1:" + port);
			new Thread(() =>
			{
				while (running)
				{
					TcpClient c;
					try { c = l.AcceptTcpClient(); }
					catch (SocketException) { return; }
					catch (ObjectDisposedException) { return; }
					Print(name + " 접속");
					new Thread(() =>
					{
						try { serve(c.GetStream()); }
						catch (Exception) { }
						Print(name + " 끊김");
						c.Close();
					}) { IsBackground = true }.Start();
				}
			}) { IsBackground = true }.Start();
		}

		private void Yard(NetworkStream s)
		{
			lock (yards) yards.Add(s);
			string buf = "";
			byte[] b = new byte[4096];
			try
			{
				int n;
				while ((n = s.Read(b, 0, b.Length)) > 0)
				{
					buf += Encoding.UTF8.GetString(b, 0, n);
					// 화면 송신 전문: 헤더 70(길이는 26~29) + 본문. 전문이 아닌 글(모니터에서 입력한 것)은 그대로
					if (!buf.StartsWith("YHPC"))
					{
						Add(YardReceived, buf);
						Print("YARD 수신 [" + buf + "]");
						buf = "";
					}
					while (buf.Length >= 70)
					{
						int len;
						if (!int.TryParse(buf.Substring(26, 4), out len)) { Add(YardReceived, buf); buf = ""; break; }
						if (buf.Length < 70 + len) break;
						Add(YardReceived, buf.Substring(0, 70 + len));
						Print("YARD 수신 [" + buf.Substring(0, 70 + len) + "]");
						buf = buf.Substring(70 + len);
					}
				}
			}
			finally
			{
				lock (yards) yards.Remove(s);
			}
		}

		private void Laser(NetworkStream s, Func<int> value)
		{
			while (running)
			{
				int v = value();
				byte[] b = Encoding.ASCII.GetBytes(string.Format("+{0:0000000}.{1:000} m\n", v / 1000, v % 1000));
				s.Write(b, 0, b.Length);
				Thread.Sleep(200);
			}
		}

		private void Dz(NetworkStream s)
		{
			int c;
			string req = "";
			while ((c = s.ReadByte()) >= 0)
			{
				if (c != 3) { req += (char)c; continue; }
				s.ReadByte();   // BCC
				if (req.Contains("0300")) { DZ = 0; Print("DZ 리셋"); }
				req = "";
				byte[] b = Encoding.ASCII.GetBytes("\u00020100" + DZ.ToString("000000") + "\u00030");
				s.Write(b, 0, b.Length);
			}
		}

		private void DioPoll(NetworkStream s)
		{
			int c;
			while ((c = s.ReadByte()) >= 0)
			{
				if (c != '\r') continue;
				byte[] b = Encoding.ASCII.GetBytes("00" + Dio.ToString("X2") + "00!");
				s.Write(b, 0, b.Length);
			}
		}

		private void Plc(NetworkStream s)
		{
			byte[] b = new byte[4096];
			int n;
			while ((n = s.Read(b, 0, b.Length)) > 0)
			{
				string msg = Encoding.UTF8.GetString(b, 0, n);
				Add(PlcReceived, msg);
				Print("PLC 수신 [" + msg + "]");
			}
		}

		private static void Add(List<string> list, string msg)
		{
			lock (list) list.Add(msg);
		}
	}

	class Program
	{
		/// <summary>
		/// Plant.exe [야드 DX DY DZ DIO PLC 포트]: 기본은 시드된 15001 15011 15012 15013 15014 15021
		/// </summary>
		static void Main(string[] args)
		{
			int[] p = { 15001, 15011, 15012, 15013, 15014, 15021 };
			for (int i = 0; i < args.Length && i < p.Length; i++) p[i] = int.Parse(args[i]);
			PlantStandIn plant = new PlantStandIn();
			plant.Print = Console.WriteLine;
			plant.Start(p[0], p[1], p[2], p[3], p[4], p[5]);
			Console.WriteLine("명령: dx|dy|dz|dio <값>, <전문ID>[/<송신시스템>] <본문>, quit");
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				line = line.TrimEnd('\r');
				if (line == "quit") break;
				if (line.Trim() == "") continue;
				int sp = line.IndexOf(' ');
				string cmd = sp < 0 ? line : line.Substring(0, sp);
				string arg = sp < 0 ? "" : line.Substring(sp + 1);
				try
				{
					switch (cmd)
					{
						case "dx": plant.DX = int.Parse(arg); break;
						case "dy": plant.DY = int.Parse(arg); break;
						case "dz": plant.DZ = int.Parse(arg); break;
						case "dio": plant.Dio = int.Parse(arg); break;
						default:
							string[] id = cmd.Split('/');
							plant.SendYard(id[0], id.Length > 1 ? id[1] : "L", arg);
							break;
					}
				}
				catch (Exception e)
				{
					Console.WriteLine("오류: " + e.Message);
				}
			}
			plant.Stop();
		}
	}
}
