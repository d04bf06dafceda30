using engine.core;
using engine.helper;
using engine.entrance;

using SystemDataSerializer;
using DataTypeTranslator;

namespace protocol
{
    namespace RaceProto
    {
        namespace ClientRequest
        {
            /// <summary>
            /// 对方向客户端发送的各种消费（请求+响应）协议进行回调解释
            /// </summary>
            public interface IReceiveRequest
            {
                #region 其他说明

                // 传入的参数，BaseLevelID,LittleLevelID,Difficulty是用来定位玩家本次比赛的关卡ID
                //      BaseLevelID                   大关ID
                //      LittleLevelID                 小关ID
                //      Difficulty                    难度

                #endregion

                #region 关卡比赛

                // 开始请求一场关卡比赛 (S2C)
                //      BaseLevelID                   大关ID
                //      LittleLevelID                 小关ID
                //      Difficulty                    难度
                //      PlayerList                    玩家列表
                //      sessionID                     以上是服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_UserRequestLevelModeRacingOK(int BaseLevelID, int LittleLevelID, int Difficulty, PtCntUserMatchableList PlayerList, int sessionID);

                // 开始请求一场关卡比赛失败 (S2C)
                //      errinfo                       区分“做什么时发生的错误”与“发生了什么错误”
                //      BaseLevelID                   大关ID
                //      LittleLevelID                 小关ID
                //      Difficulty                    难度
                //      sessionID                     以上是服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_UserRequestLevelModeRacingFail(PtKeyValueInfo errinfo, int BaseLevelID, int LittleLevelID, int Difficulty, int sessionID);

                // 开始一场关卡比赛 (S2C)
                void On_LS2C_UserStartLevelModeRacingOK(int BaseLevelID, int LittleLevelID, int Difficulty, int ActionForceLeft, int sessionID);

                // 开始一场关卡比赛失败 (S2C)
                void On_LS2C_UserStartLevelModeRacingFail(PtKeyValueInfo errinfo, int BaseLevelID, int LittleLevelID, int Difficulty, int sessionID);

                // 提交比赛结果 (S2C)
                //      BaseLevelID                     大关ID
                //      LittleLevelID                   小关ID
                //      Difficulty                      难度
                //      IsComplete                      本比赛是否通关
                //      MaxStarNum                      大关通关最高星数，当IsComplete==0时无效
                //      Gold                            获得的金币
                //      Exp                             获得的经验
                //      Cash                            获得的点卷
                //      Patch                           获得的碎片
                //      GoodsList                       获得的物品列表
                //      sessionID                       以上是服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_UserCommitLevelModeScoreOK(int BaseLevelID, int LittleLevelID, int Difficulty, byte IsComplete, short MaxStarNum, int Gold, int Exp, int Cash, int Patch, PtCntUserGoodsList GoodsList, int sessionID);

                // 提交比赛结果失败 (S2C)
                void On_LS2C_UserCommitLevelModeScoreFail(PtKeyValueInfo errinfo, int BaseLevelID, int LittleLevelID, int Difficulty, byte IsComplete, int sessionID);

                // 重新开始一场关卡比赛 (S2C)
                void On_LS2C_UserRestartLevelModeRacingOK(int BaseLevelID, int LittleLevelID, int Difficulty, int ActionForceLeft, int sessionID);

                // 重新开始一场关卡比赛失败 (S2C)
                void On_LS2C_UserRestartLevelModeRacingFail(PtKeyValueInfo errinfo, int BaseLevelID, int LittleLevelID, int Difficulty, int sessionID);

                // 请求快速完成一场关卡比赛 (S2C)
                //      BaseLevelID                     大关ID
                //      LittleLevelID                   小关ID
                //      Difficulty                      难度
                //      ActionForceLeft                 消费后的当前剩余体力
                //      Gold                            获得的金币
                //      Exp                             获得的经验
                //      Cash                            获得的点卷
                //      Patch                           获得的碎片
                //      GoodsList                       获得的物品列表
                //      sessionID                       以上是服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_UserRequestFastFinishRacingOK(int BaseLevelID, int LittleLevelID, int Difficulty, int ActionForceLeft, int Gold, int Exp, int Cash, int Patch, PtCntUserGoodsList GoodsList, int sessionID);
                // 请求快速完成一场关卡比赛失败 (S2C)
                void On_LS2C_UserRequestFastFinishRacingFail(PtKeyValueInfo errinfo, int BaseLevelID, int LittleLevelID, int Difficulty, int sessionID);

