/*
 * Holds references for one task row: its button, labels, lists of progress labels and rewards,
 * sprites, a drag-scroll hook and a background.
 */
using UnityEngine;
using System.Collections.Generic;

public class TaskUIItem : BaseUIItem 
{
	public TaskUIBtn Button_1;
	
	public UILabel Name;
	public UILabel Describe;
    public UILabel BtnLabel;
	
	public List<UILabel> Progress;
	public List<UILabel> RewardsNum;

    public UISprite BtnBack;
    public List<UISprite> RewardsIcon;
	
	public UIDragScrollView DragView;
	
	public UISprite BackGround;
}
