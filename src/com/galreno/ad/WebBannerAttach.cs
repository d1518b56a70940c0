/*
 * Shows a banner ad in a webview. settype picks a 320x50 or 300x250 layout and setposition picks
 * an anchor. build then places the webview by its margins and loads a banner page URL filled from
 * a template. Sizes are defined on a 640-wide reference screen and scaled by the real screen
 * width. The webview is placed by passing its left, top, right and bottom margins in real screen
 * pixels. show reloads the URL and shows the webview, and hide hides it; the two methods with the
 * long suffix do the same but add a vertical offset.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace com.galreno.ad {
	/// <summary>
	/// WEB広告
	/// </summary>
	public class WebBannerAttach : MonoBehaviour,IBannerAttach {
		/// <summary>
		/// Template whose placeholders match the keys that build passes to Util.replaceUrl.
		/// </summary>
		public const string 広告バナーPHP = "webview/banner.php?os=#OS#&version=#バージョン#&aid=#aid#&param=#param#";

		private WebviewWithEasyMargin webview;
		private string url;

		public bool 表示中;

		public string アンカー;
		public string 広告タイプ;
		public int 広告高さ;
		public Dictionary<string,string> plist;

		/// <summary>
		/// Offsets in 640-wide reference pixels; only the suffixed setposition writes them and only
		/// the suffixed build reads them.
		/// </summary>
		private int マージンtop;
		private int マージンbottom;

		public WebBannerAttach(){
			this.plist = new Dictionary<string,string> (){
				{ "param",	string.Empty },
			};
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
			// An invalid size is logged and ignored, so the previous type stays. If no valid type
			// was ever set, build still adds and initializes a webview, but returns before setting
			// margins or loading a URL.
			if (s != BannerAttach.ADTYPE_320x50 && s != BannerAttach.ADTYPE_300x250) {
				Debug.Log ("WEB 不正なサイズ指定");
				return;
			}
			this.広告タイプ = s;
		}
		public int getheight(){
			return this.広告高さ;
		}
		public void build(){
			// Each call to build adds another WebviewWithEasyMargin component to this GameObject.
			this.webview = this.gameObject.AddComponent<WebviewWithEasyMargin>();
			this.webview.init ();

			string s = "WEBVIEW:\n";

			//実際の画面サイズを取得
			float gameScreenWidth = 0;
			float gameScreenHeight = 0;
			float gameScreenMarginTop = 0;
			float gameScreenMarginBottom = 0;
			float gameScreenMarginRight = 0;
			float gameScreenMarginLeft = 0;

			//画面のサイズを取得
			gameScreenWidth = GameEnv.instance.実際の画面width;
			gameScreenHeight = GameEnv.instance.実際の画面height;

			s += "画面幅=" + gameScreenWidth + "\n";
			s += "画面高さ=" + gameScreenHeight + "\n";

			//広告サイズ
			int adNetWidth = 0;
			int adNetHeight = 0;
			// Nominal banner sizes are doubled to fit the 640x1136 reference: 320x50 becomes
			// 640x100 and 300x250 becomes 600x500.
			if (this.広告タイプ == BannerAttach.ADTYPE_320x50) {
				adNetWidth = 640;
				adNetHeight = 100;
			} else if (this.広告タイプ == BannerAttach.ADTYPE_300x250) {
				adNetWidth = 600;
				adNetHeight = 500;
			} else {
				return;
			}

			s += "バナー幅at640x1136=" + adNetWidth + "\n";
			s += "バナー高さat640x1136=" + adNetHeight + "\n";


			//フレーム比率=ゲーム画面サイズ/フレームサイズ
			float flameRatio = gameScreenWidth / 640;
			float adNetSizeWidth_atScreen = 0;
			float adNetSizeHeight_atScreen = 0;

			adNetSizeWidth_atScreen = adNetWidth * flameRatio;
			adNetSizeHeight_atScreen = adNetHeight * flameRatio;

			s += "比率=" + flameRatio + "\n";
			s += "バナー幅atネイティブ=" + adNetSizeWidth_atScreen + "\n";
			s += "バナー高さatネイティブ=" + adNetSizeHeight_atScreen + "\n";
			
			{
				// With TOP, the banner sits at the top and the bottom margin fills the rest. On a
				// 1920-high screen with a 168.75 banner, the bottom margin is 1920 - 168 = 1752,
				// because the height is truncated to int first.
				if ( this.アンカー == BannerAttach.TOP) {
					gameScreenMarginTop = 0;
					gameScreenMarginBottom = gameScreenHeight - (int)adNetSizeHeight_atScreen;
				} else if ( this.アンカー == BannerAttach.BOTTOM) {
					gameScreenMarginTop = gameScreenHeight - (int)adNetSizeHeight_atScreen;
					gameScreenMarginBottom = 0;
				} else {
					// Any anchor other than TOP or BOTTOM, including an unset null, centres the
					// banner vertically. For example, (1920 - 168.75) / 2 = 875.625 on each side.
					float halfHeight = (gameScreenHeight - adNetSizeHeight_atScreen) / 2;
					gameScreenMarginTop = halfHeight;
					gameScreenMarginBottom = halfHeight;
				}

				// Centres horizontally. A 1080-wide screen with a 640 banner scaled to 1080 leaves
				// 0 on each side; with a 600 banner scaled to 1012.5, each side gets 33.75.
				float sideMargin = (gameScreenWidth - adNetSizeWidth_atScreen) / 2;
				gameScreenMarginRight = sideMargin;
				gameScreenMarginLeft = sideMargin;

				s += "上=" + gameScreenMarginTop + "\n";
				s += "下=" + gameScreenMarginBottom + "\n";
				s += "右=" + gameScreenMarginRight + "\n";
				s += "左=" + gameScreenMarginLeft + "\n";

				Debug.Log (s);

				// Every margin is truncated to int here, so fractions such as 875.625 become 875.
				// The last argument is always 1.
				this.webview.setMarginWith画面密度 (
					(int)gameScreenMarginLeft,
					(int)gameScreenMarginTop,
					(int)gameScreenMarginRight,
					(int)gameScreenMarginBottom,
					1 //画面密度
				);
			}
			this.url = "https://ads.example/app/" + 広告バナーPHP;

			// OS, バージョン and aid are fixed here; only param comes from setparam.
			Dictionary<string,string> keyAndValue = new Dictionary<string, string>(){
				{"OS","android"},
				{"バージョン","100"},
				{"aid","10010"},
				{"param",plist["param"]},
			};
			this.url = Util.replaceUrl (this.url, keyAndValue);

			// The page starts loading during build, and show loads the same URL again before
			// making the webview visible.
			this.webview.LoadUrl (this.url);
		}
		public void show(){
			this.webview.LoadUrl (this.url);
			this.webview.show ();
			this.表示中 = true;
		}
		public void hide(){
			this.webview.hide ();
			this.表示中 = false;
		}

		/// <summary>
		/// Stores the anchor and an offset m in reference pixels, after resetting both offsets so a
		/// previous call leaves nothing behind. TOP uses m as a top offset and BOTTOM uses it as a
		/// bottom offset. With any other anchor, m of 0 or more moves the banner down by m, and a
		/// negative m moves it up by -m.
		/// </summary>
		public void setposition_広告位置を指定できる様に頑張ったが諦めた関数(string a,int m){
			this.アンカー = a;

			this.マージンtop = 0;
			this.マージンbottom = 0;
			if ( this.アンカー == BannerAttach.TOP) {
				this.マージンtop = m;
			} else if ( this.アンカー == BannerAttach.BOTTOM) {
				this.マージンbottom = m;
			} else {
				if (m >= 0) {
					this.マージンtop = m;
				} else {
					this.マージンbottom = -m;
				}
			}
		}
		/// <summary>
		/// Works like build, except that the stored offsets are scaled by the same ratio and shift
		/// the banner away from its anchor.
		/// </summary>
		public void build_広告位置を指定できる様に頑張ったが諦めた関数(){
			this.webview = this.gameObject.AddComponent<WebviewWithEasyMargin>();
			this.webview.init ();

			string s = "WEBVIEW:\n";

			//実際の画面サイズを取得
			float gameScreenWidth = 0;
			float gameScreenHeight = 0;
			float gameScreenMarginTop = 0;
			float gameScreenMarginBottom = 0;
			float gameScreenMarginRight = 0;
			float gameScreenMarginLeft = 0;

			//画面のサイズを取得
			gameScreenWidth = GameEnv.instance.実際の画面width;
			gameScreenHeight = GameEnv.instance.実際の画面height;

			s += "画面幅=" + gameScreenWidth + "\n";
			s += "画面高さ=" + gameScreenHeight + "\n";

			//広告サイズ
			int adNetWidth = 0;
			int adNetHeight = 0;
			if (this.広告タイプ == BannerAttach.ADTYPE_320x50) {
				adNetWidth = 640;
				adNetHeight = 100;
			} else if (this.広告タイプ == BannerAttach.ADTYPE_300x250) {
				adNetWidth = 600;
				adNetHeight = 500;
			} else {
				return;
			}

			s += "バナー幅at640x1136=" + adNetWidth + "\n";
			s += "バナー高さat640x1136=" + adNetHeight + "\n";


			//フレーム比率=ゲーム画面サイズ/フレームサイズ
			float flameRatio = gameScreenWidth / 640;
			float adNetSizeWidth_atScreen = 0;
			float adNetSizeHeight_atScreen = 0;

			// For example, マージンtop 100 on a 1080-wide screen becomes 100 * 1.6875 = 168.75 real
			// pixels.
			float marginTop = this.マージンtop * flameRatio;
			float marginBottom = this.マージンbottom * flameRatio;

			adNetSizeWidth_atScreen = adNetWidth * flameRatio;
			adNetSizeHeight_atScreen = adNetHeight * flameRatio;

			s += "比率=" + flameRatio + "\n";
			s += "バナー幅atネイティブ=" + adNetSizeWidth_atScreen + "\n";
			s += "バナー高さatネイティブ=" + adNetSizeHeight_atScreen + "\n";
			s += "マージンtopatネイティブ=" + marginTop + "\n";
			s += "マージンbottomネイティブ=" + marginBottom + "\n";
			
			{
				// With TOP, a 1920-high screen, a 168.75 banner and marginTop 168.75, the top
				// margin is 168.75 and the bottom margin is 1920 - 168 - 168.75 = 1583.25.
				if ( this.アンカー == BannerAttach.TOP) {
					gameScreenMarginTop = marginTop;
					gameScreenMarginBottom = gameScreenHeight - (int)adNetSizeHeight_atScreen - marginTop;
				} else if ( this.アンカー == BannerAttach.BOTTOM) {
					gameScreenMarginTop = gameScreenHeight - (int)adNetSizeHeight_atScreen-marginBottom;
					gameScreenMarginBottom = marginBottom;
				} else {
					// In the centred case the top and bottom margins always add up to twice
					// verticalMargin, so the offsets only move space from one side to the other.
					float verticalMargin = (gameScreenHeight - adNetSizeHeight_atScreen) / 2;
					gameScreenMarginTop = verticalMargin + marginTop - marginBottom;
					gameScreenMarginBottom = verticalMargin + marginBottom - marginTop;
				}

				float sideMargin = (gameScreenWidth - adNetSizeWidth_atScreen) / 2;
				gameScreenMarginRight = sideMargin;
				gameScreenMarginLeft = sideMargin;

				s += "上=" + gameScreenMarginTop + "\n";
				s += "下=" + gameScreenMarginBottom + "\n";
				s += "右=" + gameScreenMarginRight + "\n";
				s += "左=" + gameScreenMarginLeft + "\n";

				Debug.Log (s);

				this.webview.setMarginWith画面密度 (
					(int)gameScreenMarginLeft,
					(int)gameScreenMarginTop,
					(int)gameScreenMarginRight,
					(int)gameScreenMarginBottom,
					1 //画面密度
				);
			}
			this.url = "https://ads.example/app/" + 広告バナーPHP;

			Dictionary<string,string> keyAndValue = new Dictionary<string, string>(){
				{"OS","android"},
				{"バージョン","100"},
				{"aid","10010"},
				{"param",plist["param"]},
			};
			this.url = Util.replaceUrl (this.url, keyAndValue);

			this.webview.LoadUrl (this.url);
		}
	}
}