                // 通知大关通关 (S2C)
                void On_LS2C_NotifyPassBaseLevel(int BaseLevelID, int Difficulty, int GoldAward, int ExpAward, int CashAward, int PatchAward, int sessionID);

                // 通知大关通关获得最高成绩 (S2C)
                void On_LS2C_NotifyBaseLevelPassBest(int BaseLevelID, int Difficulty, int sessionID);

                // 通知小关卡解锁 (S2C)
                void On_LS2C_NotifyUnlockLittleLevel(int BaseLevelID, int LittleLevelID, int Difficulty, int sessionID);

                #endregion

                #region 锦标赛比赛

                // 开始请求一场锦标赛比赛 (S2C)
                void On_FS2C_UserRequestChampionshipsRacingOK(int ChampionshipsID, int ConsumedGold, int ConsumedCash, int ConsumedActionForce, byte CurrRacedTimes, PtCntUserMatchableList PlayerList, int sessionID);

                // 开始请求一场锦标赛比赛失败 (S2C)
                void On_FS2C_UserRequestChampionshipsRacingFail(PtKeyValueInfo errinfo, int ChampionshipsID, int sessionID);

                // 提交比赛结果 (S2C)
                void On_FS2C_UserCommitChampionshipsResultOK(int ChampionshipsID, byte IsBestResult, byte StarNum, int Gold, int Exp, int Cash, int Patch, PtCntUserGoodsList GoodsList, int sessionID);

                // 提交比赛结果失败 (S2C)
                void On_FS2C_UserCommitChampionshipsResultFail(PtKeyValueInfo errinfo, int ChampionshipsID, int sessionID);

                // 重新开始一场锦标赛比赛 (S2C)
                void On_FS2C_UserRestartChampionshipsRacingOK(int ChampionshipsID, int ConsumedActionForce, byte CurrRacedTimes, int sessionID);

                // 重新开始一场锦标赛比赛失败 (S2C)
                void On_FS2C_UserRestartChampionshipsRacingFail(PtKeyValueInfo errinfo, int ChampionshipsID, int sessionID);

                // 通知锦标赛开赛 (S2C)
                //      服务器主动向客户端发送此协议，将会结束锦标赛开赛注册（无法再继续该锦标赛注册），开始显示个人参赛状态。
                //      UserChampionshipsStateList      锦标赛参赛状态列表
                //      sessionID                       以上是服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_FS2C_NotifyChampionshipsStart(PtUserChampionshipsStateList UserChampionshipsStateList, int sessionID);

                // 请求分组成绩排行榜 (S2C)
                void On_FS2C_RequestGroupResultRankOK(int ChampionshipsID, PtUserGroupRankList GroupRankList, int ResponseNum, int MyBestResult, int MyRankNo, int sessionID);

                // 请求分组成绩排行榜失败 (S2C)
                void On_FS2C_RequestGroupResultRankFail(PtKeyValueInfo errinfo, int ChampionshipsID, int RequestNum, int sessionID);

                // 请求我的锦标赛排名奖励列表 (S2C)
                void On_FS2C_RequestMyChampionshipsAwardListOK(PtChampionshipsUserAwardList ChampionshipsAwardList, int sessionID);

                // 请求我的锦标赛排名奖励列表失败 (S2C)
                void On_FS2C_RequestMyChampionshipsAwardListFail(PtKeyValueInfo errinfo, int sessionID);

