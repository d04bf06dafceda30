/// <summary>
/// What to share: the text and, when not empty, the path of an image file.
/// </summary>
public struct ShareInfo
{
    public string msg;
    public string imagePath;
}
