/*
 * Drives an AI car on every physics step. Start picks a sensing routine by controller type and
 * stores it in CurAIProgress. FixedUpdate first applies the current AIState through AIStateUpdate
 * and then runs that routine. The routine casts two forward rays along the velocity direction,
 * reacts to waypoint types by flagging drifts and nitro, and chooses the next state and turn
 * strength. A decision made on one step is therefore executed on the next. Outside boss fights a
 * coroutine releases held props, and a stall timer resets the car when it stays nearly stopped.
 */
using UnityEngine;
using System.Collections;


public class AIControllCar : BaseControllCar 
{

	public enum AIState
	{
		Idle = -1,
		MoveFront,							//检测机械眼向前
		MoveLeft,							//向左前方转向
		MoveRight,							//向右前方转向
		TurnLeft,							//向左转向
		TurnRight,							//向右转向
		DriftLeft,							//左转漂移
		DriftRight							//右转漂移
	}

	/// <summary>
	/// Idle has no case in AIStateUpdate, so the car does nothing until a sensing routine calls
	/// ChangeState.
	/// </summary>
	private AIState mCurState = AIState.Idle;
	/// <summary>
	/// Forward force given to MoveFront. Only EasyAI (1) and PlayerAI (1.2) set it in Start; the
	/// other levels keep the 1.0 default.
	/// </summary>
	private float CurForce = 1.0f;
	private DataStyle.AIProgress CurAIProgress;
	private int AILevel;


	/// <summary>
	/// Waypoint seen at the previous check. checkeWayPoint compares ids against it, so each
	/// waypoint's type is acted on once, when the car first reaches it.
	/// </summary>
	private DataStyle.WayPoint Last;
	private DataStyle.WayPoint Next;
	private DataStyle.WayPoint temp;

	public bool isLeftDriftStart = false;
	public bool isRightDriftStart = false;

	/// <summary>
	/// Steering strength given to TurnCar. The ray routines set 1, or a clamped value for PlayerAI,
	/// and checkeTurnCar sets angle*0.035, so 20 degrees gives 0.7.
	/// </summary>
	public float mTurnPercent = 1f;
	/// <summary>
	/// Seconds spent nearly stopped. It grows while the car is stalled, shrinks otherwise, and
	/// triggers ResetCar past 3.
	/// </summary>
	private float resetTime = 0;



	/// <summary>
	/// Ray length, 3 + speed*16, so a speed of 0.5 gives 11. OnDrawGizmos reuses it.
	/// </summary>
	private float Lline;
	private RaycastHit HitInfo;
	private float speed;
	private Vector3 carnormal;
	private float leftline;
	private float rightline;
	private float angle;
	private Vector3 normal;
	private Vector3 fnormal;
	/// <summary>
	/// Random fraction of the waypoint's side width added to the target point. A positive value
	/// scales RightLength and a negative one LeftLength.
	/// </summary>
	private float moveSideKey;

	/// <summary>
	/// The getter is true if either side flag is set. The setter writes both flags, so assigning
	/// true marks a two-sided drift, which checkeTurnCar steers through the waypoint centre instead
	/// of a fixed side.
	/// </summary>
	public bool isDriftStart
	{
		get{ return isLeftDriftStart||isRightDriftStart;}
		set 
		{ isLeftDriftStart = value;
			isRightDriftStart = value;}
	}


	private Vector3 CarNormal = Vector3.forward;

	/// <summary>
	/// Raycast mask made of the CarCollider, AICar and PlayerCar layer bits, built in Start.
	/// </summary>
	private int Layer;

	#region 眼睛提取
	/// <summary>
	/// The eye points sit 0.8 units to each side of the car's origin and one unit above it.
	/// </summary>
	private Vector3 LeftEyePos
	{
		get{return SelfTF.position-SelfTF.right*0.8f+SelfTF.up;}
	}

	private Vector3 RightEyePos
	{
		get{return SelfTF.position+SelfTF.right*0.8f+SelfTF.up;}
	}
	#endregion

