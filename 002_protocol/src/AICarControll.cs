/*
 * Specializes the car base for computer-driven cars. When the controller type is one of the four
 * AI levels, it attaches an AIControllCar driver, drops the smooth camera and enables the model
 * shield. It then updates the shield on each physics step that passes FixedUpdateOver and finishes
 * it at game end.
 */
using UnityEngine;

public class AICarControll : CarControllBase {

	public override void Init (string name = null, string photo = null)
	{
		base.Init (name, photo);
	}

	public override void CheckWhoControll()
	{
		base.CheckWhoControll();
		switch(WhoControll)
		{
			case DataStyle.CarControllType.EasyAI:
			case DataStyle.CarControllType.MediumAI:
			case DataStyle.CarControllType.HardAI:
			case DataStyle.CarControllType.NiuBiAI:
			Controller = gameObject.AddComponent<AIControllCar>();
			mSmoothCamera = null;
			ModelShield.enabled = true;
			break;
		}
	}

	public override void RefreshCarMode()
	{
		base.RefreshCarMode();
		Helper.ChangeLayer(transform,LayerMask.NameToLayer("AICar"), true);
		ShotLayer -= (1<<LayerMask.NameToLayer("ShadowCar"));
	}

	public override void GameEnd (bool iswin)
	{
		base.GameEnd (iswin);
		ModelShield.ShieldOver();
	}

	void FixedUpdate()
	{
		if(FixedUpdateOver())
		{
			ModelShield.ShieldUpdate();
		}
	}

	public override bool CheckCarContrary ()
	{
		return true;
	}


}
