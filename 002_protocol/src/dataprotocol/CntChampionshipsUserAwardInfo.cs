using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

namespace dataprotocol{
	/// <summary>
	/// Tournament settlement for one user, holding personal and team results and the rewards to
	/// collect.
	/// </summary>
	public class CntChampionshipsUserAwardInfo
	{
		/// <summary>
		/// 锦标赛Id
		/// </summary>
		public Int32 ChampionshipsID;   
		
		
		/// <summary>
		/// 我个人的成绩
		/// </summary>
		public Int32 MyBestResult;
		
		
		/// <summary>
		/// 队伍最好成绩
		/// </summary>
		public Int32 GroupBestResult;
		
		/// <summary>
		/// 个人排名
		/// </summary>
		public Int32 RankNo;
		
		/// <summary>
		/// 金币奖励
		/// </summary>
		public Int32 GoldAward;
		
		/// <summary>
		/// 经验奖励
		/// </summary>
		public Int32 ExpAward;
		
		/// <summary>
		/// 现金奖励
		/// </summary>
		public Int32 CashAward;
		
		/// <summary>
		/// 零件奖励
		/// </summary>
		public Int32 PatchAward;
		
		
		/// <summary>
		/// 是否领取
		/// </summary>
		public Boolean isGeted;
		
		/// <summary>
		/// 结算用户排名集合
		/// </summary>
		public List<CntUserRankInfo> GroupRankList;
	}
}
