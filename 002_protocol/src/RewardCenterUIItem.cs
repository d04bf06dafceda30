/*
 * One reward-center entry: name and button labels, a button, a rewards list, one selectable reward
 * pack, a claim button, a drag hook and the background.
 */
using UnityEngine;
using System.Collections.Generic;

public class RewardCenterUIItem : BaseUIItem
{
    public UILabel Name;
    public UILabel BtnLabel;

    public RewardCenterUIBtn Button_1;

    public List<AwardUIItem> Rewards; //奖励列表

    public AwardUIItem GoodsRewards; //可选择的可领取的奖励列表//该列表包含的为一个奖励包

    public GameObject GetAwardBtn;
    public UIDragScrollView DragView;
    public UISprite BackGround;
}
