/*
 * Counts frames on each LateUpdate. Once the summed frame time reaches one second, it zeroes both
 * the counter and the timer. The counter starts from Time.frameCount.
 */
using UnityEngine;


public class FpsLog : MonoBehaviour
{
    #region Variable
    int FpsCount = 0;
    float CurTime = 0;
    #endregion

    #region Function
    void Start()
    {
        UIDataInit();
    }

    private void UIDataInit()
    {
        CurTime = 0;
        FpsCount = Time.frameCount;
    }

    void LateUpdate()
    {
        DataUpdate(Time.deltaTime);
    }

    private void DataUpdate(float deltaTime)
    {
        CurTime += deltaTime;
        FpsCount++;
        // Time.deltaTime is scaled by Time.timeScale, so slow motion stretches this one-second
        // window.
        if (CurTime >= 1)
        {

            CurTime = 0;
            FpsCount = 0;
        }
    }

    #endregion

}
