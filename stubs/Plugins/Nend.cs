// Stand-in for the nend ad SDK and the project's nend banner wrapper (GalrenoNendAdBanner): an ad
// loads at once, its loaded events come on the next frame, and showing or hiding it prints a line.
using System;
using UnityEngine;

namespace NendUnityPlugin.Common
{
	public sealed class NendAdErrorEventArgs : EventArgs
	{
		public string Message { get; set; }
	}
}

namespace NendUnityPlugin.AD
{
	public sealed class GalrenoNendAdBanner : MonoBehaviour
	{
		string apiKey, spotId, size, gravity;

		public event EventHandler AdLoaded;
		public event EventHandler AdReceived;
		public event EventHandler<Common.NendAdErrorEventArgs> AdFailedToReceive;
		public event EventHandler AdClicked;
		public event EventHandler AdBacked;

		public void setAccountAndroid (string apiKey, string spotId)
		{
			this.apiKey = apiKey;
			this.spotId = spotId;
		}

		public void setautomaticDisplay (bool automatic)
		{
		}

		public void setadjustSize (bool adjust)
		{
		}

		public void setoutputLog (bool output)
		{
		}

		public void setSize (string size)
		{
			this.size = size;
		}

		public void setMargin (float left, float top, float right, float bottom)
		{
		}

		public void setGravity (string gravity)
		{
			this.gravity = gravity;
		}

		public void makebanner ()
		{
			Engine.Schedule (0, () => {
				Debug.Log ("[nend] banner " + spotId + " " + size + " loaded");
				if (AdLoaded != null) AdLoaded (this, EventArgs.Empty);
				if (AdReceived != null) AdReceived (this, EventArgs.Empty);
			});
		}

		public void Show ()
		{
			Debug.Log ("[nend] banner " + spotId + " " + size + " " + gravity + " show");
		}

		public void Hide ()
		{
			Debug.Log ("[nend] banner " + spotId + " " + size + " " + gravity + " hide");
		}
	}

	public sealed class NendAdInterstitialLoadEventArgs : EventArgs
	{
	}

	public sealed class NendAdInterstitialShowEventArgs : EventArgs
	{
	}

	public sealed class NendAdInterstitialClickEventArgs : EventArgs
	{
	}

	public sealed class NendAdInterstitial : MonoBehaviour
	{
		public static NendAdInterstitial Instance { get; private set; }

		public event EventHandler<NendAdInterstitialLoadEventArgs> AdLoaded;
		public event EventHandler<NendAdInterstitialShowEventArgs> AdShown;
		public event EventHandler<NendAdInterstitialClickEventArgs> AdClicked;

		void Awake ()
		{
			Instance = this;
		}

		/// <summary>
		/// Load always succeeds here, a scheduled callback later, unlike the SDK, where loading can
		/// fail.
		/// </summary>
		public void Load (string apiKey, string spotId)
		{
			Engine.Schedule (0, () => {
				Debug.Log ("[nend] interstitial " + spotId + " loaded");
				if (AdLoaded != null) AdLoaded (this, new NendAdInterstitialLoadEventArgs ());
			});
		}

		/// <summary>
		/// Only prints and raises AdShown, and no ad appears on screen.
		/// </summary>
		public void Show (string spotId)
		{
			Debug.Log ("[nend] interstitial " + spotId + " show");
			if (AdShown != null) AdShown (this, new NendAdInterstitialShowEventArgs ());
		}
	}
}