                // 领取自身锦标赛排名的奖励 (S2C)
                void On_FS2C_AcceptChampionshipsAwardOK(int ChampionshipsID, int MyBestResult, int GroupBestResult, int Rank, int Gold, int Exp, int Cash, int Patch, PtCntUserGoodsList GoodsList, int sessionID);

                // 领取自身锦标赛排名的奖励失败 (S2C)
                void On_FS2C_AcceptChampionshipsAwardFail(PtKeyValueInfo errinfo, int ChampionshipsID, int sessionID);

                #endregion

                #region 城市赛

                // 开始请求一场城市赛 (S2C)
                void On_LS2C_UserRequestDailyRacingOK(int DailyRacingID, int DailyRacingContinueTimes, PtCntUserMatchableList PlayerList, int sessionID);
                // 开始请求一场城市赛失败 (S2C)
                void On_LS2C_UserRequestDailyRacingFail(PtKeyValueInfo errinfo, int sessionID);
                // 开始一场城市赛 (S2C)
                void On_LS2C_UserStartDailyRacingOK(int DailyRacingID, int DailyRacingContinueTimes, int ActionForceLeft, int sessionID);
                // 开始一场城市赛失败 (S2C)
                void On_LS2C_UserStartDailyRacingFail(PtKeyValueInfo errinfo, int DailyRacingID, int DailyRacingContinueTimes, int sessionID);

                // 提交比赛结果 (S2C)
                //      DailyRacingID                   城市赛ID
                //      DailyRacingContinueTimes        本次是城市赛连续挑战的第几场
                //      IsComplete                      本比赛是否通关
                //      MaxStarNum                      本城市赛所胜挑战最高星数，当IsComplete==0时无效
                //      Gold                            获得的金币
                //      Exp                             获得的经验
                //      Cash                            获得的点卷
                //      Patch                           获得的碎片
                //      GoodsList                       获得的物品列表
                //      sessionID                       以上是服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_UserCommitDailyRacingScoreOK(int DailyRacingID, int DailyRacingContinueTimes, byte IsComplete, short MaxStarNum, int Gold, int Exp, int Cash, int Patch, PtCntUserGoodsList GoodsList, int sessionID);
                // 提交比赛结果失败 (S2C)
                void On_LS2C_UserCommitDailyRacingScoreFail(PtKeyValueInfo errinfo, int DailyRacingID, int DailyRacingContinueTimes, byte IsComplete, int sessionID);

                // 重新开始一场城市赛 (S2C)
                void On_LS2C_UserRestartDailyRacingOK(int DailyRacingID, int DailyRacingContinueTimes, int ActionForceLeft, int sessionID);
                // 重新开始一场城市赛失败 (S2C)
                void On_LS2C_UserRestartDailyRacingFail(PtKeyValueInfo errinfo, int DailyRacingID, int DailyRacingContinueTimes, int sessionID);

                #endregion

                #region 疯狂城市赛

                // 开始请求一场疯狂城市赛 (S2C)
                void On_LS2C_UserRequestDailyChampionshipsRacingOK(int DailyChampionshipsID, int NeedCash, PtCntUserMatchableList PlayerList, int sessionID);
                // 开始请求一场疯狂城市赛失败 (S2C)
                void On_LS2C_UserRequestDailyChampionshipsRacingFail(PtKeyValueInfo errinfo, int sessionID);
                // 开始一场疯狂城市赛 (S2C)
                void On_LS2C_UserStartDailyChampionshipsRacingOK(int DailyChampionshipsID, int ConsumedCash, int ActionForceLeft, int sessionID);
                // 开始一场疯狂城市赛失败 (S2C)
                void On_LS2C_UserStartDailyChampionshipsRacingFail(PtKeyValueInfo errinfo, int DailyChampionshipsID, int sessionID);

