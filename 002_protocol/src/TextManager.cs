/*
 * Shows one floating tip message, built from a prefab, under the UI text parent and removes it
 * after four seconds. Only one message object exists at a time. A new message reuses it, replaces
 * the text and restarts the timer, so rapid messages show only the latest. Start has to run before
 * AddText because it loads the prefab and finds the parent.
 */
using UnityEngine;
using System.Collections;

public class TextManager : MonoBehaviour
{
    private static TextManager mTextManager;
    public static TextManager instance
    {
        get
        {
            if (mTextManager == null)
            {
                GameObject temp = GameObject.Find("GameCenter");
                if (temp == null) temp = GameObject.Find("TestGameCenter");
                mTextManager = temp.GetComponent<TextManager>();
            }
            return mTextManager;
        }
    }

    void Awake()
    {
        mTextManager = this;
    }
    // Use this for initialization
    Transform GameGUIPort;
    private UIReference mReference;
    void Start()
    {
        mReference = UIReference.instance;
        GameGUIPort = mReference.mTextParent;
        oneTextTips = Resources.Load(GameDefine.OneTipsPath);
    }

    //显示飘字
    public void AddText(string text, DataStyle.TextType Type = DataStyle.TextType.None)
    {
        // While in game, types below Centre are dropped.
        if (GameMain.instance.CurGameState == DataStyle.GameState.InGame_State && Type < DataStyle.TextType.Centre)
            return;

        ShowingMessageToScreen(Helper.ProgressNewLine(text), Type);
    }
    private Object oneTextTips;
    private float destroy_time;
    private GameObject Message;
    //显示飘字
    private void ShowingMessageToScreen(string note, DataStyle.TextType Type = DataStyle.TextType.None)
    {
        // An empty note returns early and leaves any message already on screen as it is.
        destroy_time = 4f;
        if (note.Length < 1)
        {
            destroy_time = 0;
            return;
        }
        Color color = (Color)ColorConfig.GameColorDic[DataStyle.ColorType.Type_10];

        //第一次则加载
        if (Message == null)
        {
            if (oneTextTips == null)
            {
                return;
            }
            // Instantiate returns an Object. The as cast gives null when the prefab is not a
            // GameObject, and the method then gives up.
            Message = Instantiate(oneTextTips) as GameObject;
            if (Message == null)
            {
                return;
            }

            Message.transform.parent = GameGUIPort;
            Message.transform.localPosition = Vector3.zero;
            UILabel note_label = Message.transform.FindChild("Label").GetComponent<UILabel>();
            note_label.color = color;
            note_label.text = note;

            if (destroy_time > 0)
                StartCoroutine("DelayDestroyMessage", new DestroyItem(destroy_time, Message.gameObject));
        }
        else
        {
            // Cancels the pending destroy so the reused message gets a full four seconds again.
            StopCoroutine("DelayDestroyMessage");
            Message.transform.parent = GameGUIPort;
            UILabel note_label = Message.transform.FindChild("Label").GetComponent<UILabel>();
            note_label.color = color;
            note_label.text = note;

            if (destroy_time > 0)
                StartCoroutine("DelayDestroyMessage", new DestroyItem(destroy_time, Message.gameObject));
        }
    }

    //删除飘字
    public void CancelShowingMessageToScreen()
    {
        if (Message == null) return;
        StopCoroutine("DelayDestroyMessage");
        // After Unity destroys it, Message compares equal to null, so the next message builds a
        // fresh object.
        Destroy(Message.gameObject);
    }

    /// <summary>
    /// Bundles the delay and the target because a coroutine started by name takes a single
    /// argument.
    /// </summary>
    class DestroyItem
    {
        public float time;
        public GameObject go;
        public DestroyItem(float t, GameObject g)
        {
            time = t;
            go = g;
        }
    }

    //按时源销毁
    private IEnumerator DelayDestroyMessage(DestroyItem di)
    {
        yield return new WaitForSeconds(di.time);
        // The object may already be gone through CancelShowingMessageToScreen; Unity's null check
        // covers that case.
        if (di.go != null)
        {
            DestroyImmediate(di.go);
        }
    }
}
