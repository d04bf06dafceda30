/*
 * Drives a boss car that paces the player. While the game runs, each fixed step measures the
 * distance to the player car, sets the boss's forward speed from distance bands, and starts or
 * ends a lock on the boss aim UI. Locking also needs CanLock, which NotifyBossBeLocked sets and
 * NotifyBossUnLocked clears. NotifyGameStart launches a coroutine that fires prop attacks chosen
 * by remaining life, using the CarDistance left by the last speed update.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BossControllCar : BaseControllCar
{
	public float CarDistance;
	public float MaxDistance = 100.0f;

	public float MinDistance = 25.0f;
	public float LockDistance = 80.0f;
	public float LockTime = 3.0f;
	public float AtkDistance = 95.0f;
	public float MinSpeed = 120.0f;

	public BoosAttack Attack1;
	public BoosAttack Attack2;
	public BoosAttack Attack3;

	public Vector3 SelfNormal = Vector3.zero;
	public Vector3 PlayerNormal = Vector3.zero;

	public BossAimUILogic CurBossAim;

	private CarControllBase PlayerCar;

	private float mMinFixedSpeed;
	private int curOffset;
	private float MidDistance;
	private float distanceKey;

	private bool isLocking;
	private bool CanLock;

	public void Start()
	{
		Init();
		PlayerCar = RaceMain.instance.PlayerCarControl;
		CurBossAim = RaceMain.instance.mUIManager.BossUILogic;
		CurBossAim.TargetBoss = SelfCar.DC;
		// With the defaults, MidDistance is 25 + 55 × 0.7 = 63.5 and distanceKey is 1 / 20 = 0.05.
		MidDistance = (MinDistance + (LockDistance - MinDistance) * 0.7f);
		distanceKey = 1.0f / (MaxDistance - LockDistance);
		// Floor speed used by every moving band: 120 × 0.278 × 0.02 ≈ 0.667 with the default
		// MinSpeed.
		mMinFixedSpeed = MinSpeed * 0.278f * 0.02f;
		CurBossAim.Init();
	}

	public void FixedUpdate ()
	{
		if(isGameStart)
		{
			AISpeedUpdate();
		}
	}

	public void AISpeedUpdate()
	{
		CarDistance = Vector3.Distance(SelfTF.position, PlayerCar.SelfTF.position);
		SelfNormal = SelfTF.forward;
		PlayerNormal = PlayerCar.GetWorldSpeed();
		// The player's velocity projected on the boss's heading, which the closer bands scale.
		float tempspeed = Vector3.Dot(SelfNormal, PlayerNormal);

		// Beyond MaxDistance the boss stops. Between LockDistance and MaxDistance it holds the
		// floor speed. Closer in, it takes the projected player speed times 0.9, 1.1 or 1.26 as
		// the gap shrinks, raised to the floor if lower.
		if(CarDistance > MaxDistance)
		{
			tempspeed = 0;
		}
		else if(CarDistance > LockDistance)
		{
			tempspeed = mMinFixedSpeed;
		}
		else if(CarDistance > MidDistance)
		{
			tempspeed *= 0.9f;
			if(tempspeed < mMinFixedSpeed)
			{
				tempspeed = mMinFixedSpeed;
			}
		}
		else if(CarDistance > MinDistance)
		{
			tempspeed *= 1.1f;
			if(tempspeed < mMinFixedSpeed)
			{
				tempspeed = mMinFixedSpeed;
			}
		}
		else
		{
			tempspeed *= 1.26f;
			if(tempspeed < mMinFixedSpeed)
			{
				tempspeed = mMinFixedSpeed;
			}
		}
		SelfCar.SetForwardSpeed(tempspeed);

		if(CarDistance <= LockDistance)
		{
			StartLock();
		}
		else
		{
			OverLock();
		}

		UpdateLockInfo();
	}

	public IEnumerator AIReleasePropsUpdate()
	{
		while(isGameStart)
		{
			yield return new WaitForFixedUpdate();
			BoosAttack Attack = GetCurAttack(SelfCar.Life / SelfCar.MaxLife);
			yield return new WaitForSeconds(Attack.BigInterval);
			// A burst is skipped when out of AtkDistance, but its SmallInterval wait still runs.
			for(int number = Attack.NumberOneTimes;
				number > 0;
				number--)
			{
				if(CarDistance <= AtkDistance)
				{
					ReleaseProp(Attack.Mode, GetNextOffset((int)(Attack.Density * 0.5f)), Attack.Density, Attack.Power, Attack.Range);
				}
				yield return new WaitForSeconds(Attack.SmallInterval);
			}
		}
	}

	BoosAttack GetCurAttack(float per)
	{
		// Above 67% life gives Attack1, above 34% gives Attack2, and anything else gives Attack3.
		if(per > 0.67f)
		{
			return Attack1;
		}
		else if(per > 0.34f)
		{
			return Attack2;
		}
		else
		{
			return Attack3;
		}
	}

	int GetNextOffset(int offset)
	{
		// Sweeps down and wraps. For Density 5 the bound is 2, so the cycle is 2, 1, 0, -1, -2,
		// then 2 again.
		curOffset--;
		if(curOffset < (-offset))
		{
			curOffset = offset;
		}
		return curOffset;
	}

	public override void PlayAttackedAnim(string anim)
	{
	}
	
	public override void SetCarSpeed(float speedrate)
	{
	}

	public override void ResetCarPower(float powrate, float maxrate, bool resetcost)
	{
	}

	public override void SetPowMaxSpeed(float powrate, float maxrate)
	{
	}

	public override void SetNo2CostSpeed(float speed)
	{
	}
	
	public override void SetIsUpdate(bool set)
	{
	}

	public override void NotifyGameStart()
	{
		base.NotifyGameStart();
		StartCoroutine(AIReleasePropsUpdate());
		CurBossAim.StartMove();
	}

	public override void NotifyGameEnd()
	{
		base.NotifyGameEnd();
	}

	public override void ReleaseProp(Props.PropsType type, int offset = 0, int maxoffset = 3, float power = 1, float range = 1)
	{
		Props.PropsInfo propsinfo = Helper.ValueClone<Props.PropsInfo>(PropsConfig.PropsInfoDic[type]);
		PropsCenter.ReleaseProps(propsinfo, this, offset, maxoffset, power, range);
	}

	void UpdateLockInfo()
	{
		CurBossAim.UpdateDistance(CarDistance);
		// Scale is 1 at LockDistance and 1 + 20 × 0.05 × 0.5 = 1.5 at MaxDistance with the
		// defaults.
		CurBossAim.UpdateScale(1 + (CarDistance - LockDistance) * distanceKey * 0.5f);
	}

	void StartLock()
	{
		// Keeps CurBossAim.StartLock to one call until OverLock resets the flag.
		if(isLocking)
		{
			return;
		}

		if(CanLock)
		{
			isLocking = true;
			CurBossAim.StartLock(LockTime);
		}
	}

	void OverLock()
	{
		if(!isLocking)
		{
			return;
		}

		isLocking = false;
		CurBossAim.OverLock();
	}

	bool CheckisLocked()
	{
		// Both the boss flag and the aim UI must report a lock.
		return isLocking & CurBossAim.isLocked;
	}

	public override bool CheckBossBeLocked()
	{
		return CheckisLocked();
	}

	public override void NotifyBossUnLocked()
	{
		CanLock = false;
		OverLock();
	}

	public override void NotifyBossBeLocked()
	{
		if(SelfCar.isRaceOver)
		{
			return;
		}

		CanLock = true;
	}
}
