// Stand-in for the NGUI widgets and tweens that the game uses (not NGUI's code): widgets hold what
// the scripts set so the host can show it; tweens run on unscaled time and send a message when done.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}

public class UISprite : MonoBehaviour {
	public string spriteName;
}

public class UISlicedSprite : UISprite {
}

public class UISlider : MonoBehaviour {
	public float sliderValue;
}

public class UITweener : MonoBehaviour {
	public float duration = 1;
	public GameObject eventReceiver;
	public string callWhenFinished;
	float factor;
	bool playing;

	public void Play(bool forward) {
		playing = true;
	}

	public void Reset() {
		factor = 0;
		Sample(0);
	}

	void Update() {
		if (!playing) return;
		factor = Mathf.Clamp(factor + Time.unscaledDeltaTime / duration, 0, 1);
		Sample(factor);
		if (factor < 1) return;
		playing = false;
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) eventReceiver.SendMessage(callWhenFinished);
	}

	protected virtual void Sample(float factor) {
	}
}

public class TweenPosition : UITweener {
	public Vector3 from, to;

	protected override void Sample(float factor) {
		transform.localPosition = from + (to - from) * factor;
	}

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos) {
		TweenPosition tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
		tween.from = go.transform.localPosition;
		tween.to = pos;
		tween.duration = duration;
		tween.Reset();
		tween.Play(true);
		return tween;
	}
}
