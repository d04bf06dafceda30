namespace protocol
{
	/// <summary>
	/// 任务达成条件信息
	/// </summary> 
	public struct PtUserTaskCondInfo
	{ 
		/// <summary> 用户ID </summary> 
		public int UserID;
		/// <summary> 任务编号 </summary> 
		public int TaskID;
		/// <summary> 达成条件编号 </summary> 
		public byte CondID;
		/// <summary> 创建任务时，该条件的参考数据 </summary> 
		public string DataWhenCreate;
	}
}
