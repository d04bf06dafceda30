// Stand-in for the Unity engine: Random.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random s_Random = new System.Random();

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
