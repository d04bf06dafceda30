using UnityEngine;

/// <summary>
/// Component singleton: Instance uses the GameObject named after the class, or creates it (kept
/// across scene loads) with the component on it.
/// </summary>
public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T sInstance;

    public static T Instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject obj = GameObject.Find(typeof(T).Name);
                if (obj == null)
                {
                    obj = new GameObject(typeof(T).Name);
                    DontDestroyOnLoad(obj);
                }
                sInstance = obj.GetComponent<T>();
                if (sInstance == null)
                {
                    sInstance = obj.AddComponent<T>();
                }
            }
            return sInstance;
        }
    }
}
