/*
 * Interstitial adapter for the GoodAd binding: build does nothing, and show initializes the
 * binding on its first call and then opens the fullscreen ad.
 */
using System.Collections.Generic;
using UnityEngine;
using com.revolab.goodad;

namespace com.galreno.ad {
	public class GoodadInterstatialAttach : MonoBehaviour,IInterstitialAttach  {

		private int showCount = 0;

		/// <summary>
		/// Starts empty, so setparam drops every key unless entries are added to plist beforehand.
		/// </summary>
		public Dictionary<string,string> plist = new Dictionary<string, string>(){
		};

		public void setparam(string k,string v){
			if (this.plist.ContainsKey (k) == false) {
				return;
			}
			this.plist [k] = v;
		}
		public void build(){
		}

		public void show(){
			if(this.showCount==0){
				GoodAdBinding.InitializeSetting ();
				this.showCount++;
			}
			GoodAdBinding.showFullscreen ();
		}
	}
}
