/*
 * One leaderboard row in the race center: portrait, name, grade, rank, user ID and level. It also
 * holds member and VIP sprites, the background and a grade type sprite.
 */
using UnityEngine;

public class RaceCenterRankUIItem : BaseUIItem
{
    public UITexture Portrait;
    public UILabel PlayerName;
    public UILabel RankGrade;
    public UILabel RankNum;
    public UILabel UserID;
    public UILabel UserLevel;
    public UISprite IsMember;
    public UISprite IsVIP;
    public UISprite BackGround;
    public UISprite GradeType;
}
