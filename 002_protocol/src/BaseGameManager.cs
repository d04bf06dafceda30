/*
 * Gives each manager type a static instance: StartInit sets it when the component starts; before
 * that it is looked up lazily on the GameCenter object, falling back to TestGameCenter.
 */
using UnityEngine;

public class BaseGameManager<T> : MonoBehaviour where T : MonoBehaviour {
    private static T sInstance;
    public static T instance {
        get {
            if (BaseGameManager<T>.sInstance == null) {
                GameObject obj = GameObject.Find("GameCenter");
                if (obj == null)
                    obj = GameObject.Find("TestGameCenter");
                // Throws if neither object exists in the scene.
                BaseGameManager<T>.sInstance = obj.GetComponent<T>();
            }
            return BaseGameManager<T>.sInstance;
        }
       
    }
    void Start() {
     StartInit();
    }

    public void StartInit() {
        BaseGameManager<T>.sInstance = this as T;
        OnInit();
    }

    protected virtual void OnInit() {
      
    }
}
