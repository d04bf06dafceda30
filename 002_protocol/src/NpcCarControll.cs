/*
 * Runs roadside NPC cars that fly off when hit. Start registers each NPC in RaceMain's shared
 * dictionary under a count-based name and moves it to the collider layer. OnHit starts a
 * ten-second flight with a random animation. While flying the collider is off, and afterwards the
 * car returns to its pre-hit local pose.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NpcCarControll : MonoBehaviour
{
    public enum AnimaType
    {
        FlyOut_X,
        FlyOut_XY,
        FlyOut_XYZ,
        FlyOut_Y,
        FlyOut_YZ,
        FlyOut_Z,
        FlyOut_ZX,
    }
    //最初始的位置
    Vector3 StartPosition;
    Quaternion StartRotation;
    public Animation Anima;
    public Transform SelfTF;
    public Collider CarCollider;

    private bool isFly = false;
    void Start()
    {
        SelfTF = transform;
        StartPosition = SelfTF.localPosition;
        StartRotation = SelfTF.localRotation;
        Anima = animation;
        CarCollider = collider;
        if (RaceMain.instance.NpcDic == null)
            RaceMain.instance.NpcDic = new Dictionary<string, NpcCarControll>();
        int count = RaceMain.instance.NpcDic.Count;
        // Names are built from the dictionary's current count, so the first NPC is Npc_0, the next
        // Npc_1, and so on.
        name = "Npc_" + count;
        RaceMain.instance.NpcDic.Add(name, this);
       
        Helper.ChangeLayer(SelfTF, LayerMask.NameToLayer("CarCollider"));
    }
    public void OnHit(Transform car, float speed)
    {
        // Hits during a flight are ignored until HitFly finishes.
        if (isFly)
            return;
        isFly = true;
        // The push direction runs from the hitting car to a point above the NPC, raised along its
        // up axis by its x scale, then scaled by the hit speed.
        Vector3 FinalS = SelfTF.position + SelfTF.up * SelfTF.localScale.x;
        Vector3 nor = (FinalS - car.position);
        StartCoroutine(HitFly( nor.normalized * speed, speed));
    }
    public IEnumerator HitFly(Vector3 nor, float speed)
    {
        // The pose is captured again at the moment of the hit, so the NPC is restored to where it
        // stood when hit.
        StartPosition = SelfTF.localPosition;
        StartRotation = SelfTF.localRotation;
        CarCollider.enabled = false;
        float time = 10;
        // Random.Range with int bounds excludes 7, so any of the seven animation names can be
        // picked.
        string aniname = ((AnimaType)Random.Range(0, 7)).ToString();
        Anima[aniname].speed = speed * 5f;
        Anima.Play(aniname);
        while (time>0)
        {
            yield return new WaitForEndOfFrame();
            // Travels nor × 100 world units per second for ten seconds, while the animation plays
            // at five times the hit speed.
            SelfTF.Translate(nor*100*Time.deltaTime,Space.World);
            time -= Time.deltaTime;
        }
        Anima.Stop();
        CarCollider.enabled = true;
        isFly = false;
        SelfTF.localPosition = StartPosition;
        SelfTF.localRotation = StartRotation;
    }
}
