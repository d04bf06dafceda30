/*
 * Holds references for one shop market row: labels, two shop buttons plus a second button
 * background, lists of reward numbers and icons, a drag-scroll hook, an icon and a background.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShopMarketUIItem : BaseUIItem {
	public UILabel Name;
	public UILabel Describe;
	public UILabel Progress;
	public UILabel Label_1;
	public UILabel Btn_1Label;
	public UILabel Btn_2Label;

	public UISprite Btn_2Back;

	public ShopUIBtn Button_1;
	public ShopUIBtn Button_2;
	
	public List<UILabel> RewardsNum;
	public List<UISprite> RewardsIcon;
	
	public UIDragScrollView DragView;

    public UISprite ActivityIcon;
    public UISprite BackGround;
}
