/*
 * Places a portrait-and-rank UI element along a horizontal bar according to race progress. Init
 * loads the portrait, shows the rank and resets the element to the bar's start. LateUpdate then
 * moves the element from RankValue about every 0.05 s and refreshes the rank label.
 */
using UnityEngine;

public class CarUIRankBase : MonoBehaviour
{
    /// <summary>
    /// Progress 0 maps to x = -250 and progress 1 to -250 + 500 = 250; for example 0.5 gives x = 0.
    /// </summary>
    static float StarPot = -250.0f;
    static float Length = 500.0f;

    public UILabel RankNum;
    public UITexture Photo;
    public UIWidget[] Other;
    public Transform SelfTF;

    public int Rank;
    protected float RankValue;
    protected float UpdateDeltaTime = 0.05f;




    public void Init(string photo,int rank=0)
    {
        PortraitManager.Instance.LoadPortrait(Photo, photo);

        if (RankNum != null)
        {
            RankNum.text = rank.ToString();
        }
        SelfTF = transform;
        SelfTF.localPosition = new Vector3(StarPot,0,0);
        Rank = rank;
        RankValue = 0;
		// A random starting accumulator spreads the first refresh of different elements over the
		// first 0.05 s.
		UpdateDeltaTime = Random.value * 0.05f;
    }

    public void SetRankValue(float value)
    {
        RankValue = value;
    }

    public void SetRankNum(int rank = -100)
    {
        Rank = rank;
    }

    void LateUpdate()
    {
        UpdateDeltaTime += Time.deltaTime;
        if (UpdateDeltaTime < 0.05f)
            return;
        UpdateDeltaTime = 0;
        float value= Mathf.Clamp(RankValue, 0, 1);
        if (SelfTF != null)
        {
            SelfTF.localPosition = new Vector3(StarPot + value * Length, 0, 0);
        }

        float num = Rank;
        // Ranks of zero or below, such as SetRankNum's default of -100, leave the label showing
        // its previous text.
        if (num > 0 && RankNum != null)
        {
            RankNum.text = num.ToString();
        }
    }
}
