/*
 * A rank reward row: a rank label and its list of awards.
 */
using System.Collections.Generic;
using UnityEngine;

public class RaceCenterAwardUIItem : BaseUIItem
{
    public UILabel RankNum;
    // 排名字符，如果大于一行可以显示两行

    public List<AwardUIItem> Awards; //奖励列表
}
