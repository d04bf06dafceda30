/*
 * Keeps this object's rotation equal to the main camera's, copying it from LateUpdate about once
 * every 0.05 s and again whenever the object is re-enabled.
 */
using UnityEngine;

public class UIAutoEqualeCamera : MonoBehaviour
{
    public Transform EqualsTarget;

    private Transform SelfTF;

    private float timeDelta;

    void OnEnable()
    {
        // SelfTF stays null until Start runs, so on the very first enable nothing is copied here.
        if (this.EqualsTarget != null && this.SelfTF != null)
        { 
            SelfTF.rotation = this.EqualsTarget.rotation; 
        }
    }

    // Use this for initialization
    void Start()
    {
        // A random starting phase spreads the updates of many instances over different frames.
        this.timeDelta              = Random.value * 0.05f;
        this.SelfTF                 = this.transform;
        // Replaces any target set in the inspector.
        this.EqualsTarget           = Camera.main.transform;
    }

    void LateUpdate()
    {
        timeDelta                   += Time.deltaTime;

        if (this.timeDelta          < 0.05f)
        {
            return;
        }
        this.timeDelta              = 0f;

        this.SelfTF.rotation        = this.EqualsTarget.rotation;
    }
}
