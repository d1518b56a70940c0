/*
 * Reads ad slot definitions from XML and turns a chosen slot into a live ad component. AdWakuVars
 * parses every waku element into an 枠情報 holding its anchor, margin, type and a list of providers,
 * each with a display rate and name/value parameters. Ad, a scene singleton, receives that result
 * through setup. For a slot name it draws one provider with ASP抽選, creates a child GameObject,
 * hands both to a factory such as BannerAttach.バナー生成, and stores the result by slot name for the
 * static getters. Each provider component keeps its own parameter keys, maps anchor and type
 * strings to its SDK's values, and builds a banner that show and hide toggle.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

namespace com.galreno.ad
{
	/// <summary> 広告を管理するクラス </summary>
	public class Ad:MonoBehaviour
	{
		/// <summary>
		/// Created ads keyed by slot name; a name can be created only once per Ad, since
		/// Dictionary.Add throws ArgumentException when the key is already present.
		/// </summary>
		public Dictionary<string, IBannerAttach> 作成バナー一覧 = new Dictionary<string, IBannerAttach>();
		public Dictionary<string, IInterstitialAttach> 作成インターステシャル一覧 = new Dictionary<string, IInterstitialAttach>();
		public Dictionary<string, IMovieAttach> 作成動画広告一覧 = new Dictionary<string, IMovieAttach>();
		
		/// <summary>
		/// Parsed configuration passed in by setup; ToString and the three 作成 methods that take a
		/// slot name read it, so setup must be called before any of them.
		/// </summary>
		private AdWakuVars 広告設定の塊;
		
		public AAAIncentiveAttach インセンティブ広告;
		
		/// <summary> シングルトンへの参照 </summary>
		//インスタンス変数 このクラスを使う人はこの変数を参照する
		public static Ad instance;

		/// <summary> 起動後に実行される </summary>
		void Awake ()
		{
			// Assigned without checking, so if several Ad objects exist, the static getters see
			// the one whose Awake ran last.
			instance = this;
		}
		
		/// <summary> インスペクタで表示するボタン </summary>
		[Button("dump", "情報をダンプする")]
		public bool dumpbutton_placeholder;
		
		/// <summary> セットされている情報を文字列で文字列取得する </summary>
		public override string ToString ()
		{
			return 広告設定の塊.ToString();
		}
		
		/// <summary> ログを吐く </summary>
		public void dump()
		{
			Debug.Log(this.ToString());
		}
		
		/// <summary>
		/// Replaces the whole configuration; ads already created stay in the dictionaries and are
		/// not rebuilt.
		/// </summary>
		public void setup(AdWakuVars x)
		{
			広告設定の塊 = x;
		}
		
		/// <summary>
		/// Looks up the slot, draws a provider, and builds a banner under a new child of this
		/// GameObject; an unknown slot name or a failed draw is logged and nothing is created.
		/// Unlike the interstitial and movie variants it returns nothing, so callers fetch the
		/// banner afterwards with getバナー.
		/// </summary>
		public void バナー作成(string name)
		{
			if (広告設定の塊.枠リスト.ContainsKey(name) == false)
			{
				Debug.Log("バナーの情報がありませんでした name=" + name);
				return;
			}
			
			// ASP抽選 returns null when the random draw lands past the summed rates, for example a
			// draw of 85 on a slot whose rates add up to 80.
			広告ASP a = 広告設定の塊.枠リスト[name].ASP抽選();
			if (a == null)
			{
				Debug.Log("広告抽選に失敗しました name=" + name);
				return;
			}
			
			// Parenting to this GameObject keeps every created ad object grouped under Ad in the
			// hierarchy.
			GameObject t = new GameObject();
			t.transform.SetParent(this.gameObject.transform);
			IBannerAttach banner = BannerAttach.バナー生成(t, 広告設定の塊.枠リスト[name], a);
			
			作成バナー一覧.Add(name, banner);
		}
		
		/// <summary>
		/// Same lookup, draw and child-object flow as バナー作成, but it returns the created
		/// interstitial, or null when the slot is unknown or the draw fails.
		/// </summary>
		public IInterstitialAttach インターステシャル作成(string name)
		{
			if (広告設定の塊.枠リスト.ContainsKey(name) == false)
			{
				Debug.Log("バナーの情報がありませんでした name=" + name);
				return null;
			}
			
			広告ASP a = 広告設定の塊.枠リスト[name].ASP抽選();
			if (a == null)
			{
				Debug.Log("広告抽選に失敗しました name=" + name);
				return null;
			}
			
			GameObject t = new GameObject();
			t.transform.SetParent(this.gameObject.transform);
			IInterstitialAttach interstitial = InterstitialAttach.インターステシャル生成(t, 広告設定の塊.枠リスト[name], a);
			
			作成インターステシャル一覧.Add(name, interstitial);
			return interstitial;
		}
		
		/// <summary>
		/// Same flow again for video ads, returning the created object or null on an unknown slot
		/// or a failed draw.
		/// </summary>
		public IMovieAttach 動画広告作成(string name)
		{
			if (広告設定の塊.枠リスト.ContainsKey(name) == false)
			{
				Debug.Log("動画広告の情報がありませんでした name=" + name);
				return null;
			}
			
			広告ASP a = 広告設定の塊.枠リスト[name].ASP抽選();
			if (a == null)
			{
				Debug.Log("広告抽選に失敗しました name=" + name);
				return null;
			}
			
			GameObject t = new GameObject();
			t.transform.SetParent(this.gameObject.transform);
			IMovieAttach movie = MovieAttach.動画広告生成(t, 広告設定の塊.枠リスト[name], a);
			
			作成動画広告一覧.Add(name, movie);
			return movie;
		}

        /// <summary>
        /// Needs no slot configuration: it adds the incentive component on a child with a fixed
        /// name and keeps it in インセンティブ広告, replacing any earlier reference.
        /// </summary>
        public void インセンティブ広告作成()
        {
            GameObject t = new GameObject();
            t.transform.SetParent(this.gameObject.transform);
            t.name = "AAA[成果報酬広告]";
            インセンティブ広告 = t.AddComponent<AAAIncentiveAttach>();
        }
		
		/// <summary>
		/// Returns null both when no Ad has run Awake and when no banner was created under the
		/// name, so callers cannot tell these cases apart.
		/// </summary>
		public static IBannerAttach getバナー(string name)
		{
			if (instance == null)
			{
				return null;
			}
			
			if (!instance.作成バナー一覧.ContainsKey(name))
			{
				return null;
			}
			
			return instance.作成バナー一覧[name];
		}
		
		public static IInterstitialAttach getインターステシャル(string name)
		{
			if (instance == null)
			{
				return null;
			}
			
			if (!instance.作成インターステシャル一覧.ContainsKey(name))
			{
				return null;
			}
			
			return instance.作成インターステシャル一覧[name];
		}
		
		public static IMovieAttach get動画広告(string name)
		{
			if (instance == null)
			{
				return null;
			}
			
			if (!instance.作成動画広告一覧.ContainsKey(name))
			{
				return null;
			}
			
			return instance.作成動画広告一覧[name];
		}

        /// <summary>
        /// Unlike the other getters this reads instance without a null check, so an Ad must already
        /// have run Awake; the result is null until インセンティブ広告作成 has been called.
        /// </summary>
        public static AAAIncentiveAttach getインセンティブ広告()
        {
            return instance.インセンティブ広告;
        }

	}
	
	///--------------------------------------------------------------------------------------

	/// <summary> 広告のASPパラメータを保持するクラス </summary>
	public class 広告ASPパラメータ
	{
		public string パラメーター名;
		public string 値;
	}
	
	/// <summary> 広告のASPを保持するクラス </summary>
	public class 広告ASP
	{
		/// <summary>
		/// Percentage share out of 100: ASP抽選 gives each provider the next 表示レート consecutive draw
		/// values from 0 to 99, in list order.
		/// </summary>
		public int 表示レート;
		public List<広告ASPパラメータ> パラメータリスト;
		public string ASP名;
	}
	
	/// <summary> 広告の枠情報を保持するクラス </summary>
	public class 枠情報
	{
		/// <summary>設定した広告のプロパティ名</summary>
		public string 枠名;
		/// <summary>アンカーtop,center,bottom</summary>
		public string アンカー;
		/// <summary>マージン</summary>
		public int マージン;
		/// <summary>広告タイプ</summary>
		public string 広告タイプ;
		
		/// <summary>
		/// Providers in XML order; this order decides which range of draw values each provider
		/// owns.
		/// </summary>
		public List<広告ASP> AspList;
		
		// One Random shared by every call, so slots drawn close together still draw independently.
		static System.Random r = new System.Random();
		
		/// <summary>広告ASPを抽選する</summary>
		public 広告ASP ASP抽選()
		{
			// Draws 0 to 99 inclusive. With rates 30 and 70, the first provider owns 0–29 and the
			// second 30–99. With rates 80 and 50, the second only gets 80–99, so rates past a
			// running total of 100 are cut off. An empty list always yields null.
			int t = r.Next(0, 100);
			
			int レートの最小値 = 0;
			int レートの最大値 = 0;
			
			//全ての広告ASPを走査
			foreach (広告ASP a in AspList)
			{
				//レートの最大値を得る
				レートの最大値 = レートの最小値 + a.表示レート;
				
				//抽選値がレートの範囲に入っていれば、表示対象となる
				if (レートの最小値 <= t && レートの最大値 > t)
				{
					return a;
				}
				
				//次のレートの範囲をセットしておく
				//レートの最大値　=　次のレートの最小値
				レートの最小値 = レートの最大値;
			}
			
			// Reached when the draw is at or above the total of all rates, e.g. rates 60 and 20
			// with a draw of 90.
			return null;
		}
	}
	
	///--------------------------------------------------------------------------------------

	/// <summary> xmlを読み込んで内容を保持するクラス </summary>
	public class AdWakuVars
	{
		/// <summary>
		/// Slot name to slot, filled once by the constructor.
		/// </summary>
		public Dictionary<string,枠情報> 枠リスト;
		
		/// <summary>
		/// Walks each waku element, then the asp elements inside it, then their param elements,
		/// building the nested 枠情報, 広告ASP and 広告ASPパラメータ objects in document order.
		/// </summary>
		public AdWakuVars(XmlDocument x)
		{
            // GetElementsByTagName searches all descendants, so waku elements are found at any
            // depth in the document.
            XmlNodeList wakuNodeList = x.GetElementsByTagName("waku");
            枠リスト = new Dictionary<string, 枠情報>();

            for (int i = 0; i < wakuNodeList.Count; i++)
            {
                System.Xml.XmlElement wakuNode = (System.Xml.XmlElement)wakuNodeList.Item(i);
                枠情報 t = new 枠情報();
                t.枠名 = wakuNode.GetAttribute("name");
                t.アンカー = wakuNode.GetAttribute("anchor");
                // GetAttribute gives an empty string for a missing attribute; a missing or empty
                // margin becomes 0, while any other non-integer text makes int.Parse throw
                // FormatException and ends the whole parse.
                string margin = wakuNode.GetAttribute("margin") ?? string.Empty;
                margin = margin == string.Empty ? "0" : margin;
                t.マージン = int.Parse(margin);
                t.広告タイプ = wakuNode.GetAttribute("type");
                t.AspList = new List<広告ASP>();

                //ASPのプロパティを取得
                XmlNodeList aspNodeList = wakuNode.GetElementsByTagName("asp");
                for (int k = 0; k < aspNodeList.Count; k++)
                {
                    System.Xml.XmlElement aspNode = (System.Xml.XmlElement)aspNodeList.Item(k);

                    広告ASP a = new 広告ASP();
                    a.ASP名 = aspNode.GetAttribute("name");
                    // rate has no default: a missing or non-numeric rate throws FormatException.
                    a.表示レート = int.Parse(aspNode.GetAttribute("rate"));
                    a.パラメータリスト = new List<広告ASPパラメータ>();

                    //ASPパラメータを取得
                    XmlNodeList paramsNodeList = aspNode.GetElementsByTagName("param");
                    for (int m = 0; m < paramsNodeList.Count; m++)
                    {
                        System.Xml.XmlElement paramsNode = (System.Xml.XmlElement)paramsNodeList.Item(m);
                        広告ASPパラメータ ap = new 広告ASPパラメータ();
                        ap.パラメーター名 = paramsNode.GetAttribute("name");
                        ap.値 = paramsNode.GetAttribute("value");
                        a.パラメータリスト.Add(ap);
                    }
                    t.AspList.Add(a);
                }

                // Two waku elements with the same name make Add throw ArgumentException.
                枠リスト.Add(t.枠名, t);
            }
			
		}
		
		/// <summary> セットされている値を文字列で文字列取得する </summary>
		public override string ToString ()
		{
			if(枠リスト == null)
			{
				return "null";
			}

			// Builds one block per slot, e.g. main(banner320x50/bottom/0){ then a line such as
			// [name](100%)  key=value/ per provider, then }.
			string t = string.Empty;
			
			foreach (KeyValuePair<string, 枠情報> k in 枠リスト)
			{
				t += k.Key + "(" + k.Value.広告タイプ + "/" + k.Value.アンカー + "/" + k.Value.マージン + ")";
				
				t+="{\n";
                foreach (広告ASP asp in k.Value.AspList)
				{
					t += "  [" + asp.ASP名 + "](" + asp.表示レート + "%)  ";
					foreach (広告ASPパラメータ ap in asp.パラメータリスト)
					{
						t += ap.パラメーター名 + "=" + ap.値 + "/";
					}
					t+="\n";
				}
				t+="}\n";
			}
			return t;
		}
	}
	
	///--------------------------------------------------------------------------------------

	/// <summary> 汎用バナー広告を管理するクラス </summary>
	//バナーの場合
	//type->banner320x50 or bannr300x250
	//anchor->top/center/bottom
	//param[1-n]->パラメーター1-nを指定します。
	
	public class BannerAttach : MonoBehaviour
	{
		//320:50サイズのバナー
		public const string ADTYPE_320x50 = "banner320x50";
		
		//300x250サイズのバナー
		public const string ADTYPE_300x250 = "banner300x250";
		
		//バナーを上に配置
		public const string TOP = "top";
		//バナーを真ん中に配置
		public const string CENTER = "center";
		//バナーを下に配置
		public const string BOTTOM = "bottom";

		/// <summary> バナー広告オブジェクトを生成する </summary>
		public static IBannerAttach バナー生成(GameObject 割当GO, 枠情報 w, 広告ASP a)
		{
			//タイプが不正な場合は処理を行わない
			if (w.広告タイプ != BannerAttach.ADTYPE_320x50 && w.広告タイプ != BannerAttach.ADTYPE_300x250)
			{
				// Rejects any type other than the two banner sizes before a component is added, so
				// a slot of another type leaves 割当GO empty and the result is null.
				Debug.Log("バナーの広告タイプが不正です name=[" + w.広告タイプ + "]");
				return null;
			}
			
			// Picks the component from the drawn provider's name; a name not listed here,
			// including an empty one, falls back to WebBannerAttach.
			IBannerAttach banner;
			//ASPの種類に応じて、広告オブジェクトを生成
			if (a.ASP名 == "imobile")
			{
				banner = 割当GO.AddComponent<ImobileBannerAttach>();
			}
			else if (a.ASP名 == "nend")
			{
				banner = 割当GO.AddComponent<NendBannerAttach>();
			}
			else if (a.ASP名 == "zucks")
			{
				banner = 割当GO.AddComponent<ZucksBannerAttach>();
			}
			else if (a.ASP名 == "googleads")
			{
				banner = 割当GO.AddComponent<GoogleAdsBannerAttach>();
			}
			else
			{
				banner = 割当GO.AddComponent<WebBannerAttach>();
			}
			
			//生成に失敗したら処理をしない
			if (banner == null)
			{
				return null;
			}
			
			// The name is set before build because ImobileBannerAttach.build registers
			// gameObject.name with its plugin; the format is ASP名[type](slot name).
			割当GO.name = a.ASP名 + "[" + w.広告タイプ + "](" + w.枠名 + ")";
			// The setters run before build so build sees type, anchor and parameters; each
			// provider class in this file drops parameter keys outside its own list.
			banner.settype(w.広告タイプ);
			banner.setposition(w.アンカー);
			foreach (広告ASPパラメータ p in a.パラメータリスト)
			{
				banner.setparam(p.パラメーター名, p.値);
			}
			// GoogleAdsBannerAttach and ImobileBannerAttach hide their banner right after creating
			// it, so it stays hidden until show is called.
			banner.build();
			return banner;
		}
	}
	
	///--------------------------------------------------------------------------------------

	#region GOOGLEADS

	/// <summary> バナー広告を管理するクラス GOOGLEADS </summary>
	//type->banner320x50 or bannr300x250
	//anchor->top/center/bottom
	public class GoogleAdsBannerAttach:MonoBehaviour, IBannerAttach
	{
		/// <summary>
		/// Tracks the last show or hide call; load and failure events do not change it.
		/// </summary>
		public bool 表示中;
		public int adViewId;
		public string アンカー;
		public string 広告タイプ;
		/// <summary>
		/// Height recorded by build: 50 for banner320x50, 250 for banner300x250; otherwise it stays
		/// 0.
		/// </summary>
		public int 広告高さ;
		
		/// <summary> インスペクタで表示するボタン </summary>
		[Button("dump", "情報をダンプする")]
		public bool dumpbutton_placeholder;
		
		/// <summary>
		/// Allowed parameter keys with their values; only unitid is accepted, seeded here with an
		/// empty string.
		/// </summary>
		public Dictionary<string, string> plist;
		
		/// <summary>
		/// Created only in build; show and hide call it directly, so build must have created it
		/// first.
		/// </summary>
		private GoogleMobileAds.Api.BannerView bannerView;
		
		public GoogleAdsBannerAttach()
		{
			plist = new Dictionary<string, string>(){
				{"unitid",string.Empty}
			};
		}
		
		/// <summary> ログを吐く </summary>
		public void dump()
		{
			Debug.Log(this.ToString());
		}
		
		/// <summary> セットされている情報を文字列で文字列取得する </summary>
		public override string ToString ()
		{
			string s = string.Empty;
			foreach(KeyValuePair<string, string> c in plist)
			{
				s += c.Key + "=" + c.Value + "/";
			}
			return s;
		}
		
		/// <summary> パラメータを登録する </summary>
		public void setparam(string k, string v)
		{
			// Unknown keys are dropped without a log, so a misspelled param name in the XML leaves
			// unitid empty.
			if (plist.ContainsKey(k) == false)
			{
				return;
			}
			plist[k] = v;
		}
		
		/// <summary> バナーを表示する位置をセットする </summary>
		public void setposition(string a)
		{
			アンカー = a;
		}
		
		public void settype(string s)
		{
			// An unsupported type is logged and leaves 広告タイプ as it was, which then makes build
			// return before creating a view.
			if (s != BannerAttach.ADTYPE_320x50 && s != BannerAttach.ADTYPE_300x250)
			{
				Debug.Log("unitid 不正なサイズ指定");
				return;
			}
			
			広告タイプ = s;
		}

		public int getheight()
		{
			return 広告高さ;
		}
		
		/// <summary> パラメータをもとに、各種変数を割り当てる </summary>
		public void build ()
		{
			// top and bottom map to the SDK's Top and Bottom; center and every other value,
			// including an empty anchor, map to Center.
			GoogleMobileAds.Api.AdPosition pos;
			if (アンカー == BannerAttach.TOP)
			{
				pos = GoogleMobileAds.Api.AdPosition.Top;
			}
			else if (アンカー == BannerAttach.BOTTOM)
			{
				pos = GoogleMobileAds.Api.AdPosition.Bottom;
			}
			else
			{
				//それ以外は指定としてみなす
				pos = GoogleMobileAds.Api.AdPosition.Center;
			}

			GoogleMobileAds.Api.AdSize ss;
			if (広告タイプ == BannerAttach.ADTYPE_320x50)
			{
				ss = GoogleMobileAds.Api.AdSize.Banner;
				広告高さ = 50;
			}
			else if (広告タイプ == BannerAttach.ADTYPE_300x250)
			{
				ss = GoogleMobileAds.Api.AdSize.MediumRectangle;
				広告高さ = 250;
			}
			else
			{
				// Reached only when no supported type was set; no view is created and 広告高さ stays
				// 0.
				return;
			}
			
			// The view is built from the unitid parameter, the chosen size and the position.
			bannerView = new GoogleMobileAds.Api.BannerView(plist["unitid"], ss, pos);
			
			//広告が読み込み終わり、広告が表示される様になった時に呼び出されます
			bannerView.OnAdLoaded += HandleOnAdLoaded;

			//広告の取得が失敗した時に呼び出されます。
			bannerView.OnAdFailedToLoad += HandleOnAdFailedToLoad;
			//広告が閉じられる時に呼び出されます。
			bannerView.OnAdClosed += HandleOnAdClosed;
			//アプリケーションが広告で置き換えられた時に呼ばれます。（例：ブラウザ）
			bannerView.OnAdLeavingApplication += HandleOnAdLeavingApplication;

			GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
			// LoadAd starts the request, and the Hide right after keeps the banner invisible until
			// show is called, whether or not loading has finished.
			bannerView.LoadAd(request);
			
			//読みこみ完了してから表示する
			bannerView.Hide();
		}

		/// <summary> バナーを表示 </summary>
		public void show()
		{
			bannerView.Show();
			表示中 = true;
		}

		/// <summary> バナーを隠す </summary>
		public void hide()
		{
			bannerView.Hide();
			表示中 = false;
		}
		
        #region リスナー
        //広告が読み込み終わり、広告が表示される様になった時に呼び出されます
        public void HandleOnAdLoaded(object sender, EventArgs args)
        {
        }

        //広告の取得が失敗した時に呼び出されます。
        public void HandleOnAdFailedToLoad(object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs args)
        {
            // A failure is only logged; the view keeps its current shown or hidden state and no
            // new request is made here.
            Debug.Log("GoogleAdsBannerAttach HandleOnAdFailedToLoad:args=" + args.Message);
        }

        //広告が閉じられる時に呼び出されます。
        public void HandleOnAdClosed(object sender, EventArgs args)
        {
        }

        //アプリケーションが広告で置き換えられた時に呼ばれます。（例：ブラウザ）
        public void HandleOnAdLeavingApplication(object sender, EventArgs args)
        {
        }

        #endregion
		
	}
	#endregion
	
	///--------------------------------------------------------------------------------------

	#region IMOBILE
	/// <summary> バナー広告を管理するクラス IMOBILE </summary>
	//type->banner320x50 or bannr300x250
	//anchor->top/center/bottom
	//sid->spotid受けた
	//mid->メディアID
	public class ImobileBannerAttach:MonoBehaviour, IBannerAttach
	{
		public bool 表示中;
		/// <summary>
		/// Handle returned by the plugin's show call in build; setVisibility uses it, so show and
		/// hide depend on build having run.
		/// </summary>
		public int adViewId;
		public string アンカー;
		public string 広告タイプ;
		public int 広告高さ;
		
		/// <summary> インスペクタで表示するボタン </summary>
		[Button("dump", "情報をダンプする")]
		public bool dumpbutton_placeholder;
		
		/// <summary>
		/// Accepted keys pid, mid and sid, seeded empty; sid names the spot in registerInline,
		/// start and show.
		/// </summary>
		public Dictionary<string, string> plist;
		
		public ImobileBannerAttach()
		{
			plist = new Dictionary<string, string>(){
				{"pid",string.Empty},
				{"mid",string.Empty},
				{"sid",string.Empty}
			};
		}
		
		/// <summary> ログを吐く </summary>
		public void dump()
		{
			Debug.Log(this.ToString());
		}
		
		/// <summary> セットされている情報を文字列で文字列取得する </summary>
		public override string ToString ()
		{
			string s = string.Empty;
			foreach(KeyValuePair<string, string> c in plist)
			{
				s += c.Key + "=" + c.Value + "/";
			}
			return s;
		}
		
		/// <summary> パラメータを登録する </summary>
		public void setparam(string k, string v)
		{
			if (plist.ContainsKey(k) == false)
			{
				return;
			}
			plist[k] = v;
		}
		
		/// <summary> バナーを表示する位置をセットする </summary>
		public void setposition(string a)
		{
			アンカー = a;
		}
		
		public void settype(string s)
		{
			if (s != BannerAttach.ADTYPE_320x50 && s != BannerAttach.ADTYPE_300x250)
			{
				Debug.Log("IMOBILE 不正なサイズ指定");
				return;
			}
			
			広告タイプ = s;
		}

		public int getheight()
		{
			return 広告高さ;
		}
		
		/// <summary> パラメータをもとに、各種変数を割り当てる </summary>
		public void build ()
		{
			// Registration and start happen before the size check, so they run even when no
			// supported type was set.
			IMobileSdkAdsUnityPlugin.registerInline(plist["pid"], plist["mid"], plist["sid"]);
			IMobileSdkAdsUnityPlugin.start(plist["sid"]);

			IMobileSdkAdsUnityPlugin.AdValignPosition anchorposition;
            if (アンカー == BannerAttach.TOP)
			{
				anchorposition = IMobileSdkAdsUnityPlugin.AdValignPosition.AdImobileSdkAdsValignTop;
			}
			else if (アンカー == BannerAttach.BOTTOM)
			{
				anchorposition = IMobileSdkAdsUnityPlugin.AdValignPosition.AdImobileSdkAdsValignBottom;
			}
			else
			{
				//それ以外は指定としてみなす
				anchorposition = IMobileSdkAdsUnityPlugin.AdValignPosition.AdImobileSdkAdsValignMiddle;
			}
			
			IMobileSdkAdsUnityPlugin.AdType adsize;
			// banner320x50 maps to the plugin's 320x48 type, yet 広告高さ records 50.
			if (広告タイプ == BannerAttach.ADTYPE_320x50)
			{
				adsize = IMobileSdkAdsUnityPlugin.AdType.AdImobileSdkAdsTypeBanner320x48;
				広告高さ = 50;
			}
			else if (広告タイプ == BannerAttach.ADTYPE_300x250)
			{
				adsize = IMobileSdkAdsUnityPlugin.AdType.AdImobileSdkAdsTypeBanner300x250;
				広告高さ = 250;
			}
			else
			{
				return;
			}
			

            // Horizontal alignment is fixed to centre; the vertical one comes from the anchor,
            // with anything other than top or bottom meaning middle.
            adViewId = IMobileSdkAdsUnityPlugin.show(plist["sid"], adsize, IMobileSdkAdsUnityPlugin.AdAlignPosition.AdImobileSdkAdsHalignCenter, anchorposition, true);
			//デリゲートに自分の名前を登録
			IMobileSdkAdsUnityPlugin.addObserver(this.gameObject.name);
			// Leaves the spot hidden, so 表示中 is false once build returns.
			this.hide();
		}

		/// <summary> バナーを表示 </summary>
		public void show()
		{
			IMobileSdkAdsUnityPlugin.setVisibility(adViewId, true);
			表示中 = true;
		}

		/// <summary> バナーを隠す </summary>
		public void hide()
		{
			IMobileSdkAdsUnityPlugin.setVisibility(adViewId, false);
			表示中 = false;
		}
		
        #region リスナー

        private void imobileSdkAdsSpotDidReady(string value)
        {
        }

        private void imobileSdkAdsSpotDidShow(string value)
        {
        }

        private void imobileSdkAdsSpotDidClick(string value)
        {
        }

        private void imobileSdkAdsSpotDidClose(string value)
        {
        }

        private void imobileSdkAdsSpotDidFail(string spotIdAndFailReason)
        {
            // Readable texts for failure codes 1 to 9, built anew on each failure.
            var errorMap = new Dictionary<string, string>
            {
                {"1", "権限エラー 設定されたスポット情報に誤りがあります。"},
                {"2", "データ不備 ネットワークのレスポンスデータに誤りがあります。"},
                {"3", "ネットワーク未接続\tネットワークが使用できません。"},
                {"4", "ネットワークエラー\t通信中にネットワークエラーが発生しました。"},
                {"5", "不明なエラー 不明なエラーが発生しました。"},
                {"6", "広告取得中 広告準備中のため、広告の表示がキャンセルされました。"},
                {"7", "広告切れ 配信できる広告がありませんでした。"},
                {"8", "広告表示 タイムアウト\t広告表示処理がタイムアウトによりキャンセルされました。"},
                {"9", "パーミッション エラー AndroidManifest.xmlの、記述が不足しています。"}
            };
    
            // The argument is split as spotId,code: without a comma, index [1] throws
            // IndexOutOfRangeException, and a code outside 1 to 9 makes the errorMap lookup throw
            // KeyNotFoundException before anything is logged.
            string value = spotIdAndFailReason.Split(',')[0];
            var errorCode = spotIdAndFailReason.Split(',')[1];
            var errorMsg = errorMap[errorCode];
            
            Debug.Log("imobileSdkAdsSpotDidFail:fail=" + spotIdAndFailReason + "/" + errorMsg);

        }
        #endregion
		
	}
	#endregion
	
	///--------------------------------------------------------------------------------------

	#region NEND

	/// <summary> バナー広告を管理するクラス NEND </summary>
	//type->banner320x50 or bannr300x250
	//anchor->top/center/bottom
	//apikey->nendapikey
	//spotid->nendspotid
	public class NendBannerAttach:MonoBehaviour, IBannerAttach
	{
		public bool 表示中;
		public string アンカー;
		public string 広告タイプ;
		public int 広告高さ;
		
		/// <summary>
		/// Accepted keys apikey and spotid; both go to setAccountAndroid in build.
		/// </summary>
		public Dictionary<string, string> plist;
		
		/// <summary>
		/// Banner component that build adds to this same GameObject.
		/// </summary>
		private NendUnityPlugin.AD.GalrenoNendAdBanner nend;

		/// <summary>
		/// Read and written only by the two methods at the end of the class.
		/// </summary>
		public int マージンtop;
		
		public int マージンbottom;
		
		public NendBannerAttach()
		{
			plist = new Dictionary<string, string>(){
				{"apikey",string.Empty},
				{"spotid",string.Empty}
			};
		}

		/// <summary> パラメータを登録する </summary>
		public void setparam(string k, string v)
		{
			if (plist.ContainsKey(k) == false)
			{
				return;
			}
			plist[k] = v;
		}
		
		/// <summary> バナーを表示する位置をセットする </summary>
		public void setposition(string a)
		{
			アンカー = a;
		}
		
		public void settype(string s)
		{
			if (s != BannerAttach.ADTYPE_320x50 && s != BannerAttach.ADTYPE_300x250)
			{
				Debug.Log("NEND 不正なサイズ指定");
				return;
			}
			
			広告タイプ = s;
		}

		public int getheight()
		{
			return 広告高さ;
		}
		
		/// <summary> パラメータをもとに、各種変数を割り当てる </summary>
		public void build ()
		{
			// Every option, including a zero margin on every side, and every event handler are set
			// before makebanner is called.
			nend = this.gameObject.AddComponent<NendUnityPlugin.AD.GalrenoNendAdBanner>();
			nend.setAccountAndroid(plist["apikey"], plist["spotid"]);
			nend.setautomaticDisplay(false);
			nend.setadjustSize(true);
			nend.setoutputLog(true);
			nend.setSize(広告タイプ);
			nend.setMargin(0f, 0f, 0f, 0f);
			// The anchor string is passed through unchanged, so its meaning is left to the
			// component.
			nend.setGravity(アンカー);
			
			#region イベントハンドラ登録
			nend.AdLoaded += OnFinishLoadBannerAd;
			nend.AdReceived += OnReceiveBannerAd;
			nend.AdFailedToReceive += OnFailToReceiveBannerAd;
			nend.AdClicked += OnClickBannerAd;
			nend.AdBacked += OnDismissScreen;
			#endregion
			
			nend.makebanner();

			// Height is set after the banner is made; for an unsupported type it stays 0.
			if (広告タイプ == BannerAttach.ADTYPE_320x50)
			{
				広告高さ = 50;
			}
			else if (広告タイプ == BannerAttach.ADTYPE_300x250)
			{
				広告高さ = 250;
			}
			else
			{
				return;
			}

		}

		/// <summary> バナーを表示 </summary>
		public void show()
		{
			nend.Show();
			表示中 = true;
		}

		/// <summary> バナーを隠す </summary>
		public void hide()
		{
			nend.Hide();
			表示中 = false;
		}
		
		#region リスナー
		//バナーの読み込み完了時、この関数を呼ぶ
		public void OnFinishLoadBannerAd(object sender, EventArgs args)
		{
		}

		//バナーが押された時、この関数を呼ぶ
		public void OnClickBannerAd(object sender, EventArgs args)
		{
		}

		//バナーが受信された時、この関数を呼ぶ
		public void OnReceiveBannerAd(object sender, EventArgs args)
		{
		}

		/// <summary>
		/// Only logs the message; no new request is made here.
		/// </summary>
		public void OnFailToReceiveBannerAd(object sender, NendUnityPlugin.Common.NendAdErrorEventArgs args)
		{
			Debug.Log("NEND バナー広告の受信に失敗しました。エラーメッセージ: " + args.Message);
		}
		
		public void OnDismissScreen(object sender, EventArgs args)
		{
		}
		#endregion
		
		#region 広告位置を指定できる様に頑張ったが諦めた関数
		/// <summary>
		/// Puts m into one margin and zeroes the other: a top anchor fills the top margin, a bottom
		/// anchor the bottom one, and any other anchor fills top when m is 0 or more and bottom
		/// when it is negative.
		/// </summary>
		public void setposition_広告位置を指定できる様に頑張ったが諦めた関数(string a, int m)
		{
			アンカー = a;
			マージンtop = 0;
			マージンbottom = 0;
			
			if (アンカー == BannerAttach.TOP)
			{
				マージンtop = m;
			}
			else if (アンカー == BannerAttach.BOTTOM)
			{
				マージンbottom = m;
			}
			else if (m >= 0)
			{
				マージンtop = m;
			}
			else
			{
				マージンbottom = m;
			}
		}
		
		public void build_広告位置を指定できる様に頑張ったが諦めた関数()
		{
			nend = this.gameObject.AddComponent<NendUnityPlugin.AD.GalrenoNendAdBanner>();
			
			// Screen width divided by GameEnv.get画面密度(), compared with 640: e.g. 1080 at density 3
			// gives w 360 and scale 0.5625, so a top margin of 100 becomes 56.25.
			float w = 0f;
			float dp = GameEnv.get画面密度();
			w = GameEnv.instance.実際の画面width / dp;
			
			float scale = w / 640.0f;
			
			float tp = マージンtop * scale;
			float bp = マージンbottom * scale;
			
			nend.setAccountAndroid(plist["apikey"], plist["spotid"]);
			nend.setautomaticDisplay(false);
			nend.setadjustSize(true);
			nend.setoutputLog(true);
			nend.setSize(広告タイプ);
			// Only the top and bottom margins are scaled; left and right stay 0.
			nend.setMargin(0f, tp, 0f, bp);
			nend.setGravity(アンカー);
			
			#region イベントハンドラ登録
			nend.AdLoaded += OnFinishLoadBannerAd;
			nend.AdReceived += OnReceiveBannerAd;
			nend.AdFailedToReceive += OnFailToReceiveBannerAd;
			nend.AdClicked += OnClickBannerAd;
			nend.AdBacked += OnDismissScreen;
			#endregion
			
			nend.makebanner();

			if (広告タイプ == BannerAttach.ADTYPE_320x50)
			{
				広告高さ = 50;
			}
			else if (広告タイプ == BannerAttach.ADTYPE_300x250)
			{
				広告高さ = 250;
			}
			else
			{
				return;
			}
		}
		#endregion
	}
	#endregion

}
