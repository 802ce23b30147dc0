using System.Net.Sockets;

namespace CLTS
{
	#region 상속변수 초기화
	public interface IChatPeer
	{
		// 서버 접속
		bool Start(string IPAddr, int PortNo);

		// 서버 종료
		bool Stop();

		// 통신 스레드 - 소켓에 연결요청
		void SocketConn();

		// 통신 스레드 - 지정된 소켓 닫음
		bool SocketConn(int intFlag);

		// 소켓을 닫는다
		bool SocketClose();

		//보내는 메시지
		bool SocketSend(string message);
	}
	#endregion
}
