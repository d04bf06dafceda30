/// <summary>
/// The four wheels of a kart, for the skid marks.
/// </summary>
public enum Wheel
{
    FrontLeft,
    FrontRight,
    BackLeft,
    BackRight,
}