                // 提交一场疯狂城市赛的比赛结果 (S2C)
                /// <summary>
                /// 提交一场疯狂城市赛的比赛结果
                /// </summary>
                /// <param name="DailyChampionshipsID">疯狂城市赛ID</param>
                /// <param name="IsComplete">本比赛是否通关</param>
                /// <param name="MaxStarNum">本比赛成绩星数，当IsComplete==0时无效</param>
                /// <param name="Gold">获得的金币</param>
                /// <param name="Exp">获得的经验</param>
                /// <param name="Cash">获得的点卷</param>
                /// <param name="Patch">获得的碎片</param>
                /// <param name="GoodsList">获得的物品列表</param>
                /// <param name="RankFlag"></param>
                /// <param name="sessionID"></param>
                void On_LS2C_UserCommitDailyChampionshipsResultOK(int DailyChampionshipsID, byte IsComplete, short MaxStarNum, int Gold, int Exp, int Cash, int Patch, PtCntUserGoodsList GoodsList, int RankFlag, int sessionID);

                // 提交一场疯狂城市赛的比赛结果失败 (S2C)
                void On_LS2C_UserCommitDailyChampionshipsResultFail(PtKeyValueInfo errinfo, int DailyChampionshipsID, byte IsComplete, int sessionID);

                #region 请求当前疯狂城市赛的排行榜信息 (S2C)

                /// <summary>
                /// 返回当前疯狂城市赛的排行榜信息
                /// </summary>
                /// <param name="ChampionshipsID"></param>
                /// <param name="MyBestResult">我的自身成绩</param>
                /// <param name="RankNo">我的自身名次</param>
                /// <param name="RankList"></param>
                /// <param name="RankNum"></param>
                /// <param name="sessionID"></param>
                void On_FS2C_UserRequestCurrDailyChampionshipsRankInfoOK(int ChampionshipsID, int MyBestResult, int RankNo, PtUserDailyChampionshipsRankList RankList, int RankNum, int sessionID);

                /// <summary>
                /// 返回当前疯狂城市赛的排行榜信息失败
                /// </summary>
                /// <param name="errinfo"></param>
                /// <param name="requestnum">请求前N个玩家的排行榜信息</param>
                /// <param name="sessionID"></param>
                void On_FS2C_UserRequestCurrDailyChampionshipsRankInfoFail(PtKeyValueInfo errinfo, int requestnum, int sessionID);

                #endregion

                // 领取一场疯狂城市赛的奖励 (S2C)
                void On_LS2C_UserAcceptDailyChampionshipsAwardOK(int DailyChampionshipsID, int RankNo, int Gold, int Exp, int Cash, int Patch, PtCntUserGoodsList GoodsList, int sessionID);
                // 领取一场疯狂城市赛的奖励失败 (S2C)
                void On_LS2C_UserAcceptDailyChampionshipsAwardFail(PtKeyValueInfo errinfo, int sessionID);

                #endregion

                #region 世界BOSS挑战

                // 开始一场世界BOSS挑战 (S2C)
                void On_LS2C_UserStartWorldBossFightOK(int WorldBossFightID, int CurrFightTimes, int CurrAdditionTimes, int ConsumedCash, int ActionForceLeft, int BossTotalBlood, int BossLeftBlood, int MapID, int sessionID);
                // 开始一场世界BOSS挑战失败 (S2C)
                void On_LS2C_UserStartWorldBossFightFail(PtKeyValueInfo errinfo, int sessionID);
                // 提交一场世界BOSS挑战的结果 (S2C)
                void On_LS2C_UserCommitWorldBossFightResultOK(int WorldBossFightID, byte IsComplete, int Gold, int Exp, int Cash, int Patch, PtCntUserGoodsList GoodsList, int RankFlag, int BossTotalBlood, int BossLeftBlood, int CurrFightTimes, int FightCD, int sessionID);
                // 提交一场世界BOSS挑战的结果失败 (S2C)
                void On_LS2C_UserCommitWorldBossFightResultFail(PtKeyValueInfo errinfo, int WorldBossFightID, byte IsComplete, int sessionID);

                #region 请求当前世界BOSS挑战排行榜信息 (S2C)