	void Start () {
		Init();
		Last = SelfCar.GetCurWayPoint();
		Layer = 1<<LayerMask.NameToLayer("CarCollider");
		Layer += (1<<LayerMask.NameToLayer("AICar"));
		Layer += (1<<LayerMask.NameToLayer("PlayerCar"));

		mTurnPercent = 1f;
		Next = SelfCar.GetNextWayPoint();
		// AILevel feeds the nitro top-up in driftOverStartNo2 (AILevel*0.25). checkeWayPoint
		// instead gets the literal passed by each routine, so the default case uses AILevel 1 but
		// tops up with 3.
		switch(SelfCar.WhoControll)
		{
		case DataStyle.CarControllType.EasyAI:
			AILevel = 1;
			CurForce = 1f;
			CurAIProgress = AIEyesRayCast1;
			break;
		case DataStyle.CarControllType.MediumAI:
			AILevel = 2;
			CurAIProgress = AIEyesRayCast2;
			break;
		case DataStyle.CarControllType.HardAI:
			AILevel = 3;
			CurAIProgress = AIEyesRayCast3;
			break;
		case DataStyle.CarControllType.NiuBiAI:
			AILevel = 4;
			CurAIProgress = AIEyesRayCast4;
			break;
		case DataStyle.CarControllType.PlayerAI:
			AILevel = 0;
			CurForce = 1.2f;
			CurAIProgress = AIEyesRayCastPlayer;
			break;
		default:
			AILevel = 1;
			CurAIProgress = AIEyesRayCast3;
			break;
		}

		// In boss fights this loop is not started, and this class releases props from
		// NotifyBossBeLocked instead.
		if(mRaceMain.RaceTypeMode != DataStyle.CarRaceType.BossFight)
		{
			StartCoroutine(CheckReleaseProp());
		}
	}

	void FixedUpdate () {
		if(isGameStart)
		{
			AIStateUpdate();
			CurAIProgress();
		}
	}

	/// <summary>
	/// Both Move states push forward and steer, while the Turn states only steer. DriftLeft passes
	/// the positive percent and DriftRight the negative one, each also calling DriftStart.
	/// </summary>
	void AIStateUpdate()
	{
		switch (mCurState) {
		case AIState.MoveFront:
			MoveFront(CurForce);
			TurnFront();
			break;
		case AIState.MoveLeft:
			MoveFront(CurForce);
			TurnCar(-mTurnPercent);
			if(isDriftStart)
				DriftStart();
			break;
		case AIState.MoveRight:
			MoveFront(CurForce);
			TurnCar(mTurnPercent);
			if(isDriftStart)
				DriftStart();
			break;
		case AIState.TurnLeft:
			TurnCar(-mTurnPercent);
			break;
		case AIState.TurnRight:
			TurnCar(mTurnPercent);
			break;
		case AIState.DriftLeft:
			TurnCar(mTurnPercent);
			DriftStart();
			break;
		case AIState.DriftRight:
			TurnCar(-mTurnPercent);
			DriftStart();
			break;
		}
	}

	/// <summary>
	/// Polls every 0.1 s. When props are held it waits a further random 0.1–1 s and then calls
	/// CoroutineReleaseProp, looping for as long as the coroutine lives.
	/// </summary>
	private IEnumerator CheckReleaseProp()
	{
		while(true)
		{
			yield return new WaitForSeconds(0.1f);
			if(CurPropsInfo.Count > 0)
			{
				yield return new WaitForSeconds(Random.Range(0.1f, 1f));
				CoroutineReleaseProp();
			}
		}
	}

	void ChangeState(AIState state)
	{
		if(mCurState == state) return;
		mCurState = state;
	}


	#region AI眼睛行为
	/// <summary>
	/// Easy level casts no rays and relies only on waypoint events and waypoint steering.
	/// </summary>
	void AIEyesRayCast1()
	{
		carnormal = SelfCar.GetWorldSpeed();
		speed = carnormal.magnitude;
		carnormal.Normalize();
		CarNormal = carnormal;

		checkeWayPoint(1f);
		
		checkeTurnCar();
		

		checkeSpeedtoResetCar();
	}

