// Stand-in for the NGUI widget asset: the widget classes the game uses.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
}

public class UILabel : UIWidget
{
}

public class UISprite : UIWidget
{
}

public class UITexture : UIWidget
{
}

public class UIPanel : MonoBehaviour
{
}

public class UIScrollView : MonoBehaviour
{
}

public class UIPlayTween : MonoBehaviour
{
}

public class UIToggle : MonoBehaviour
{
}

public class UISlider : MonoBehaviour
{
}

public class UIInput : MonoBehaviour
{
}

public class UIDragScrollView : MonoBehaviour
{
}

public class UIGrid : MonoBehaviour
{
}

public class UICamera : MonoBehaviour
{
}

public class UIEventListener : MonoBehaviour
{
}

public class UITweener : MonoBehaviour
{
}

public class TweenPosition : UITweener
{
}

public class TweenAlpha : UITweener
{
}

public class TweenWidth : UITweener
{
}

public class TweenHeight : UITweener
{
}

public class EventDelegate
{
}

public static class NGUITools
{
}
