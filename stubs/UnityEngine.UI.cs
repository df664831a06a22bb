// Stand-in for Unity's UI (UnityEngine.UI): Button, Text and Image hold what the scripts set;
// an Image's CrossFadeAlpha moves its CanvasRenderer's alpha evenly to the target as frames pass.
using System;

namespace UnityEngine.UI {

	public class Button : MonoBehaviour {
		public bool interactable = true;
	}

	public class Text : MonoBehaviour {
		public string text;
	}

	public class Image : MonoBehaviour {
		public CanvasRenderer canvasRenderer = new CanvasRenderer();
		float from, to, duration, elapsed;

		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale) {
			from = canvasRenderer.GetAlpha();
			to = alpha;
			this.duration = duration;
			elapsed = 0;
		}

		void Update () {
			if (elapsed >= duration) return;
			elapsed = Math.Min(duration, elapsed + Time.deltaTime);
			canvasRenderer.SetAlpha(from + (to - from) * elapsed / duration);
		}
	}
}
