/*
 * Moves and animates the mine: SetParent snaps it onto a car at zero offset and rotation, three
 * methods play its clips, and Boom restarts the explosion object with a sound.
 */
using UnityEngine;

public class WeedModeItem : MonoBehaviour{
	public Animation Anima;
	public GameObject bombGo;
	public GameObject boomGo;
	
	public Transform SelfTF;
	
	public void SetParent(Transform tf){
		SelfTF.parent = tf;
        SelfTF.localRotation = Quaternion.identity;
        SelfTF.localPosition = Vector3.zero;
	}
	
	public void FlyIn(){
		Anima.Play("Props_UFOFly_In");
	}
	
	public void Stay(){
		Anima.Play("Props_UFOAck");
	}
	
	public void FlyOut(){
		Anima.Play("Props_UFOFly_Out");
	}
	
	public void Boom(){
		boomGo.SetActive(false);
		boomGo.SetActive(true);
        MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_bomb_explode);
	}
}
