/*
 * Declares the callbacks for ranking replies: paged user rankings, the caller's own rank, a window
 * of players around that rank, a combined top-and-near ranking, and per-map result rankings. Each
 * query has an OK and a Fail member. Each Fail takes errinfo first and repeats the request's key
 * fields, such as rank type, page, radius, map id or result type. Every member ends with
 * sessionID.
 */
using engine.core;
using engine.helper;
using engine.entrance;

using SystemDataSerializer;
using DataTypeTranslator;


namespace protocol
{
    namespace RankProto
    {
        namespace ClientRequest
        {
            /// <summary>
            /// 对方向客户端发送的各种消费（请求+响应）协议进行回调解释
            /// </summary>
            public interface IReceiveRequest
            {
                /// <summary>
                /// Delivers one page of the ranking chosen by ranktype. pageno is the page served
                /// and pagetotal is the number of pages, so a caller can tell whether more pages
                /// follow.
                /// </summary>
                void On_RS2C_GetUserRankOK(EnumUserRankType ranktype, int pageno, int pagetotal, PtUserRankList ranklist, int sessionID);

                /// <summary>
                /// Carries back the ranktype and pageno that were asked for, so the failed page can
                /// be identified.
                /// </summary>
                void On_RS2C_GetUserRankFail(PtKeyValueInfo errinfo, EnumUserRankType ranktype, int pageno, int sessionID);



                /// <summary>
                /// Returns only the caller's own position (myRankNo) and its entry (myRank), with
                /// no surrounding list.
                /// </summary>
                void On_RS2C_GetMyUserRankNoOK(EnumUserRankType ranktype, int myRankNo, PtUserRankInfo myRank, int sessionID);

                /// <summary>
                /// Repeats only the ranktype, since the own-rank query has no page.
                /// </summary>
                void On_RS2C_GetMyUserRankNoFail(PtKeyValueInfo errinfo, EnumUserRankType ranktype, int sessionID);


                /// <summary>
                /// 返回自己相对于排行榜上前后n名玩家的排名
                /// </summary>
                /// <param name="radius">半径，前后多少名</param>
                /// <param name="myRankNo">自己的名次</param>
                /// <param name="myRank">自己的信息</param>
                /// <param name="myFrontRankList">比自己排名高的(排名数字低的)</param>
                /// <param name="myBehindRankList">比自己排名低的(排名数字高的)</param>
                void On_RS2C_GetMyPeripheryUserRankNoOK(EnumUserRankType ranktype, byte radius, int myRankNo, PtUserRankInfo myRank, PtUserRankList myFrontRankList, PtUserRankList myBehindRankList, int sessionID);
                /// <summary>
                /// Fails the periphery query and repeats radius, the requested window size. Radius
                /// is a byte, so the window is at most 255 places on each side.
                /// </summary>
                void On_RS2C_GetMyPeripheryUserRankNoFail(PtKeyValueInfo errinfo, EnumUserRankType ranktype, byte radius, int sessionID);


                /// <summary>
                /// Delivers two lists at once, topranklist and nearranklist. Unlike the periphery
                /// callback, it carries no own rank number and no radius.
                /// </summary>
                void On_RS2C_GetGameRankOK(EnumUserRankType ranktype, PtUserRankList topranklist, PtUserRankList nearranklist, int sessionID);

                /// <summary>
                /// Failure counterpart of GetGameRankOK. It repeats only the ranktype.
                /// </summary>
                void On_RS2C_GetGameRankFail(PtKeyValueInfo errinfo, EnumUserRankType ranktype, int sessionID);

                #region Map赛事(关卡、锦标赛、疯狂城市赛、世界BOSS挑战)排行榜

                /// <summary>
                /// 返回某Map赛事中成绩前列玩家的排行信息
                /// </summary>
                /// <param name="MapID">赛事ID 关卡大关ID、锦标赛ID、疯狂城市赛ID、世界BOSS挑战ID 公用此ID产生唯一的不同的地图场景</param>
                /// <param name="ResultType">请求的成绩类型</param>
                /// <param name="TopRankList">成绩前列玩家的排行信息</param>
                /// <param name="MyRankNo">客户端自身名次</param>
                /// <param name="MyBestResult">客户端自身成绩</param>
                /// <param name="sessionID"></param>
                void On_RS2C_GetMapResultRankOK(int MapID, EnumMapResultRankType ResultType, PtUserRankList TopRankList, int MyRankNo, int MyBestResult, int sessionID);

                /// <summary>
                /// 返回某Map赛事中成绩前列玩家的排行信息失败
                /// </summary>
                void On_RS2C_GetMapResultRankFail(PtKeyValueInfo errinfo, int MapID, EnumMapResultRankType ResultType, int sessionID);

                #endregion
            }
        }
    }
}
