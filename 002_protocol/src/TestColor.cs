/*
 * Shifts the hue of a texture at run time from an on-screen slider. Start converts the first mip
 * levels of mtextures, at most levels 0 to 5, into stored HSL arrays once. UpdateColors then polls
 * every 0.08 seconds. When the slider has moved more than one degree, it runs addHofColor, which
 * rebuilds each level from the stored HSL plus the slider hue and uploads the result. The stored
 * HSL is never modified, so hue shifts do not add up across runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class TestColor : MonoBehaviour
{
    public Texture2D textures;
    Texture2D mtextures;

    List<HSL[]> TexHLS ;

    int mipcount;
    public float hSliderValue;
    float CurSliderValue;

    System.Threading.Thread newThrd;


    void Start()
    {
        TexHLS = new List<HSL[]>();
        
        mipcount = Mathf.Min(5, mtextures.mipmapCount);
        for (int i = 0; i <= mipcount; i++)
        {
            Color[] colors = mtextures.GetPixels(i);
            List<HSL> list = new List<HSL>();
            foreach (Color color in colors)
            {
                list.Add(RGBtoHSL(color));
            }
            TexHLS.Add(list.ToArray());
        }

        Tcolors =new List<Color>();

        StartCoroutine(UpdateColors());
    }

    IEnumerator UpdateColors()
    {
        // The threshold is one degree: a last applied hue of 10 and a slider at 10.6 skip the
        // rebuild.
        if (Mathf.Abs(CurSliderValue - hSliderValue) > 1)
        {
            StopCoroutine("addHofColor");
            StartCoroutine(addHofColor());
        }

        yield return new WaitForSeconds(0.08f);

        // Each pass starts a fresh coroutine instead of looping, which gives one poll every 0.08
        // s.
        StartCoroutine(UpdateColors());

    }

    void OnGUI()
    {
        hSliderValue = GUI.HorizontalSlider(new Rect(Screen.width - 210, 50, 200, 30), hSliderValue, 0, 360.0f);
    }

    IEnumerator addHofColor()
    {
        // The hue is recorded first so that the next poll compares against the hue now being
        // applied.
        CurSliderValue = hSliderValue;

        for (k = 0; k <= mipcount; k++)
        {
            Tcolors.Clear();
            int count = TexHLS[k].Length;
            for (j = 0; j < count; j++)
            {
                // HSL is a struct, so hls is a copy and the stored original stays untouched.
                HSL hls = TexHLS[k][j];
                // H 300 with the slider at 100 gives 400, which the check below wraps to 40.
                hls.H += hSliderValue;

                // A hue past 360 is wrapped back into range.
                if (hls.H > 360)
                {
                    hls.H -= 360;
                }

                Tcolors.Add(HSLtoRGB(hls));
            }

            mtextures.SetPixels(Tcolors.ToArray(), k);
        }


        // Apply(false) keeps the per-level pixels just written instead of regenerating the mips
        // from level 0.
        mtextures.Apply(false);
		// All the work runs within one frame, and the coroutine ends here.
		yield break;
    }

    List<Color> Tcolors;

    int k;
    int j;

    Color HSLtoRGB(HSL h)
    {
        Color c;
        c = new Color();

        // Near-zero saturation gives a grey with every channel equal to L.
        if (h.S <= 0.001f)
        {
            c.r = c.g = c.b = h.L;
            return c;
        }

        float tempColor1;

        if (h.L > 0.5f)
        {
            // This is the upper bound of the channel range. tempColor2 below is the lower bound,
            // and the two average to L.
            tempColor1 = h.L + h.S - h.L * h.S;
        }
        else
        {
            tempColor1 = (h.L) * ((1.0f) + (h.S));
        }

        float tempColor2 = 2.0f * h.L - tempColor1;

        float her = h.H / 360;

        // Red and blue sample a third of a turn on either side of green, and clampFloat0to1 wraps
        // them back into 0..1.
        float tcR = clampFloat0to1(her + 0.33333f);
        float tcG = clampFloat0to1(her);
        float tcB = clampFloat0to1(her - 0.33333f);

        c.r = getColor(tempColor2, tempColor1, tcR);
        c.g = getColor(tempColor2, tempColor1, tcG);
        c.b = getColor(tempColor2, tempColor1, tcB);

        return c;


    }

    /// <summary>
    /// Wraps once rather than clamping: 1.233 becomes 0.233 and -0.333 becomes 0.667. Inputs here
    /// stay within one turn of the range.
    /// </summary>
    float clampFloat0to1(float tc)
    {
        if (tc < 0)
        {
            tc += 1;
        }
        else if (tc > 1)
        {
            tc -= 1.0f;
        }
        return tc;
    }

    /// <summary>
    /// The channel rises from p to q over the first sixth, holds q until one half, and falls back
    /// to p by two thirds. For red (H 0, S 1, L 0.5), q is 1 and p is 0: tcR 0.333 gives 1, tcG 0
    /// gives 0, and tcB wrapped to 0.667 gives 0.
    /// </summary>
    float getColor(float p, float q, float tc)
    {
        float c = 0;

        if (tc < (1.0f / 6.0f))
        {
            c = p + ((q - p) * 6.0f * tc);
        }
        else if (tc >= (1.0f / 6.0f) && tc < (1.0f / 2.0f))
        {
            c = q;
        }
        else if (tc >= (1.0f / 2.0f) && tc < (2.0f / 3.0f))
        {
            c = p + ((q - p) * 6.0f * ((2.0f / 3.0f) - tc));
        }
        else
        {
            c = p;
        }

        return c;
    }

    HSL RGBtoHSL(Color c)
    {
        HSL h;
        h = new HSL();

        float H, S, L;

        float r = c.r;
        float b = c.b;
        float g = c.g;

        float max = Mathf.Max(r, g, b); //RGB中最大值   
        float min = Mathf.Min(r, g, b); //RGB中最小值   

        //计算Hue
        H = 0;
        // Grey input has no defined hue, so H is set to 0.
        if (max - min <= 0.001f)
        {
            H = 0;
        }
        else
        {
            // The largest channel is matched within a 0.001 tolerance. Adding 360 keeps
            // red-dominant hues positive: r 1, g 0, b 0.5 gives 330.
            if (Mathf.Abs(max - r) <= 0.001f)
            {
                if (g >= b)
                    H = 60f * (g - b) / (max - min);
                else
                    H = 60f * (g - b) / (max - min) + 360.0f;
            }
            else if (Mathf.Abs(max - g) <= 0.001f)
                H = 60f * (b - r) / (max - min) + 120.0f;
            else if (Mathf.Abs(max - b) <= 0.001f)
                H = 60f * (r - g) / (max - min) + 240.0f;
        }

        //计算L   
        L = (max + min) / 2.0f;

        //计算S   
        S = 0;

        // Example: max 1 and min 0.5 give L 0.75, and S is 0.5 × 0.5 / 0.25 = 1.
        if (L <= 0.001f || max - min <= 0.001f)
            S = 0;
        else
        {
            if (L > 0.5f)
                S = 0.5f * (max - min) / (1 - L);
            else
                S = 0.5f * (max - min) / L;
        }
        h.H = H;
        h.S = S;
        h.L = L;
        return h;

    }

    public struct HSL
    {
        public float H;
        public float S;
        public float L;
    }

    public class RGB
    {
        public float R;
        public float G;
        public float B;
    }
}
