/*
 * Interstitial adapter for the nend plugin. setparam fills "apikey" and "spotid". build creates a
 * separate GameObject carrying NendAdInterstitial and starts a coroutine. After one frame, the
 * coroutine loads an ad for those keys through NendAdInterstitial.Instance and attaches handlers,
 * all of which are empty. show displays the ad for spotid, so the same spotid must have been
 * loaded first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using NendUnityPlugin.Common;
using NendUnityPlugin.AD;

namespace com.galreno.ad {
	/// <summary>
	/// インタースティシャル
	/// </summary>
	public class NendInterstatialAttach : MonoBehaviour,IInterstitialAttach  {

		public Dictionary<string,string> plist;

		public NendInterstatialAttach(){
			this.plist = new Dictionary<string,string> (){
				{ "apikey",	string.Empty },
				{ "spotid",	string.Empty },
			};
		}

		public void setparam(string k,string v){
			if (this.plist.ContainsKey (k) == false) {
				return;
			}
			this.plist [k] = v;
		}
		public void build(){

			// コンポーネントの作成.
			GameObject go = new GameObject();
			// This object is created at the scene root, not under this adapter, so destroying the
			// adapter's GameObject does not remove it.
			go.name = "NendAdInterstitial";
			go.AddComponent<NendAdInterstitial> ();
			StartCoroutine (this.SetupInterstitial ());
		}
		public IEnumerator SetupInterstitial(){
			// Defers every use of NendAdInterstitial.Instance by one frame after the component is
			// added.
			yield return 0;
			NendAdInterstitial.Instance.Load(this.plist ["apikey"] , this.plist ["spotid"] );
			NendAdInterstitial.Instance.AdLoaded += OnFinishLoadInterstitialAd;
			NendAdInterstitial.Instance.AdShown += OnShowInterstitialAd;
			NendAdInterstitial.Instance.AdClicked += OnClickInterstitialAd;
			yield return 0;
		}

		/// <summary>
		/// Depends on the setup coroutine having run; calling show in the same frame as build comes
		/// before Load.
		/// </summary>
		public void show(){
			NendAdInterstitial.Instance.Show(this.plist["spotid"]);
		}

		public void OnFinishLoadInterstitialAd(object sender, NendAdInterstitialLoadEventArgs args)
		{
		}
		public void OnClickInterstitialAd(object sender, NendAdInterstitialClickEventArgs args)
		{
		}
		public void OnShowInterstitialAd(object sender, NendAdInterstitialShowEventArgs args)
		{
		}
	}
}
