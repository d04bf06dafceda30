/*
 * Animates a UILabel, plus a UISlider when one is assigned, counting linearly from the shown value
 * to a new one over ROLL_TIME seconds. RollToNum sets the target, enables the component and
 * replays the Sign animation. Update then advances the number each frame and disables the
 * component once the time is up, leaving startNum at the reached value for the next roll.
 */
using UnityEngine;
using System.Text;

public class UIRollerNumber : MonoBehaviour 
{
    bool isNotFirst = false;

    int endNum = -1;
    int startNum;
    bool RollFlag = false;
    float ROLL_TIME = 1f;

    float curtime=0f;
    int cur_num=0;
    int delta_num;

    int max_num;
    public UILabel label;
    public UISlider slider;
    public Animation Sign;
    bool slider_flag;
    void Start()
    {
        slider_flag = slider != null;
    }
    void Update()
    {
        if (RollFlag)
        {
            curtime += Time.deltaTime;
            if (curtime < ROLL_TIME)
            {
                // For example, rolling from 100 to 200 with 0.25 s elapsed gives 0.25 / 1 * 100 =
                // 25, shown as 125.
                cur_num = (int)(curtime / ROLL_TIME * delta_num) + startNum;
                SetLabel(cur_num);
                if (slider_flag)
                {
                    SetSlider(cur_num, max_num);
                }
            }
            else
            {
                startNum = endNum;
                SetLabel(endNum);
                if (slider_flag)
                {
                    SetSlider(endNum, max_num);
                }
                this.enabled = false;
                RollFlag = false;
            }
        }
    }
    public void RollToNum(int num,int m_num)
    {
        // Repeating the same target and maximum is ignored.
        if (endNum == num && max_num == m_num)
        {
            return;
        }
        endNum = num;
        if (RollFlag)
        {
            // Retargeting mid-roll starts the new roll from the value on screen.
            startNum = cur_num;
        }
        max_num = m_num;
        if(startNum == endNum)
        {
            // The first time the target equals the start value it still rolls and plays Sign;
            // after that, an equal value is written at once.
            if (isNotFirst)
            {
                SetLabel(endNum);
                if (slider_flag)
                {
                    SetSlider(endNum, max_num);
                }
                return;
            }
            isNotFirst = true;
        }
        curtime = 0f;
        delta_num = endNum - startNum;
        RollFlag = true;
        this.enabled = true;
        if (Sign.isPlaying)
        {
            Sign.Stop();
        }
        Sign.Play();
    }
    void SetLabel(int num)
    {   if(max_num>0)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(num);
            builder.Append('/');
            builder.Append(max_num);
            label.text = builder.ToString();
        }else
        {
           label.text = num.ToString();
        }
    }
    /// <summary>
    /// 加千分位数字
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    public static string NumBlank(int num)
    {
        string blankstr = string.Empty;
        for (int i = 0; i < num.ToString().Length; i++)
        {
            // For example, 1234567 gets a space before the digits at i = 1 and i = 4, giving "1
            // 234 567".
            if ((num.ToString().Length - i) % 3 == 0 && num.ToString().Length - i != 0 && i != 0)
            {
                blankstr = blankstr + " " + num.ToString()[i];
            }
            else
            {
                blankstr += num.ToString()[i];
            }
        }
        return blankstr;
    }
    void SetSlider(int num,int max)
    {
        if (max<=0)
        {
            // With no positive maximum the bar shows num / (num + 1); for example, 4 gives 0.8.
            max=num+1;
        }
        slider.value = (float)num / (float)max;
    }
}
