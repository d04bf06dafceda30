namespace DataStyle
{
    /// <summary>
    /// The race guides compare the player's CarControllType with CarControllMode.Touch: every
    /// control mode up to and including touch control.
    /// </summary>
    public static class CarControllMode
    {
        public const CarControllType Touch = CarControllType.PlayerTouch;
    }
}
