// Stand-in for the Unity engine: Random; set Random.seed for a repeatable sequence.
namespace UnityEngine
{
    public static class Random
    {
        static int s_Seed = System.Environment.TickCount;
        static System.Random s_Random = new System.Random(s_Seed);

        public static int seed
        {
            get { return s_Seed; }
            set { s_Seed = value; s_Random = new System.Random(value); }
        }

        // min inclusive, max exclusive (min when max <= min)
        public static int Range(int min, int max)
        {
            return max > min ? s_Random.Next(min, max) : min;
        }

        // min and max inclusive
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }

        public static float value { get { return (float)(s_Random.Next(0, 1 << 24) / (double)((1 << 24) - 1)); } }

        public static Vector2 insideUnitCircle
        {
            get
            {
                float angle = value * 2f * Mathf.PI;
                float r = Mathf.Sqrt(value);
                return new Vector2(Mathf.Cos(angle) * r, Mathf.Sin(angle) * r);
            }
        }
    }
}
