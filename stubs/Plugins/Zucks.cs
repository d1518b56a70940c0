// Stand-in for the Zucks ad network SDK and the project's wrappers around it
// (GalrenoZucksAdNetworkBanner, GalrenoZucksAdNetworkInterstitial): an ad loads at once, its
// received event comes on the next frame, and showing or hiding it prints a line.
using System;
using UnityEngine;

namespace ZucksAdNetwork
{
	public enum PositionX
	{
		Left,
		Center,
		Right
	}

	public enum PositionY
	{
		Top,
		Middle,
		Bottom
	}

	public enum AdSizeType
	{
		Banner,
		MediumRectangle
	}

	public sealed class GalrenoZucksAdNetworkBanner : MonoBehaviour
	{
		public sealed class FrameId
		{
			public string android;
		}

		public FrameId frameId;
		public bool sizeAdjust;
		public PositionX x;
		public PositionY y;
		public AdSizeType adSizeType;

		public event EventHandler OnReceiveAd;
		public event EventHandler OnTapAd;
		public event EventHandler OnFailAd;

		public void _Awake ()
		{
			Engine.Schedule (0, () => {
				if (OnReceiveAd != null) OnReceiveAd (this, EventArgs.Empty);
			});
		}

		public void Show ()
		{
			Debug.Log ("[zucks] banner " + frameId.android + " " + adSizeType + " " + y + " show");
		}

		public void Hide ()
		{
			Debug.Log ("[zucks] banner " + frameId.android + " " + adSizeType + " " + y + " hide");
		}
	}

	public sealed class GalrenoZucksAdNetworkInterstitial : MonoBehaviour
	{
		public sealed class FrameId
		{
			public string android;
		}

		public FrameId frameId;

		public event EventHandler OnReceiveAd;
		public event EventHandler OnLoadFailAd;
		public event EventHandler OnShowAd;
		public event EventHandler OnShowFailAd;
		public event EventHandler OnCancelDisplayRate;
		public event EventHandler OnTapAd;
		public event EventHandler OnDismissAd;

		public void _Awake ()
		{
		}

		public void Load ()
		{
			Engine.Schedule (0, () => {
				if (OnReceiveAd != null) OnReceiveAd (this, EventArgs.Empty);
			});
		}

		public void Show ()
		{
			Debug.Log ("[zucks] interstitial " + frameId.android + " show");
			if (OnShowAd != null) OnShowAd (this, EventArgs.Empty);
		}
	}
}
