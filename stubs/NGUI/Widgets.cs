// Stand-in for the NGUI widgets the scripts use: UILabel, UISprite and UIPanel keep their values
// (nothing is drawn); the tweens run between their two ends over their duration; SpringPanel eases
// an object's local position to a target frame by frame.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha = 1f;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName = "";
	public float fillAmount = 1f;
}

public class UIPanel : MonoBehaviour
{
	public int depth;
	public float alpha = 1f;
}

/// <summary>Runs from 'from' to 'to' over 'duration' seconds forward, and back in reverse.</summary>
public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	float factor;
	int direction;

	/// <summary>0 at 'from', 1 at 'to'.</summary>
	public float tweenFactor { get { return factor; } }
	public bool isRunning { get { return direction != 0; } }

	public void PlayForward() { Play(1); }
	public void PlayReverse() { Play(-1); }

	void Play(int dir)
	{
		direction = dir;
		enabled = true;
	}

	void Update()
	{
		if (direction == 0) return;
		factor = Mathf.Clamp01(factor + direction * (duration > 0f ? Time.deltaTime / duration : 1f));
		Apply(factor);
		if ((direction > 0 && factor >= 1f) || (direction < 0 && factor <= 0f)) direction = 0;
	}

	protected abstract void Apply(float t);
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	public float value { get { return from + (to - from) * tweenFactor; } }

	protected override void Apply(float t)
	{
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.alpha = value;
		UIPanel p = GetComponent<UIPanel>();
		if (p != null) p.alpha = value;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Apply(float t)
	{
		transform.localPosition = Vector3.Lerp(from, to, t);
	}
}

/// <summary>Eases an object's local position to a target, a step of 'strength' × deltaTime each frame.</summary>
public class SpringPanel : MonoBehaviour
{
	public Vector3 target;
	public float strength = 10f;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		Vector3 pos = Vector3.Lerp(transform.localPosition, target, strength * Time.deltaTime);
		if ((pos - target).magnitude < 0.01f)
		{
			pos = target;
			enabled = false;
		}
		transform.localPosition = pos;
	}
}
