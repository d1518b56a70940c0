/*
 * Interstitial adapter for Google Mobile Ads. setparam fills the "unitid" slot, build creates the
 * InterstitialAd for that unit, attaches the event handlers and starts a load, and show displays
 * the ad. The calls must come in the order setparam, build, show, because show uses the object
 * that build creates. Of the handlers, only the load-failure one does anything, and it only logs
 * the message.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;

namespace com.galreno.ad {
	/// <summary>
	/// インタースティシャル
	/// </summary>
	public class GoogleAdsInterstatialAttach : MonoBehaviour,IInterstitialAttach  {

		private InterstitialAd interstitial;

		public Dictionary<string,string> plist;

		/// <summary>
		/// Lists the only key this adapter accepts; setparam ignores any key not listed here.
		/// </summary>
		public GoogleAdsInterstatialAttach(){
			this.plist = new Dictionary<string,string> (){
				{ "unitid",	string.Empty },
			};
		}

		public void setparam(string k,string v){
			if (this.plist.ContainsKey (k) == false) {
				return;
			}
			this.plist [k] = v;
		}
		public void build(){
			this.interstitial = new InterstitialAd (this.plist ["unitid"]);
			this.interstitial.OnAdLoaded += HandleOnAdLoaded;
			this.interstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
			this.interstitial.OnAdClosed += HandleOnAdClosed;
			this.interstitial.OnAdLeavingApplication += HandleOnAdLeavingApplication;
			// A request built with default settings; the result of LoadAd arrives later through
			// OnAdLoaded or OnAdFailedToLoad.
			AdRequest request = new AdRequest.Builder ().Build ();
			this.interstitial.LoadAd (request);
		}

		public void show(){
			interstitial.Show ();
		}

		public void HandleOnAdLoaded(object sender, EventArgs args)
		{
		}
		public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
		{
			Debug.Log ("GoogleAdsInterstatialAttach HandleOnAdFailedToLoad:args=" + args.Message);
		}
		public void HandleOnAdClosed(object sender, EventArgs args)
		{
		}
		public void HandleOnAdLeavingApplication(object sender, EventArgs args)
		{
		}

	}
}
