// Stand-in for the ControlFreak2 plugin's input: a key is down in the frame the host pressed it.
using UnityEngine;

namespace ControlFreak2 {

	public static class CF2Input {
		public static bool GetKeyDown (KeyCode key) { return Engine.pressed.Contains(key); }
	}
}
