namespace protocol
{
	/// <summary>
	/// 任务信息
	/// </summary> 
	public struct PtUserTaskInfo
	{ 
		/// <summary> 用户ID </summary> 
		public int UserID;
		/// <summary> 任务编号 </summary> 
		public int TaskID;
		/// <summary> 状态是否处理完成,本字段含义(任务状态): 0 进行中, 1 进行中，其中的一个或多个条件已达成，2 进行中，且已达成所有条件 3 已经完成，待交付奖励 4 任务失败 </summary> 
		public byte State;
		/// <summary> 任务接受时间，格式:YYYY-MM-DD hh:mm:ss </summary> 
		public string AcceptTime;
		/// <summary> 任务完成时间，格式:YYYY-MM-DD hh:mm:ss </summary> 
		public string FinishTime;
		/// <summary> 任务完成次数（主要用于循环任务） </summary> 
		public int FinishNum;
		/// <summary> 任务达成条件列表 </summary> 
		public PtUserTaskCondList CondList;
	}
}