	/// <summary>
	/// When the two ray lengths differ by more than 0.003, the car steers toward the longer,
	/// clearer side at full strength and skips waypoint steering. This does not happen while a
	/// drift is flagged but not yet physically under way.
	/// </summary>
	void AIEyesRayCast2()
	{
		carnormal = SelfCar.GetWorldSpeed();
		speed = carnormal.magnitude;
		carnormal.Normalize();
		CarNormal = carnormal;
		
		//左右射线构建

		Lline = 3f + speed*16f;

		leftline = rightline = Lline;
		if(Physics.Raycast(LeftEyePos,carnormal, out HitInfo,Lline,Layer))
		{
			leftline = HitInfo.distance;
		}
		if(Physics.Raycast(RightEyePos,carnormal, out HitInfo,Lline,Layer))
		{
			rightline = HitInfo.distance;
		}
		
		checkeWayPoint(2f);

		// Example: the left ray hits at 5 and the right ray misses at length 11. Left is shorter,
		// so the state becomes MoveRight.
		if(Mathf.Abs(leftline - rightline) > 0.003f)
		{
			if(isDriftStart == false ||SelfCar.isRealDrifting)
			{
				mTurnPercent = 1f;
				if(leftline>rightline)
				{
					ChangeState(AIState.MoveLeft);
				}
				else
				{
					ChangeState(AIState.MoveRight);
				}
				checkeSpeedtoResetCar();
				return;
			}
		}

		checkeTurnCar();
		
		
		
		checkeSpeedtoResetCar();
	}

	/// <summary>
	/// Same as the medium level, but with a tighter 0.002 threshold and nitro started whenever the
	/// gauge is more than half full.
	/// </summary>
	void AIEyesRayCast3()
	{
		carnormal = SelfCar.GetWorldSpeed();
		speed = carnormal.magnitude;
		carnormal.Normalize();
		CarNormal = carnormal;
		
		//左右射线构建
		
		Lline = 3f + speed*16f;
		
		leftline = rightline = Lline;
		if(Physics.Raycast(LeftEyePos,carnormal, out HitInfo,Lline,Layer))
		{
			leftline = HitInfo.distance;
		}
		if(Physics.Raycast(RightEyePos,carnormal, out HitInfo,Lline,Layer))
		{
			rightline = HitInfo.distance;
		}
		
		checkeWayPoint(3f);

		if(SelfCar.CurNo2Percent > 0.5f)
		{
			No2Start();
		}

		if(Mathf.Abs(leftline - rightline) > 0.002f)
		{
			if(isDriftStart == false ||SelfCar.isRealDrifting)
			{
				mTurnPercent = 1f;
				if(leftline>rightline)
				{
					ChangeState(AIState.MoveLeft);
				}
				else
				{
					ChangeState(AIState.MoveRight);
				}
				checkeSpeedtoResetCar();
				return;
			}
		}
		
		checkeTurnCar();
		
		
		
		checkeSpeedtoResetCar();
	}

	/// <summary>
	/// Uses a 0.001 threshold and starts nitro only during a flagged drift with more than 0.3 of
	/// the gauge.
	/// </summary>
	void AIEyesRayCast4()
	{
		carnormal = SelfCar.GetWorldSpeed();
		speed = carnormal.magnitude;
		carnormal.Normalize();
		CarNormal = carnormal;
		
		//左右射线构建
		
		Lline = 3f + speed*16f;
		
		leftline = rightline = Lline;
		if(Physics.Raycast(LeftEyePos,carnormal, out HitInfo,Lline,Layer))
		{
			leftline = HitInfo.distance;
		}
		if(Physics.Raycast(RightEyePos,carnormal, out HitInfo,Lline,Layer))
		{
			rightline = HitInfo.distance;
		}
		
		checkeWayPoint(4f);

		if(isDriftStart == true && SelfCar.CurNo2Percent > 0.3f)
		{
			No2Start();
		}

		if(Mathf.Abs(leftline - rightline) > 0.001f)
		{
			if(isDriftStart == false ||SelfCar.isRealDrifting)
			{
				mTurnPercent = 1f;
				if(leftline>rightline)
				{
					ChangeState(AIState.MoveLeft);
				}
				else
				{
					ChangeState(AIState.MoveRight);
				}
				checkeSpeedtoResetCar();
				return;
			}
		}
		
		checkeTurnCar();
		
		
		
		checkeSpeedtoResetCar();
	}

