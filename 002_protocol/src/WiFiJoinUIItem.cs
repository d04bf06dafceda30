/*
 * Holds references for one join row: a photo, player and mode labels, and a join button.
 */
using UnityEngine;

public class WiFiJoinUIItem : BaseUIItem {
	public UITexture Photo;
	
	public UILabel PlayerNameLable;
	public UILabel PlayerLevelLable;
	public UILabel DesLable;
	public UILabel PlayerCountLable;
	public UILabel RaceModeLable;
	
	public GameObject JoinBtn;
}
