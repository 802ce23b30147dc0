namespace CLTS
{
	#region 이벤트 처리 정의
	/// <summary>
	/// 미리 이벤트 인자를 지정한다
	/// </summary>
	public delegate void TransEventHandler(TransEventArgs args);
	#endregion
}