	/// <summary>
	/// Starts nitro above 0.3 unless all nitro has already started. It passes 0 to checkeWayPoint,
	/// so waypoint top-ups add nothing, and its steering strength scales with the gap between the
	/// rays.
	/// </summary>
	void AIEyesRayCastPlayer()
	{
		carnormal = SelfCar.GetWorldSpeed();
		speed = carnormal.magnitude;
		carnormal.Normalize();
		CarNormal = carnormal;
		
		//左右射线构建
		
		Lline = 3f + speed*16f;
		
		leftline = rightline = Lline;
		if(Physics.Raycast(LeftEyePos,carnormal, out HitInfo,Lline,Layer))
		{
			leftline = HitInfo.distance;
		}
		if(Physics.Raycast(RightEyePos,carnormal, out HitInfo,Lline,Layer))
		{
			rightline = HitInfo.distance;
		}
		
		if(SelfCar.CurNo2Percent > 0.3f && !SelfCar.isAllNo2Start)
		{
			No2Start();
		}

		checkeWayPoint(0);

		float slanting = Mathf.Abs(leftline - rightline);
		if(slanting > 0.001f)
		{
			if(isDriftStart == false ||SelfCar.isRealDrifting)
			{
				// A gap of 1.5 gives 0.5 + 0.5 = 1.0. A gap of 3 or more clamps to 1.5.
				mTurnPercent = Mathf.Clamp(slanting/3f+0.5f,0f,1.5f);
				if(leftline>rightline)
				{
					ChangeState(AIState.MoveLeft);
				}
				else
				{
					ChangeState(AIState.MoveRight);
				}
				checkeSpeedtoResetCar();
				return;
			}
		}
		
		checkeTurnCar();

		
		
		checkeSpeedtoResetCar();
	}

	/// <summary>
	/// Runs only when the current waypoint id changes, and each change re-rolls the side offset.
	/// Nitro waypoints raise the gauge to ailevel*0.25 when it is below that (level 3 gives 0.75)
	/// and then start nitro. Drift flags are set only when the car CanDrift.
	/// </summary>
	private void checkeWayPoint(float ailevel)
	{
		temp = SelfCar.GetCurWayPoint();
		if(temp.id != Last.id)
		{

			Last = temp;
			moveSideKey = Random.Range(-0.32f,0.32f);
			switch (Last.WPtype) 
			{
			case DataStyle.WayPointStyle.StartNo2:
				if(SelfCar.CurNo2Percent < ailevel*0.25f)
				{
					SelfCar.FillNo2(ailevel*0.25f);
				}
				No2Start();
				break;
			case DataStyle.WayPointStyle.StartFinish:
				break;
			case DataStyle.WayPointStyle.StartDrift:

				if(SelfCar.CanDrift)
				{
					isDriftStart = true;
				}
				break;
			case DataStyle.WayPointStyle.DriftLeft:
				if(SelfCar.CanDrift)
				{
					isLeftDriftStart = true;
				}
				break;
			case DataStyle.WayPointStyle.DriftRight:

				if(SelfCar.CanDrift)
				{
					isRightDriftStart = true;
				}
				break;
			case DataStyle.WayPointStyle.EndDrift:
				// The PlayerAI check reads isDriftStart before the next line clears it, so these
				// two lines must stay in this order.
				if(SelfCar.WhoControll == DataStyle.CarControllType.PlayerAI && isDriftStart == true)
					No2End();
				isDriftStart = false;
				DriftOver();
				break;
			case DataStyle.WayPointStyle.Normal:
				break;
			case DataStyle.WayPointStyle.EndDriftStartNo2:
				isDriftStart = false;
				DriftOver();
				if(SelfCar.CurNo2Percent < ailevel*0.25f)
				{
					SelfCar.FillNo2(ailevel*0.25f);
				}
				No2Start();
				break;
			default:
				break;
			}
		}
	}
	
