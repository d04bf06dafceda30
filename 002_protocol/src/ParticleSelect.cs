/*
 * Keeps one scene instance that loads particle prefabs from "OtherParticles/" by name, caches them
 * and spawns copies. The PlayPraticle overloads attach or place a copy, start all its particle
 * systems including child systems, and destroy it 1.5 seconds later. RecycleParticle instead parks
 * an object back under this manager after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/** 粒子管理器
 * 
 * 
 */ 
public class ParticleSelect : MonoBehaviour {

    static ParticleSelect sInstance;
    public Dictionary<string, GameObject> ParticleDic;
    GameObject ParticleTemp;

    /// <summary>
    /// Until Start runs, the first access looks up a scene object named "ParticleSelect" and takes
    /// its component. If no such object exists, this throws.
    /// </summary>
    public static ParticleSelect instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = GameObject.Find("ParticleSelect").GetComponent<ParticleSelect>();
            }
            return sInstance;
        }
    }

    void Start()
    {
        sInstance = this;
    }


    public GameObject GetParticle(string name)
    {
        if (ParticleDic == null)
        {

            ParticleDic = new Dictionary<string, GameObject>();
        }
        if (ParticleDic.ContainsKey(name))
        {
            ParticleTemp = ParticleDic[name];
        }
        else
        {
            // The load result is cached even when null, so a missing name is not loaded again on
            // later calls.
            ParticleTemp = Helper.LoadObject("OtherParticles/" + name, false);
            ParticleDic.Add(name, ParticleTemp);
        }

        if (ParticleTemp == null)
        {
           Debuger.LogWarning("GetParticle:粒子不存在！");
            // Returns an empty GameObject instead of null, so callers always get an object they
            // can position and destroy.
            return new GameObject();
        }
        else
            return Instantiate(ParticleTemp) as GameObject;
    }
    /// <summary>
    ///  播放粒子
    /// </summary>
    /// <param name="tf"></param>
    /// <param name="name"></param>
    public void PlayPraticle(Transform tf, string name)
    {
        GameObject o = GetParticle(name);
        if(o==null){
            return;
        }
        if(tf==null){
            Debuger.Log("PlayPraticle.tf==null!");
        }
        // A null tf still reaches this line. The effect then stays at the scene root at local
        // position zero.
        o.transform.parent = tf;
        o.transform.localPosition = Vector3.zero;
        ParticleSystem[] ss = o.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem s in ss)
        {
            // Passing true also starts the nested particle systems.
            s.Play(true);
        }
        Destroy(o, 1.5f);
    }
    public void PlayPraticle(Vector3 Pos, string name)
    {
        GameObject o = GetParticle(name);

        o.transform.position = Pos;
        ParticleSystem[] ss = o.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem s in ss)
        {
            s.Play(true);
        }
        Destroy(o, 1.5f);
    }
    /// <summary>
    /// A coroutine, so it must be run through StartCoroutine. After the delay it moves the object
    /// under this manager at its origin.
    /// </summary>
    public IEnumerator RecycleParticle(GameObject obj, float delay = 0)
    {
        yield return new WaitForSeconds(delay);
        obj.transform.parent = transform;
        obj.transform.localPosition = Vector3.zero;
        
    }


}
