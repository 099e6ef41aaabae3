// Working replacement for Standard Assets' CrossPlatformInputManager: virtual buttons, held and released by name
// as the touch buttons would.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		static readonly HashSet<string> held = new HashSet<string>();

		public static bool GetButton(string name) => held.Contains(name);
		public static void SetButtonDown(string name) => held.Add(name);
		public static void SetButtonUp(string name) => held.Remove(name);
	}
}
