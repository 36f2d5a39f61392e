// Stand-in for NGUI, the interface library: the widgets, sprite animation and tweens hold the
// values the scripts set and play no animation (there is no renderer).
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f, 1f);
	public int depth;
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UISpriteAnimation : MonoBehaviour
{
	public void Reset() { }
}

public class UITweener : MonoBehaviour
{
	public void Reset() { }
}

public class TweenAlpha : UITweener
{
}

public class TweenScale : UITweener
{
}

public class TweenPosition : UITweener
{
}
