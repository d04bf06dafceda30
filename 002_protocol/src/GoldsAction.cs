/*
 * Animates one collectable coin from spawn to pickup in a single coroutine started by Init. The
 * coin arcs from the start position to the landing spot over FallDownTime, then sits with its
 * collider enabled for StayTime. The wait ends early when OnClick or OnHover clears isStay.
 * Afterwards it drifts to the collect position, hides its mesh, plays the gold sound and destroys
 * itself one second later so the sound can finish.
 */
using UnityEngine;
using System.Collections;

public class GoldsAction : MonoBehaviour {

    public float FallDownTime = 1;
    public float StayTime = 1;
    public float CollectTime = 1;

    private Vector3 StartPos;
    private Vector3 FallDownPos;
    private Vector3 CollectPos;

    public float PopHeight = 4;
    public MeshRenderer mMesh;
    public Transform SelfTF;
    public AudioSource Audio;
    public Collider mCollider;
    private bool isStay = true;

    /// <summary>
    /// After Init this includes the random extra stay time, since Init adds it to StayTime.
    /// </summary>
    public float HoverTime
    {
        get
        {
            return FallDownTime + StayTime;
        }
    }

    public void Init(Vector3 startpos, Vector3 fallDownPos, Vector3 collectPos, int type = 0)
    {
        StartPos = startpos;
        FallDownPos = fallDownPos;
        CollectPos = collectPos;
        SelfTF = transform;
        SelfTF.position = startpos;
        // Enlarges the coin by 20% per type step. For example, type 2 gives a scale of 1.4, and
        // the landing height below rises by 0.1 + 0.04 = 0.14.
        SelfTF.localScale = Vector3.one + Vector3.one * 0.2f * type;
        FallDownPos.y += 0.1f + 0.02f * type;
        // Random.Range(0, StayTime) uses the float overload, so the stay time ends up between one
        // and two times its original value. The field itself is changed, so calling Init again
        // compounds the increase.
        StayTime += Random.Range(0, StayTime);
        StartCoroutine(Pop());
    }

    IEnumerator Pop()
    {
        float time1 = FallDownTime;
        float time2 = StayTime;
        float time3 = CollectTime;
        var normal = FallDownPos - StartPos;
        // With speed set to 1/time1, moving normal * speed * deltaTime each frame covers the full
        // start-to-landing offset over FallDownTime.
        var speed = 1f / time1;
        var aSpeed = Mathf.Sqrt(PopHeight / time1 / time1 / 2);
        var cSpeed = aSpeed * time1 / 2;
        while (time1 > 0)
        {
            SelfTF.Translate(Vector3.up * cSpeed);
            cSpeed -= aSpeed * Time.deltaTime;
            SelfTF.Translate(normal * speed * Time.deltaTime);
            time1 -= Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }
        // Snaps to the exact landing point, removing any drift left by frame-time stepping.
        SelfTF.position = FallDownPos;
        mCollider.enabled = true;
        // Ends either when the stay timer runs out or when isStay is cleared by a touch. Because
        // the check happens at the top of the loop, a touch ends the wait within one frame.
        while (isStay)
        {
            yield return new WaitForEndOfFrame();
            time2 -= Time.deltaTime;
            if (time2 < 0)
            {
                break;
            }
        }
        mCollider.enabled = false;
        while (time3 > 0)
        {
            // The interpolation factor deltaTime / time3 grows as time3 shrinks, so the coin
            // closes in faster on CollectPos near the end.
            SelfTF.position = Vector3.Lerp(SelfTF.position, CollectPos, Time.deltaTime / time3);
            time3 -= Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }
        mMesh.enabled = false;
        Audio.clip = MusicManager.GetSound(DataStyle.SoundType.Sound_getgold);
        Audio.Play();
        // Waits one second before destroying, so the Audio source on this object can play the
        // sound first.
        Destroy(gameObject, 1f);
    }

    public void OnClick()
    {
        Debuger.Log("GoldTouch");
        if (isStay)
        {
            isStay = false;
        }
    }
    public void OnHover()
    {
        if (isStay)
        {
            isStay = false;
        }
    }
}
