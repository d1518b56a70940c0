// Stand-in for the Google Mobile Ads SDK (banner and interstitial): an ad loads at once, its
// loaded event comes on the next frame, and showing or hiding it prints a line.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Top,
		Bottom,
		Center
	}

	public sealed class AdSize
	{
		readonly string label;

		AdSize (string label)
		{
			this.label = label;
		}

		public static readonly AdSize Banner = new AdSize ("320x50");
		public static readonly AdSize MediumRectangle = new AdSize ("300x250");

		public override string ToString ()
		{
			return label;
		}
	}

	public sealed class AdRequest
	{
		public sealed class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public sealed class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class AdView
	{
		protected readonly string label;

		protected AdView (string label)
		{
			this.label = label;
		}

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		/// <summary>
		/// LoadAd ignores the request and always succeeds, raising OnAdLoaded from Engine.Schedule,
		/// so OnAdFailedToLoad never fires here, unlike the real SDK, where a load can fail.
		/// </summary>
		public void LoadAd (AdRequest request)
		{
			Engine.Schedule (0, () => {
				Debug.Log ("[googleads] " + label + " loaded");
				if (OnAdLoaded != null) OnAdLoaded (this, EventArgs.Empty);
			});
		}

		public void Show ()
		{
			Debug.Log ("[googleads] " + label + " show");
		}
	}

	public sealed class BannerView : AdView
	{
		public BannerView (string adUnitId, AdSize size, AdPosition position) : base ("banner " + adUnitId + " " + size + " " + position)
		{
		}

		public void Hide ()
		{
			Debug.Log ("[googleads] " + label + " hide");
		}
	}

	public sealed class InterstitialAd : AdView
	{
		public InterstitialAd (string adUnitId) : base ("interstitial " + adUnitId)
		{
		}
	}
}
