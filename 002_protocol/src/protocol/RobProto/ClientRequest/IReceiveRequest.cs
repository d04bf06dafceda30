/*
 * Declares the callbacks for two fight flows, 争霸 and 抢夺. An Ask reply opens a fight and hands back
 * a long id (premierID or robID), and the matching Over reply carries that same id. HasFightOver
 * separately reports a finished fight by FightType and result. Every member ends with sessionID.
 */
using engine.core;
using engine.helper;
using engine.entrance;

using SystemDataSerializer;
using DataTypeTranslator;

namespace protocol
{
    namespace RobProto
    {
        namespace ClientRequest
        {
            /// <summary>
            /// 对方向客户端发送的各种消费（请求+响应）协议进行回调解释
            /// </summary>
            public interface IReceiveRequest
            {
                #region 争霸

                void On_LS2C_AskPremierFail(PtKeyValueInfo errinfo, int dstUserID, int sessionID);
                /// <summary>
                /// The premierID issued here is the key that PremierOverOK later returns.
                /// </summary>
                void On_LS2C_AskPremierOK(PtIntList srcUserCarList, PtCntUserRoleInfo dstUserRole, PtCntUserCarList dstUserCarList, long premierID, int leftfreetimes, int consumedActionForce, int sessionID);
                void On_LS2C_PremierOverOK(long premierID, byte premierResult, byte fightEvaluate, int awardgold, int awardexp, int awardpatch, int changedpremiercup, PtCntUserGoodsList dropgoodslist, int sessionID);

                #endregion

                #region 抢夺

                void On_LS2C_AskRobFail(PtKeyValueInfo errinfo, int dstUserID, int sessionID);
                /// <summary>
                /// Like AskPremierOK, but it also returns protectEndTime as a string.
                /// </summary>
                void On_LS2C_AskRobOK(PtIntList srcUserCarList, PtCntUserRoleInfo dstUserRole, PtCntUserCarList dstUserCarList, long robID, int leftfreetimes, int consumedActionForce, string protectEndTime, int sessionID);
                /// <summary>
                /// Unlike the other Fail members, this one repeats the robID, robResult and
                /// fightEvaluate it was sent.
                /// </summary>
                void On_FS2C_RobOverFail(PtKeyValueInfo errinfo, long robID, byte robResult, byte fightEvaluate, int sessionID);
                /// <summary>
                /// dstprotectendtime gives the target's protection end after this rob.
                /// </summary>
                void On_LS2C_RobOverOK(long robID, byte robResult, byte fightEvaluate, int getGoldBag, int awardgold, int awardexp, int awardpatch, PtCntUserGoodsList dropgoodslist, string dstprotectendtime, int sessionID);

                #endregion

                // 有一场对战结束 (s2c)
                void On_LS2C_HasFightOver(byte FightType, byte FightResult, byte fightEvaluate, string RelatedName, int RobbedGoldBag, string dstprotectendtime, int PremierCupChangeNum, int sessionID);
            }
        }
    }
}
