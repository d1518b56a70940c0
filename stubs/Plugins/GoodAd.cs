// Stand-in for the goodad interstitial SDK: showing prints a line.
using UnityEngine;

namespace com.revolab.goodad
{
	public static class GoodAdBinding
	{
		public static void InitializeSetting ()
		{
		}

		public static void showFullscreen ()
		{
			Debug.Log ("[goodad] fullscreen show");
		}
	}
}
