/*
 * Dispatches race-center clicks to the static RaceCenterUIManager. Tab buttons pass the GameObject
 * name as a string. The level, tournament, daily and practice info buttons parse the name as an
 * integer, so those objects must be named with a plain number. ChangDailyRacePartBtn is accepted
 * but runs nothing.
 */
using UnityEngine;
using UIFunction;

public class RaceCenterUIBtn : UIBtnBase
{
    public BtnType Button;
    public static RaceCenterUIManager Manager;

    public override void Start()
    {
        // For example, an object named "3" with OpenTournamentInfoBtn (10) gets "318010".
        ButtonName = name + 180 + (int)Button;
        base.Start();
    }

    public override void OnClick()
    {
        base.OnClick();
        switch (Button)
        {
            case BtnType.None:
                break;
            case BtnType.ChangPanelPartBtn:
                Manager.ChangPanelPartBtn(name);
                break;
			// 打开14到20关
			case BtnType.OpenPart_2_LittleLevelBtn:
				// int.Parse throws a FormatException when the name is not a decimal integer, such
				// as "Level3"; the same holds for every Parse call below.
				Manager.OpenPart_2_LittleLevelBtn(System.Int32.Parse(name));
				break;
            case BtnType.ChoseNextBaseLevelBtn:
                Manager.ChoseNextBaseLevelBtn();
                break;
            case BtnType.ChoseLastBaseLevelBtn:
                Manager.ChoseLastBaseLevelBtn();
                break;
            case BtnType.ChangeLittleLevelPartBtn:
                Manager.ChangeLittleLevelPartBtn(name);
                break;
            case BtnType.ChangeTournamentPartBtn:
                Manager.ChangeTournamentPartBtn(name);
                break;
                
            case BtnType.ChangDailyRacePartBtn:

                break;
            case BtnType.ChangRaceInfoPartBtn:
                Manager.ChangRaceInfoPartBtn(name);
                break;
            case BtnType.OpenLittleLevelInfoBtn:
                Manager.OpenLittleLevelInfoBtn(System.Int32.Parse(name));
                break;
            case BtnType.OpenTournamentInfoBtn:
                Manager.OpenTournamentInfoBtn(System.Int32.Parse(name));
                break;
            case BtnType.OpenDailyRaceInfoBtn:
                Manager.OpenDailyRaceInfoBtn(System.Int32.Parse(name));
                break;
                // 打开训练赛
            case BtnType.OpenPracticeRaceInfoBtn:
                Manager.OpenPracticeRaceInfoBtn(System.Int32.Parse(name));
                break;

            case BtnType.RequestRacingBtn:
                Manager.RequestRacingBtn();
                break;
            case BtnType.OpenWiFiRacingBtn:
                Manager.OpenWiFiPanelBtn();
                break;
            case BtnType.OpenEndlessRacingBtn:
                Manager.OpenEndlessPanleBtn();
                break;

            case BtnType.OpenCarLittleLevelBtn:
                // Calls the string overload of OpenLittleLevelInfoBtn with the raw name, whereas
                // OpenLittleLevelInfoBtn above parses the name to an int first.
                Manager.OpenLittleLevelInfoBtn(name);
                break;

            case BtnType.FastFinishRacingBtn:
                Manager.FastFinishRacingBtn();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Values are implicit from 1: OpenPart_2_LittleLevelBtn is 2, OpenLittleLevelInfoBtn 9,
    /// FastFinishRacingBtn 16 and OpenPracticeRaceInfoBtn 17. Adding new members at the end keeps
    /// earlier values, and their ButtonNames, unchanged.
    /// </summary>
    public enum BtnType
    {
        None = 0,
        /// <summary>
        /// 翻标签
        /// </summary>
        ChangPanelPartBtn = 1,

		/// <summary>
		///允许13關 打開14到20关
		/// </summary>
		OpenPart_2_LittleLevelBtn,

        /// <summary>
        /// 切换基础等级
        /// </summary>
        ChoseNextBaseLevelBtn,

        /// <summary>
        /// 过去的等级
        /// </summary>
        ChoseLastBaseLevelBtn,

        /// <summary>
        /// 显示不同等级的小循环赛
        /// </summary>
        ChangeLittleLevelPartBtn,

        /// <summary>
        /// 显示不同等级的锦标赛
        /// </summary>
        ChangeTournamentPartBtn,

        /// <summary>
        /// 显示每天都可参加的比赛
        /// </summary>
        ChangDailyRacePartBtn,

        /// <summary>
        /// 显示不同赛事的内容
        /// </summary>
        ChangRaceInfoPartBtn,

        /// <summary>
        /// 打开小循环
        /// </summary>
        OpenLittleLevelInfoBtn,

        /// <summary>
        /// 打开锦标赛信息
        /// </summary>
        OpenTournamentInfoBtn,

        /// <summary>
        /// 打开每日比赛信息
        /// </summary>
        OpenDailyRaceInfoBtn,

        /// <summary>
        /// 请求比赛
        /// </summary>
        RequestRacingBtn,

        /// <summary>
        /// 打开WiFi比赛
        /// </summary>
        OpenWiFiRacingBtn, 

        /// <summary>
        /// 打开无尽赛车
        /// </summary>
        OpenEndlessRacingBtn,

        /// <summary>
        /// 打开挑战赛车
        /// </summary>
        OpenCarLittleLevelBtn,

        /// <summary>
        /// 快速比赛
        /// </summary>
        FastFinishRacingBtn,

        // 打开我的训练赛
        OpenPracticeRaceInfoBtn,
    }
}
