/*
 * Turns game-level driver animation states into parameter changes on the driver model's Animator.
 * SetAnimator must run before Play, SetLookAt or OverLookAt: it reads the driver's sex from config
 * and caches the Animator, and until then Danimator is null. Play maps each state to a trigger, a
 * bool or a smoothed "Turn" float, then records the state in CurState. The look-at pair switches
 * the Animator's look-at weight between full and zero and sets its target position.
 */
using UnityEngine;
using DataStyle;

public class DriverAnimationController : MonoBehaviour 
{
    /// <summary>
    /// Found by GetComponentInChildren, which also searches this object before its children.
    /// </summary>
    private Animator Danimator;
	
	
    /// <summary>
    /// Play compares this with 1 to choose the start and win triggers; any other value selects the
    /// "Girl" variants.
    /// </summary>
    private byte     Sex;
	
    /// <summary>
    /// Carried between calls so the turn states ease toward the requested value rather than jumping
    /// to it.
    /// </summary>
    private float    LastTurnPercent;
	
    /// <summary>
    /// Set at the end of every Play call that gets past the active check, even for states with no
    /// matching case.
    /// </summary>
    public DriverAnimationState CurState = DriverAnimationState.idle;
	
    public void SetAnimator(int DriverID)
    {
		// An ID of 0 is replaced by the default racing role before the config lookup; a missing ID
		// makes the dictionary indexer throw.
		if (DriverID == 0)
		{
			DriverID = GameDefine.Default_RacingRole;
		}
		
        Sex = DriverConfig.CharDescribeDict[DriverID].Sex;
		
        Danimator = GetComponentInChildren<Animator>();
    }
	
	
	
    public void Play(DriverAnimationState animation,float percent = 0)
    {
		// Returns before touching the Animator, so CurState keeps the previous state when the
		// object is inactive in the hierarchy.
		if (!gameObject.activeInHierarchy)
		{
			return;
		}
		
        switch (animation)
        {
            case DriverAnimationState.crash:
                // Reversing is cleared first so that bool does not stay set after the crash
                // trigger fires.
                if (Danimator.GetBool("isReversing"))
                {
                    Danimator.SetBool("isReversing", false);
                }
                Danimator.SetTrigger("isCrash");
                break;
            // Idle clears both the reversing and nitrous bools and fires no trigger.
            case DriverAnimationState.idle:
                if(Danimator.GetBool("isReversing"))
                {
                    Danimator.SetBool("isReversing", false);
                }
                if (Danimator.GetBool("isNo2"))
                {
                    Danimator.SetBool("isNo2", false);
                }
                break;
            case DriverAnimationState.lookback_left:
                Danimator.SetTrigger("isLookleft");
                break;
            case DriverAnimationState.lookback_right:
                Danimator.SetTrigger("isLookright");
                break;
            case DriverAnimationState.lose1:
                Danimator.SetTrigger("isLose1");
                break;
            case DriverAnimationState.lose2:
                Danimator.SetTrigger("isLose2");
                break;
            case DriverAnimationState.lose3:
                Danimator.SetTrigger("isLose3");
                break;
            case DriverAnimationState.lose4:
                Danimator.SetTrigger("isLose4");
                break;
            case DriverAnimationState.n2o:
                Danimator.SetBool("isNo2", true);
                break;
            case DriverAnimationState.n2oover:
                // The GetBool check only avoids writing false when the bool is already false; the
                // result is the same either way.
                if (Danimator.GetBool("isNo2"))
                {
                    Danimator.SetBool("isNo2", false);
                }
                break;
            case DriverAnimationState.reversing1:
                Danimator.SetBool("isReversing", true);
                break;
            case DriverAnimationState.reversing2:
                Danimator.SetBool("isReversing", false);
                break;
            case DriverAnimationState.start:
                if(Sex == 1)
                {
                    Danimator.SetTrigger("ToStart");
                }
                else
                {
                    Danimator.SetTrigger("ToStartGirl");
                }
                break;
            case DriverAnimationState.turn1:
                // Moves 10% of the remaining gap on each call: starting from 0 with percent 1 the
                // values are 0.1, 0.19, 0.271. turn2 uses 20% (0.2, 0.36, 0.488). Only these two
                // states read percent.
                LastTurnPercent =  Mathf.Lerp(LastTurnPercent,percent,0.1f);
                Danimator.SetFloat("Turn", LastTurnPercent);
                break;
            case DriverAnimationState.turn2:
                LastTurnPercent = Mathf.Lerp(LastTurnPercent,percent,0.2f);
                Danimator.SetFloat("Turn", LastTurnPercent);
                break;
            case DriverAnimationState.useitem:
                Danimator.SetTrigger("isUseitem");
                break;
            case DriverAnimationState.win:
                // Win clears both bools before firing the sex-specific win trigger.
                if (Danimator.GetBool("isReversing"))
                {
                    Danimator.SetBool("isReversing", false);
                }
                if (Danimator.GetBool("isNo2"))
                {
                    Danimator.SetBool("isNo2", false);
                }
                if(Sex == 1)
                {
                    Danimator.SetTrigger("isWin");
                }
                else
                {
                    Danimator.SetTrigger("isWinGirl");
                }
                break;
            case DriverAnimationState.despise_left:
                Danimator.SetTrigger("isDespiseLeft");
                break;
            case DriverAnimationState.despise_right:
                Danimator.SetTrigger("isDespiseRight");
                break;
            case DriverAnimationState.ready1:
                Danimator.SetTrigger("ToReady1");
                break;
            case DriverAnimationState.ready2:
                Danimator.SetTrigger("ToReady2");
                break;
            case DriverAnimationState.ready3:
                Danimator.SetTrigger("ToReady3");
                break;
			case DriverAnimationState.propshitOther:
				Danimator.SetTrigger("ToPropsHitOther");
				break;
        }
        CurState = animation;
    }
	
    public void SetLookAt(Vector3 pos)
    {
        // Weight 1 gives the look-at full influence; OverLookAt sets it back to 0 and leaves the
        // last target position in place.
        Danimator.SetLookAtWeight(1);
        Danimator.SetLookAtPosition(pos);
    }
	
    public void OverLookAt()
    {
        Danimator.SetLookAtWeight(0);
    }
}