                /// <summary>
                /// 返回当前世界BOSS挑战排行榜信息
                /// </summary>
                /// <param name="WorldBossFightID">世界BOSS挑战ID</param>
                /// <param name="MyBestResult">我的自身成绩</param>
                /// <param name="RankNo">我的自身名次 如果=0 表示未排名 如果=-1表示自身数据编号非法</param>
                /// <param name="RankList"></param>
                /// <param name="RankNum"></param>
                void On_FS2C_UserRequestCurrWorldBossFightRankInfoOK(int WorldBossFightID, int MyBestResult, int RankNo, PtUserWorldBossFightRankList RankList, int RankNum, int sessionID);

                /// <summary>
                /// 返回当前世界BOSS挑战排行榜信息失败
                /// </summary>
                /// <param name="errinfo"></param>
                /// <param name="requestnum">请求前N个玩家的排行榜信息</param>
                /// <param name="sessionID"></param>
                void On_FS2C_UserRequestCurrWorldBossFightRankInfoFail(PtKeyValueInfo errinfo, int requestnum, int sessionID);

                #endregion

                // 领取一场世界BOSS挑战的奖励 (S2C)
                void On_LS2C_UserAcceptWorldBossFightAwardOK(int WorldBossFightID, int RankNo, int Gold, int Exp, int Cash, int Patch, PtCntUserGoodsList GoodsList, int sessionID);
                // 领取一场世界BOSS挑战的奖励失败 (S2C)
                void On_LS2C_UserAcceptWorldBossFightAwardFail(PtKeyValueInfo errinfo, int sessionID);

                // 购买增加挑战次数 (S2C)
                void On_LS2C_UserBuyAdditionOK(int AdditionTimes, int ConsumedMoneyType, int ConsumedNum, int sessionID);
                // 购买增加挑战次数失败 (S2C)
                void On_LS2C_UserBuyAdditionFail(PtKeyValueInfo errinfo, int sessionID);

                #endregion

                #region 请求各类赛事的列表

                /// <summary>
                /// 请求一个赛事列表
                /// </summary>
                /// <param name="DailyRaceType">赛事类型</param>
                /// <param name="DailyRaceList">赛事列表</param>
                void On_FS2C_GetDailyRaceListOK(EnumDailyRacingType DailyRaceType, PtCntDailyRaceList DailyRaceList, int sessionID);
                /// <summary>
                /// 请求一个赛事列表，返回失败
                /// </summary>
                void On_FS2C_GetDailyRaceListFail(PtKeyValueInfo errinfo, EnumDailyRacingType DailyRaceType, int sessionID);

                #endregion

                #region 列出所有的带领取奖励的赛事
                /// <summary>
                /// 通知赛事页面，有关卡可以领取奖励了
                /// </summary>
                void On_FS2C_NotifyHaveUnacceptAward(int sessionID);

                /// <summary>
                /// 请求一个带领取奖励的赛事列表
                /// </summary>
                /// <param name="RaceAwardType">带领取奖励的赛事类型</param>
                /// <param name="AwardList">赛事列表</param>
                void On_FS2C_GetCanAcceptRaceAwardListOk(EnumAcceptRaceAwardType RaceAwardType, PtCntAcceptRaceAwardList AwardList, int sessionID);
                /// <summary>
                /// 请求一个带领取奖励的赛事列表，返回失败
                /// </summary>
                void On_FS2C_GetCanAcceptRaceAwardListFail(PtKeyValueInfo errinfo, EnumAcceptRaceAwardType RaceAwardType, int sessionID);
                #endregion

                #region 竞技场重置挑战次数

                /// <summary>
                /// 竞技场重置挑战次数失败（s2c）
                /// </summary>
                /// <param name="errinfo">错误信息</param>
                void On_LS2C_ResetChampionshipsFreeTimesFail(PtKeyValueInfo errinfo, byte ChampionshipsType, int ChampionshipsID, int sessionID);

                /// <summary>
                /// 竞技场重置挑战次数成功（s2c）
                /// </summary>
                void On_LS2C_ResetChampionshipsFreeTimesOK(byte ChampionshipsType, int ChampionshipsID, int ConsumedCash, int FreeTimes, int sessionID);

                #endregion
            }
        }
    }
}
