/// <summary>
/// Plain (non-Unity) singleton: the one instance is created on first access to Instance.
/// </summary>
public class Singleton<T> where T : new()
{
    private static T sInstance;

    public static T Instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new T();
            }
            return sInstance;
        }
    }
}
