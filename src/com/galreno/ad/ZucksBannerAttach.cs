/*
 * Banner adapter for the Zucks SDK. setparam fills "frameid", and setposition and settype choose
 * placement and size. build adds a GalrenoZucksAdNetworkBanner, configures it from those values,
 * attaches handlers that only log, and calls its _Awake. show and hide forward to the banner and
 * update 表示中. dump logs plist through ToString.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ZucksAdNetwork;

namespace com.galreno.ad {
	/// <summary>
	/// ZUCKS広告
	/// </summary>
	public class ZucksBannerAttach : MonoBehaviour,IBannerAttach {
		public bool 表示中;

		public string アンカー;
		public string 広告タイプ;
		public int 広告高さ;
		GalrenoZucksAdNetworkBanner banner;

		[Button("dump", "情報をダンプする")]
		public bool dumpbutton_placeholder;

		public Dictionary<string,string> plist;
		public ZucksBannerAttach(){
			this.plist = new Dictionary<string,string> (){
				{ "frameid",	string.Empty },
			};
		}

		public void dump(){
			Debug.Log (this.ToString());
		}
		/// <summary>
		/// Lists plist as key=value/ pairs, for example "frameid=X/" for a single entry.
		/// </summary>
		public override string ToString (){
			string s = string.Empty;
			foreach (KeyValuePair<string, string> kvp in this.plist) 
			{
				s += kvp.Key + "=" + kvp.Value + "/" ;
			}
			return s;
		}

		public void setparam(string k,string v){
			if (this.plist.ContainsKey (k) == false) {
				return;
			}
			this.plist [k] = v;
		}
		public void setposition(string a){
			this.アンカー = a;
		}
		public void settype(string s){
			if (s != BannerAttach.ADTYPE_320x50 && s != BannerAttach.ADTYPE_300x250) {
				Debug.Log ("IMOBILE 不正なサイズ指定");
				return;
			}
			this.広告タイプ = s;
		}
		public int getheight(){
			return this.広告高さ;
		}
		public void build(){
			this.banner = this.gameObject.AddComponent<GalrenoZucksAdNetworkBanner>();
			this.banner.frameId = new GalrenoZucksAdNetworkBanner.FrameId();
			// Only the android frame id is filled in.
			this.banner.frameId.android = plist["frameid"];

			this.banner.sizeAdjust = true;
			this.banner.x = PositionX.Center;
			PositionY py;
			// Any anchor other than TOP or BOTTOM, including an unset null, maps to Middle; the
			// horizontal position is always Center.
			if ( this.アンカー == BannerAttach.TOP) {
				py = PositionY.Top;
			} else if ( this.アンカー == BannerAttach.BOTTOM) {
				py = PositionY.Bottom;
			} else {
				py = PositionY.Middle;
			}
			this.banner.y = py;

			AdSizeType sizeType;
			// 広告高さ is set to 50 or 250 and returned by getheight. If no valid type was set, build
			// returns here before the handlers are attached and before _Awake runs, and 広告高さ stays
			// 0.
			if (this.広告タイプ == BannerAttach.ADTYPE_320x50) {
				sizeType = AdSizeType.Banner;
				this.広告高さ = 50;
			} else if (this.広告タイプ == BannerAttach.ADTYPE_300x250) {
				sizeType = AdSizeType.MediumRectangle;
				this.広告高さ = 250;
			} else {
				return;
			}
			this.banner.adSizeType = sizeType;

			this.banner.OnReceiveAd += HandleReceiveAd;
			this.banner.OnTapAd += HandleTapAd;
			this.banner.OnFailAd += HandleFailAd;
			// Called explicitly once every field is set. Unity already ran the component's Awake
			// during AddComponent, before any of these fields were assigned.
			this.banner._Awake ();
		}
		public void show(){
			this.banner.Show();
			this.表示中 = true;
		}
		public void hide(){
			this.banner.Hide();
			this.表示中 = false;
		}
		private void HandleReceiveAd (object sender, EventArgs e)
		{
			Debug.Log ("Zucks広告情報ロード完了");
		}

		private void HandleTapAd (object sender, EventArgs e)
		{
			Debug.Log ("Zucks広告タップ");
		}

		private void HandleFailAd (object sender, EventArgs e)
		{
			Debug.Log ("Zucks広告情報ロードエラー");
		}
	}
}
