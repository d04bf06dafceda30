/*
 * Plays the flying prop effect of a PVP attack by reusing one scene object per prop type. Attack
 * moves the chosen object to the attacker, points it at the target and shows it. DelayReset then
 * plays a launch sound, waits 3.5 seconds, plays an impact sound and hides the object again.
 * Objects are never instantiated, so each call repositions the same object for its type.
 */
using UnityEngine;
using System.Collections;
using Props;

public class PVPProps : MonoBehaviour
{
    public PVPMain mPVPMain;
    public GameObject Banana;
    public GameObject Bomb;
    public GameObject ICBM;
    public GameObject Lighting;
    public GameObject Missile;

    public void Attack(Props.PropsType type,Transform from,Transform to)
    {
        // Banana is the fallback, so Banana and any type without its own case use the Banana
        // object.
        GameObject actionPrefab = Banana;
        switch(type)
        {
            case PropsType.Banana:
              
                break;
            case PropsType.Bomb:
                actionPrefab = Bomb;
                break;
            case PropsType.ICBM:
                actionPrefab = ICBM;
                break;
            case PropsType.Lightning:
                actionPrefab = Lighting;
                break;
            case PropsType.Missile:
                actionPrefab = Missile;
                break;
        }

        actionPrefab.transform.position = from.position;
        actionPrefab.transform.LookAt(to);

        actionPrefab.SetActive(true);

        StartCoroutine(DelayReset(actionPrefab,type));
    }

    IEnumerator DelayReset(GameObject go,Props.PropsType type)
    {
        // Lightning has no launch sound, while ICBM and Missile share the missile launch sound.
        switch(type)
        {
            case PropsType.Banana:
                mPVPMain.PlayAudio(DataStyle.SoundType.Sound_bomb_discharge);
                break;
            case PropsType.Lightning:
                break;
            case PropsType.Bomb:
                mPVPMain.PlayAudio(DataStyle.SoundType.Sound_bomb_discharge);
                break;
            case PropsType.ICBM:
            case PropsType.Missile:
                mPVPMain.PlayAudio(DataStyle.SoundType.Sound_missile_discharge);
                break;
        }
        // Each of the five types gets an impact sound after the wait, before its object is hidden.
        yield return new WaitForSeconds(3.5f);

        switch(type)
        {
            case PropsType.Banana:
                mPVPMain.PlayAudio(DataStyle.SoundType.Sound_banana_rotate);
                break;
            case PropsType.Bomb:
                mPVPMain.PlayAudio(DataStyle.SoundType.Sound_bomb_explode);
                break;
            case PropsType.ICBM:
                mPVPMain.PlayAudio(DataStyle.SoundType.Sound_missile_explode);
                break;
            case PropsType.Lightning:
                mPVPMain.PlayAudio(DataStyle.SoundType.Sound_lightning_rotate);
                break;
            case PropsType.Missile:
                mPVPMain.PlayAudio(DataStyle.SoundType.Sound_missile_explode);
                break;
        }
        go.SetActive(false);
    }
}
