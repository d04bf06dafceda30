public partial class LanguageConfig
{
    /// <summary>
    /// 常用文字ID
    /// </summary>
    public static class Indexs
    {
        /// <summary>
        /// Each constant's value equals the number in its own name.
        /// </summary>
        public const int Index_100026 = 100026;
        public const int Index_100706 = 100706;
    }
}
