/*
 * Declares the push callbacks that keep the client's copy of user state in step with the server:
 * whole user info, cash, role, money, premier cup, cars, car equipment, level scores and goods.
 * Unlike the other interfaces, these have no Fail members. Each one carries the new state and ends
 * with sessionID. Goods changes come in three shapes: an in-place count refresh, a receipt that
 * gives both the received and the merged entry, and a consumption that gives both the consumed and
 * the remaining entry.
 */
using engine.core;
using engine.helper;
using engine.entrance;

using SystemDataSerializer;
using DataTypeTranslator;

namespace protocol
{
    namespace UpdateProto
    {
        namespace ClientRequest
        {
            /// <summary>
            /// 对方向客户端发送的各种消费（请求+响应）协议进行回调解释
            /// </summary>
            public interface IReceiveRequest
            {
                #region 状态变化

                // 更新用户整体信息时（s2c)
                void On_LS2C_UpdateUserInfo2C(PtCntUserInfo userinfo, int sessionID);

                // 更新用户现金信息时(s2c)
                void On_LS2C_UpdateUserCash2C(int cash, int sessionID);

                // 更新用户角色信息(S2C)
                void On_LS2C_UpdateUserRole2C(PtCntUserRoleInfo userrole, PtCntUserSelfInfo userself, int sessionID);

                // 更新用户金币信息时(s2c)
                //            gold    	用户当前拥有的金币数
                //            patch  	用户当前拥有的碎片数
                //            goldBag  	用户当前拥有的金币袋金币数
                void On_LS2C_UpdateUserMoney2C(int gold, int patch, int goldBag, string takeGoldBagTime, int sessionID);

                // 更新用户的锦标赛总成绩
                void On_LS2C_UpdateUserPremierCup2C(int premierCup, int sessionID);

                // 更新用户的汽车
                void On_LS2C_UpdateUserCar2C(PtCntUserCarInfo usercar, int sessionID);

                // 更新用户的汽车的装备
                void On_LS2C_UpdateUserCarEquip2C(int usercarid, PtCntUserCarEquipInfo usercarequip, int sessionID);

                // 更新用户的关卡成绩
                void On_LS2C_UpdateUserLevelModeScore2C(PtCntUserLevelModeScoreInfo levelmodescore, int sessionID);

                // 更新用户物品－原有物品进行数量刷新(s2c)
                void On_LS2C_UpdateUserGoods2C(PtCntUserGoodsInfo usergoods, int sessionID);
                // 收到用户物品－原没有物品但获取到新物品(s2c)
                void On_LS2C_ReceiveUserGoods2C(PtCntUserGoodsInfo receivedusergoods, PtCntUserGoodsInfo mergedusergoods, int sessionID);
                // 消耗用户物品(s2c)
                void On_LS2C_ConsumeUserGoods2C(PtCntUserGoodsInfo consumedusergoods,PtCntUserGoodsInfo leftedusergoods, int sessionID);

                /// <summary>
                /// Addresses the goods entry by usergoodsid instead of passing a full
                /// PtCntUserGoodsInfo. leftnum is the count remaining after the change, and
                /// UpdateType is a byte.
                /// </summary>
                void On_LS2C_UpdateUserExchangeTypeGoods2C(int usergoodsid, byte UpdateType, int leftnum, int sessionID);

                #endregion
            }
        }
    }
}
