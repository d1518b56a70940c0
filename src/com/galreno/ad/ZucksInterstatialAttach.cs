/*
 * Interstitial adapter for the Zucks SDK. build adds a GalrenoZucksAdNetworkInterstitial for the
 * "frameid" parameter, attaches handlers, calls its _Awake and starts loading an ad ahead of time.
 * show displays the loaded ad. When an ad is dismissed or fails to show, a new ad is loaded
 * straight away, so one can be ready for the next show.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZucksAdNetwork;

namespace com.galreno.ad {
	/// <summary>
	/// インタースティシャル
	/// </summary>
	public class ZucksInterstatialAttach : MonoBehaviour,IInterstitialAttach  {

		GalrenoZucksAdNetworkInterstitial inter;

		public Dictionary<string,string> plist;

		public ZucksInterstatialAttach(){
			this.plist = new Dictionary<string,string> (){
				{ "frameid",	string.Empty },
			};
		}

		public void setparam(string k,string v){
			if (this.plist.ContainsKey (k) == false) {
				return;
			}
			this.plist [k] = v;
		}
		public void build(){
			this.inter = this.gameObject.AddComponent<GalrenoZucksAdNetworkInterstitial>();
			this.inter.frameId = new GalrenoZucksAdNetworkInterstitial.FrameId();
			this.inter.frameId.android = this.plist["frameid"];

			this.inter.OnReceiveAd += HandleReceiveAd;
			this.inter.OnLoadFailAd += HandleLoadFailAd;
			this.inter.OnShowAd += HandleShowAd;
			this.inter.OnShowFailAd += HandleShowFailAd;
			this.inter.OnCancelDisplayRate += HandleCancelDisplayRate;
			this.inter.OnTapAd += HandleTapAd;
			this.inter.OnDismissAd += HandleDismissAd;
			// Called explicitly after frameId and the handlers are set, because the component's
			// Awake already ran during AddComponent.
			this.inter._Awake ();

			// 事前プリロード
			this.inter.Load();
		}

		public void show(){
			this.inter.Show ();
		}

		/// <summary>
		/// Shared reload path used by the dismiss and show-failure handlers.
		/// </summary>
		private void Load() {
			this.inter.Load();
		}

		private void HandleReceiveAd (object sender, EventArgs e)
		{
			Debug.Log ("ZucksInterstatial広告情報ロード完了");
		}

		private void HandleLoadFailAd (object sender, EventArgs e)
		{
			// A load failure is only logged and triggers no new load; after one, the next ad is
			// loaded only once an ad is dismissed or fails to show.
			Debug.Log ("ZucksInterstatial広告情報ロードエラー");
		}

		private void HandleShowAd (object sender, EventArgs e)
		{
			Debug.Log ("ZucksInterstatial広告表示");
		}

		private void HandleShowFailAd (object sender, EventArgs e)
		{
			Debug.Log ("ZucksInterstatial広告表示エラー");
			Load();
		}

		private void HandleCancelDisplayRate (object sender, EventArgs e)
		{
			// Like a load failure, this only logs; only dismiss and show failure trigger a reload.
			Debug.Log ("ZucksInterstatial表示率キャンセル");
		}

		private void HandleTapAd (object sender, EventArgs e)
		{
			Debug.Log ("ZucksInterstatial広告タップ");
		}

		private void HandleDismissAd (object sender, EventArgs e)
		{
			Debug.Log ("ZucksInterstatial広告クローズ");
			Load();
		}

	}
}
