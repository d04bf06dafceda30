/*
 * Drives the driver's facial expression and head look-at. Start finds the face material on the
 * skinned renderers and makes the main camera the look target. ChangeScence starts a coroutine
 * that, every 0.02 s, cycles CurExpression through idle poses and blinks. The On... event methods
 * set isEvent, EventTime and an expression that the coroutine holds until EventTime runs down.
 * LateUpdate writes CurExpression to the face material's texture offset only when it changes, and
 * eases the look-at point toward the camera.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DataStyle;

public class DriverExpressionSystem : MonoBehaviour 
{
	public ExpressionType CurExpression;
	
    public Vector3 LookOffset = Vector3.zero;
	public Material FaceMaterial;
	
	public DriverAnimationController DriverAnimation;
	
	/// <summary>
	/// Starts as Shock, so any other starting CurExpression is written to the material on the first
	/// LateUpdate.
	/// </summary>
	private ExpressionType LastExpression = ExpressionType.Shock;
	private Transform mLookAtTF;
    public Transform LookAtTF 
    { 
        get 
        {
            // Runs Start lazily when the target is unset, so callers that arrive before Start
            // still get the camera; the isinit flag keeps Start from running twice.
            if (mLookAtTF == null)
            {
                Debuger.Log("LookAtTF==null");
                Start();
            }
            return mLookAtTF;
        } 
        set 
        {
            mLookAtTF = value;
        } 
    }
    /// <summary>
    /// Used as a lerp speed factor in LateUpdate, not as a duration.
    /// </summary>
    private float looktime = 2;
    private Vector3 LookPositon = Vector3.zero;
	public bool isLookAt = false;
	public GameObject SelfGO;
	private bool isHaveFace = false;
    private DriverScenceState mCurState;
    public DriverScenceState CurState
    {
        get { return mCurState; }
    }
	bool isinit = false;
	void Start () 
	{
        if (isinit) return;
        isinit = true;
		LookAtTF = Camera.main.transform;
		LookPositon = LookAtTF.position;
		SelfGO = gameObject;
		SkinnedMeshRenderer[] skinnedRenderers = GetComponentsInChildren<SkinnedMeshRenderer>(true);
		SkinnedMeshRenderer faceRenderer;
		// With two renderers the second one is the face; with one renderer its second material is
		// the face. Any other layout leaves isHaveFace false, so LateUpdate skips expressions and
		// the state coroutines exit at once.
		if(skinnedRenderers.Length == 2)
		{
			faceRenderer = skinnedRenderers[1];
			if(faceRenderer!=null && faceRenderer.materials.Length==1) 
			{
				FaceMaterial = faceRenderer.materials[0];
				if(FaceMaterial!=null)isHaveFace=true;
			}
		}
		else if(skinnedRenderers.Length == 1)
		{
			faceRenderer = skinnedRenderers[0];
			if(faceRenderer!=null && faceRenderer.materials.Length==2) 
			{
				FaceMaterial = faceRenderer.materials[1];
				if(FaceMaterial!=null)isHaveFace=true;
			}
		}
	}
	public void StopLookAt()
	{
		// StartCoroutine is not allowed on an inactive object, so the call is skipped.
		if(SelfGO.activeInHierarchy)
        StartCoroutine(stopLookAt());
	}
	
	IEnumerator stopLookAt()
	{
		// Look-at ends 2 s later, even if StartLookAt was called during the wait.
		yield return new WaitForSeconds(2f);
		isLookAt = false;
        DriverAnimation.OverLookAt();

	}
	
	public void StartLookAt(float time=2)
	{
		LookPositon = LookAtTF.position;
		isLookAt = true;
		looktime = time;

		DriverAnimation.SetLookAt(LookPositon);
        Debuger.Log("StartLookAt");
	}
	
	void LateUpdate()
    {
		if(isLookAt)
		{
			// With looktime 2 at about 60 fps (deltaTime 0.0167), the point closes about 3.3% of
			// the gap each frame.
			LookPositon=Vector3.Lerp(LookPositon,
			LookAtTF.position,
			looktime*Time.deltaTime);
			DriverAnimation.SetLookAt(LookPositon);
		}
		
		if(!isHaveFace) return;
		if(CurExpression!=LastExpression)
		{
			// Indexed by the enum's integer value, so every expression must have an entry at that
			// index.
			FaceMaterial.mainTextureOffset = GameDefine.ExpreessionList[(int)CurExpression];
			LastExpression = CurExpression;
		}
	}
	
	
	
	float NormalTime = 0;
	bool isEvent=false;
	float EventTime = 0;
	/// <summary>
	/// Platform cycle: Normal for 3–5 s, then a 20% chance of Satisfied for 2 s, otherwise CloseEye
	/// for 0.15 s as a blink, then back to Normal. The timers drop by a fixed 0.02 per wake-up, and
	/// NormalTime starts at 0, so the first tick already changes the expression.
	/// </summary>
	IEnumerator ScencePlatformStateUpdate()
	{
		yield return new WaitForSeconds(1);
		while(isHaveFace)
		{
			yield return new WaitForSeconds(0.02f);
			// While an event runs, the expression is frozen; when EventTime reaches 0 it returns
			// to Normal with a fresh timer. Events given 999 effectively last until another call
			// changes the state.
			if(isEvent)
			{
				EventTime -= 0.02f;
				if(EventTime<=0)
				{
					isEvent=false;
					CurExpression=ExpressionType.Normal;
					NormalTime = UnityEngine.Random.Range(3f,5f);
				}
				continue;
			}
			
			NormalTime-=0.02f;
			if(NormalTime<=0)
			{
				switch(CurExpression)
				{
				case ExpressionType.CloseEye:
					CurExpression = ExpressionType.Normal;
					NormalTime = UnityEngine.Random.Range(3f,5f);
					break;
				case ExpressionType.Normal:
					float Ram = UnityEngine.Random.Range(0f,1f);
					if(Ram<0.2f)
					{
						CurExpression = ExpressionType.Satisfied;
						NormalTime = 2;
					}
					else
					{
						CurExpression = ExpressionType.CloseEye;
						NormalTime = 0.15f;
					}
					break;
				case ExpressionType.Satisfied:
					CurExpression = ExpressionType.Normal;
					NormalTime = UnityEngine.Random.Range(3f,5f);
					break;
				default:
					CurExpression = ExpressionType.Normal;
					NormalTime = UnityEngine.Random.Range(2f,3f);
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Racing cycle: Earnest for 3–5 s alternating with a 0.15 s CloseEye blink; any other
	/// expression returns to Earnest once its timer expires.
	/// </summary>
	IEnumerator ScenceRacingStateUpdate()
	{
		yield return new WaitForSeconds(2);
		while(isHaveFace)
		{
			yield return new WaitForSeconds(0.02f);
			if(isEvent)
			{
				EventTime -= 0.02f;
				if(EventTime<=0)
				{
					isEvent=false;
					CurExpression=ExpressionType.Earnest;
					NormalTime = UnityEngine.Random.Range(4f,5f);
				}
				continue;
			}
			NormalTime-=0.02f;
			if(NormalTime<=0)
			{
				switch(CurExpression)
				{
				case ExpressionType.Earnest:
					CurExpression = ExpressionType.CloseEye;
					NormalTime = 0.15f;
					break;
				case ExpressionType.CloseEye:
					CurExpression = ExpressionType.Earnest;
					NormalTime = UnityEngine.Random.Range(3f,5f);
					break;
					
				default:
					CurExpression = ExpressionType.Earnest;
					NormalTime = UnityEngine.Random.Range(3f,5f);
					break;
				}
			}
		}
	}
	
	
	public void ChangeScence(DriverScenceState state)
	{
		mCurState = state;
		switch(mCurState)
		{
		case DriverScenceState.OnPlatform:
			
			CurExpression = ExpressionType.Normal;
			StartCoroutine(ScencePlatformStateUpdate());
			// Sets isLookAt directly without calling StartLookAt, so easing starts from the last
			// LookPositon.
			isLookAt = true;
			break;
		case DriverScenceState.OnRacingMap:
			
			CurExpression = ExpressionType.Earnest;
			StartCoroutine(ScenceRacingStateUpdate());
			isLookAt = false;
			break;
		}
	}
	
	public void OnWillStartRace()
	{
        isEvent = true;
        CurExpression = ExpressionType.Laugh;
        // The start animation plays while Laugh is held for 0.83 s.
        DriverAnimation.Play(DriverAnimationState.start,0);
        EventTime = 0.83f;
	}
	
	public void OnChangeCar()
	{
		isEvent = true;
		CurExpression = ExpressionType.Happy;
		DriverAnimation.Play(DriverAnimationState.start,0);
		EventTime = 0.83f;
	
	}
	
	public void OnLevelUp()
	{
		isEvent = true;
		CurExpression = ExpressionType.Happy;
		DriverAnimation.Play(DriverAnimationState.start,0);
		EventTime = 0.83f;
	}
	
	public void OnHurtOther(float time = 0.5f)
	{
		isEvent = true;
		EventTime = time;
        // The integer Range excludes its maximum, so it returns -1 or 0, giving Laugh and
        // Satisfied roughly equal odds.
        if (UnityEngine.Random.Range(-1, 1) < 0)
        {
		    CurExpression = ExpressionType.Laugh;
        }
        else
        {
            CurExpression = ExpressionType.Satisfied;
        }
	}
	
	public void OnGetHurt(float time = 999)
	{
		isEvent = true;
		EventTime = time;
		CurExpression = ExpressionType.Lose;
	}
	
	public void OnEscHurt()
	{
		isEvent = true;
		// With EventTime 0 the next tick ends the event and resets the expression and timer
		// through the running coroutine.
		EventTime = 0;
		CurExpression = ExpressionType.Earnest;
	}
	
	public void OnWinTheRace()
	{
		isEvent = true;
		EventTime = 999;
		CurExpression = ExpressionType.Laugh;
	}
	
	public void OnLoseTheRace()
	{
		isEvent = true;
		EventTime = 999;
		CurExpression = ExpressionType.Lose;
	}
	
	public void OnReleaseNo2()
	{
		isEvent = true;
		EventTime = 999;
		CurExpression = ExpressionType.Shock;
	}
	
	public void OnOverNo2()
	{
		// Ends the event at once without the coroutine's reset; Laugh and Lose are kept, anything
		// else becomes Earnest, and NormalTime keeps its current value.
		isEvent = false;
		EventTime = 0;
		
		if(CurExpression == ExpressionType.Laugh || CurExpression == ExpressionType.Lose)
        {
			return ;
		}
		CurExpression = ExpressionType.Earnest;
	}
	
	public void OnOvertakeCar()
	{
		isEvent = true;
		EventTime = 2;
		CurExpression = ExpressionType.Laugh;
	}
	
	public void OnDriftOnvertakeCar()
	{
		isEvent = true;
		EventTime = 2;
		CurExpression = ExpressionType.Laugh;
	}
	
	public void OnRaceStart()
	{
		isEvent = true;
		EventTime = 1;
		CurExpression = ExpressionType.Satisfied;
	}
	
}