	/// <summary>
	/// Target choice, in priority order: after the race ends, drive straight. During a real drift,
	/// aim at DriftPos. With a one-sided drift flag, steer hard to that side and stop. With a
	/// two-sided flag, or when the next waypoint is a drift or force type, aim at the waypoint
	/// centre. Otherwise aim at the centre shifted sideways by moveSideKey times the side width.
	/// </summary>
	private void checkeTurnCar()
	{
		if(SelfCar.isRaceOver)
		{
			ChangeState(AIState.MoveFront);
			return;
		}
		Next = SelfCar.GetNextWayPoint();
		//计算下一目标
		if(SelfCar.isRealDrifting)
		{
			normal = Next.DriftPos - SelfTF.position;
		}
		else if(isDriftStart == true)
		{
			if(isLeftDriftStart==true && isRightDriftStart == false)
			{
				mTurnPercent = 1f;
				ChangeState(AIState.MoveLeft);
				return;
			}
			else if(isRightDriftStart == true && isLeftDriftStart == false)
			{
				mTurnPercent = 1f;
				ChangeState(AIState.MoveRight);
				return;
			}
			normal = Next.position - SelfTF.position;
		}
		else if(Next.WPtype == DataStyle.WayPointStyle.StartDrift || Next.WPtype == DataStyle.WayPointStyle.DriftRight
			||Next.WPtype == DataStyle.WayPointStyle.DriftLeft||Next.WPtype == DataStyle.WayPointStyle.Force)
		{
			normal = Next.position - SelfTF.position;
		}
		else if(moveSideKey>0)
		{
			normal = Next.position + Next.right*Next.RightLength*moveSideKey- SelfTF.position;
		}
		else
		{
			normal = Next.position + Next.right*Next.LeftLength*moveSideKey- SelfTF.position;
		}
		// Vector3.Angle is unsigned (0–180), so strength can reach about 6.3. The side comes from
		// the sign of the cross product against the car's up. Example: a target 30° to the right
		// gives 1.05, and forward×right points up, so the state becomes MoveRight.
		angle = Vector3.Angle(carnormal,normal);
		fnormal = Vector3.Cross(carnormal, normal);
		mTurnPercent = angle*0.035f;
		
		if(Vector3.Dot(fnormal,SelfTF.up)>0)

		{
			ChangeState(AIState.MoveRight);
		}
		else
		{
			ChangeState(AIState.MoveLeft);
		}
	}
	
	/// <summary>
	/// Each call adds fixedDeltaTime because the routines run from FixedUpdate. While the car is
	/// stalled it re-rolls a wider ±0.66 side offset on every step, and after 3 s of stall it
	/// resets the car.
	/// </summary>
	private void checkeSpeedtoResetCar()
	{
		//需要复位
		if(speed < 0.12f && CanControll)
		{
			moveSideKey = Random.Range(-0.66f,0.66f);
			resetTime += Time.fixedDeltaTime;
			if(resetTime > 3f)
			{
				SelfCar.ResetCar();
				resetTime = 0f;
			}
		}
		else
		{
			if(resetTime > 0)
			{
				resetTime-=Time.fixedDeltaTime;
			}
		}
	}
	#endregion

	/// <summary>
	/// Clears both drift flags and ends the drift, then 1.7 s later tops nitro up to AILevel*0.25
	/// and starts it.
	/// </summary>
	public override void NotifyDriftOver()
	{
		isDriftStart = false;
		DriftOver();
		StartCoroutine(driftOverStartNo2());
	}
	
	IEnumerator driftOverStartNo2()
	{
		yield return new WaitForSeconds(1.7f);
		if(SelfCar.CurNo2Percent < AILevel*0.25f)
		{
			SelfCar.FillNo2(AILevel*0.25f);
		}
		No2Start();
	}

	public override void NotifyGameStart()
	{
		base.NotifyGameStart();
	}

	public override void NotifyGameEnd()
	{
		base.NotifyGameEnd();
	}

	/// <summary>
	/// Each call moves the applied value 25% of the way toward the request. From 0 toward 1 it
	/// gives 0.25, then 0.4375, so steering changes gradually.
	/// </summary>
	public override void TurnCar(float percent)
	{
		LastTurnPercent = Mathf.Lerp(LastTurnPercent, percent, 0.25f);
		base.TurnCar(LastTurnPercent);
	}

	//BOSS占卡
	public override void NotifyBossBeLocked ()
	{
		CoroutineReleaseProp();
	}

	/// <summary>
	/// Smoothed steering value carried between steps; it starts at 0.
	/// </summary>
	private float LastTurnPercent;

	/// <summary>
	/// Draws both eye rays with the last computed direction and length.
	/// </summary>
	void OnDrawGizmos()
	{
		Gizmos.color = Color.yellow;
		if(SelfTF != null)
		{
			Gizmos.DrawLine(LeftEyePos, LeftEyePos+CarNormal*Lline);
			Gizmos.DrawLine(RightEyePos, RightEyePos+CarNormal*Lline);
		}
	}

}
