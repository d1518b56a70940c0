/*
 * Main game-screen controller that loads the extra game scenes, wires the buttons, views and item
 * box, and manages banner visibility, clear reporting and the dialogue panel. When GameEnv is not
 * yet configured, Awake loads gameenv, runs GameEnv.setup and, on success, loads gamefront, ui and
 * commonitems and calls setup a frame later. When it is already configured, Awake only loads those
 * scenes and Start schedules setup instead. setup binds everything and finally invokes the
 * callback given to set設定終了, so that callback must be registered before setup runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Text;

using UnityEngine;
using UnityEngine.SceneManagement;

using com.galreno;
using com.galreno.ad;
using com.galreno.adv;
using com.galreno.adv.ui;

public class gamebase : MonoBehaviour
{
	public GameViews Views;
	public GameViewsForFront UpViews;
	public ItemBox itembox;
	public TextArea infolabel;
	public gamefront front;               // 他オブジェクト参照用

	/// <summary>
	/// Holds "normal" or "up"; フッター表示 shows the "フッターアップ" banner only for "up" and the "フッター"
	/// banner for any other value.
	/// </summary>
	public static string 現在のフッター = "normal";             // ポーズ時の処理で必要な「現在の状態」格納用

	/// <summary>
	/// Must be set through set設定終了 before setup runs, because setup invokes it at its end without a
	/// null check.
	/// </summary>
	private Action onCompleteSetup;
    
	public bool スクロール表示中;
	public bool テキスト表示中;

	private TextArea セリフテキスト;
	public bool セリフ表示中;
	private kyakuhonManager.脚本内容 実行中脚本;
	/// <summary>
	/// Handle to the running letter-by-letter coroutine, kept so セリフ表示 can stop it before starting
	/// the next line.
	/// </summary>
	private Coroutine 順次文字表示;


	void Awake ()
	{			
		StartCoroutine (setupGameEnv ());                 // ゲーム始動前にシーンロード完了しておく必要がある              
	}

	IEnumerator setupGameEnv ()
	{	
		if (!GameEnv.is設定完了 ()) {
			SceneManager.LoadScene ("MyGameAsset/Scene/gameenv", LoadSceneMode.Additive);         // 必要なシーンをロードしておく
			// Waits one frame so the additively loaded gameenv scene is in place before
			// GameEnv.setup runs.
			yield return null;
			GameEnv.setup (() => {
				SceneManager.LoadScene ("MyGameAsset/Scene/gamefront", LoadSceneMode.Additive);           //ゲーム画面シーンロード
				SceneManager.LoadScene ("MyGameAsset/Scene/ui", LoadSceneMode.Additive);           //ゲーム画面シーンロード
				SceneManager.LoadSceneAsync ("MyGameAsset/Scene/commonitems", LoadSceneMode.Additive);           //ゲーム画面シーンロード
				// The one-frame delay lets the scenes loaded just above appear before setup
				// searches them for objects.
				StartCoroutine (wait1frame (setup));
			}, () => {
				Debug.LogError ("初期化に失敗しました");
			});
		} else {
			SceneManager.LoadScene ("MyGameAsset/Scene/gamefront", LoadSceneMode.Additive);           //ゲーム画面シーンロード
			SceneManager.LoadScene ("MyGameAsset/Scene/ui", LoadSceneMode.Additive);           //ゲーム画面シーンロード
			SceneManager.LoadSceneAsync ("MyGameAsset/Scene/commonitems", LoadSceneMode.Additive);           //ゲーム画面シーンロード
		}
	}

	public void set設定終了 (Action a)
	{
		onCompleteSetup = a;
	}

	void Start ()
	{
		// When GameEnv is not configured, setupGameEnv schedules setup itself after a successful
		// GameEnv.setup, so this guard keeps setup from running twice.
		if (GameEnv.is設定完了 ()) {
			// bootからの起動直後はsetupGameEnvが呼ばれないので、Startでsetupを呼ぶ
			StartCoroutine (wait1frame (setup));
		}
	}

	IEnumerator wait1frame (System.Action a)
	{
		yield return null;
		a.Invoke ();
	}

	private void setup ()
	{
		setup_serifu ();
		// The gamefront object comes from the gamefront scene; if it is absent, the next line
		// throws.
		front = FindObjectOfType<gamefront> ();
		// ゲーム画面復帰 reshows the header and footer banners, undoing what onTapMENUボタン hides before
		// the menu opens.
		front.onゲーム画面復帰 = () => {
			ゲーム画面復帰 ();
		};
		Views = GameViews.Find ("Views");
		Views.onShow = onShow背景;
		UpViews = GameViewsForFront.Find ("UpViews");
		UpViews.onShow = onShowアップ画面;
		itembox = ItemBox.Find ("アイテムボックス");
		itembox.onShowCall (onShowCallアイテムボックス);
		commonItems.instance.アイテム初期設定 (this);
		SceneObject.Find ("右ボタン").onClick (onTap右ボタン);
		SceneObject.Find ("左ボタン").onClick (onTap左ボタン);
		SceneObject.Find ("閉じるボタン").onClick (onTap閉じるボタン);
		SceneObject.Find ("MENUボタン").onClick (onTapMENUボタン);
		SceneObject.Find ("DEBUGボタン").onClick (onTapDEBUGボタン);

		// 広告の配置が画面下ギリギリにある端末も居たので、余白分だけ上に挙げてみる
		int y = (int)(SceneObject.Find ("閉じるボタン").recttransform.anchoredPosition.y) + int.Parse (PlayerPrefs.GetString ("広告とボタンの余白", "0"));
		SceneObject.Find ("閉じるボタン").setY (y);
		SceneObject.Find ("右ボタン").setY (y);
		SceneObject.Find ("左ボタン").setY (y);

		// Called last so the callback sees the views, item box and buttons already bound.
		onCompleteSetup ();
	}

	public void onTapDEBUGボタン (SceneObject me)
	{
		RectTransform rect = GameObject.Find ("DEBUGスクロール").GetComponent<RectTransform> ();
		// Hiding moves the panel 1000 units to the right rather than deactivating it; showing
		// returns it to the origin and refreshes the flag list from GameStat.
		if (スクロール表示中) {
			// 非表示にする
			スクロール表示中 = false;
			rect.localPosition = new Vector3 (1000, 0, 0);
		} else {
			// 表示する
			スクロール表示中 = true;
			rect.localPosition = new Vector3 (0, 0, 0);
			TextArea.Find ("DEBUGフラグリスト").settext (GameStat.instance.ToString ());
		}
	}

	public void onTap左ボタン (SceneObject me)
	{
		GameEnv.se再生 ("ok");
		Views.showBefore ();
	}

	public void onTap右ボタン (SceneObject me)
	{
		GameEnv.se再生 ("ok");
		Views.showNext ();
	}
	public void onTap閉じるボタン (SceneObject me)
	{
		SceneObject.Find ("閉じるボタン").setアクティブ (false);
		SceneObject.Find ("右ボタン").setアクティブ (true);
		SceneObject.Find ("左ボタン").setアクティブ (true);
		GameEnv.se再生 ("cancel");
		if (UpViews.表示中か) {
			UpViews.hide ();
		}
		SceneObject.Find ("セリフ").setアクティブ (false);
		セリフ閉じる ();
		フッター入換 ("normal");                 // アップ画面でないのでフッターを入換
	}



	// ------------------------------------
	// 画面作成時イベントリスナー

	public void onShow背景 (string viewname)
	{
		if (TextArea.Find ("現在地") != null) {               // 現在地 が存在しないならここには表示処理を記入しない（表示しない画面）
			TextArea.Find ("現在地").settext (viewname);
		}
	}
	public void onShowアップ画面 (string upname)
	{
		// Swaps the navigation buttons for the close button while a close-up is shown; onTap閉じるボタン
		// reverses these three calls.
		SceneObject.Find ("閉じるボタン").setアクティブ (true);
		SceneObject.Find ("右ボタン").setアクティブ (false);
		SceneObject.Find ("左ボタン").setアクティブ (false);
		フッター入換 ("up");                 // フッターを入換
	}

	public void onShow情報テキスト ()
	{
	}


	// アイテム取得時の処理
	public void onShowCallアイテムボックス (string itemname)
	{
		UpViews.show (itemname, false);
	}

	public void onTapMENUボタン (SceneObject me)
	{
		GameEnv.se再生 ("ok");
		フッターヘッダー非表示 ();
		front.メニュー画面表示 ();
	}

	public void ゲーム画面復帰 ()
	{
		フッターヘッダー表示 ();
	}

	public void エンディング表示 ()
	{
		フッターヘッダー非表示 ();                 // 広告下だとShareボタンが押せない
	}

	public void クリア表示 ()
	{
		GameEnv.se再生 ("clear");

		// 現在クリアしたシーン番号を保存して、オールクリア画面で使う
		クリア記録 ();

		SceneObject.Find ("クリアボタン").setアクティブ (true);
	}

	public void ジョイント表示 ()
	{
		// Reports the GameStat value "クリアステージ" as a background request while the banners are
		// hidden and the waiting screen opens.
		StartCoroutine (クリア状態通知 (GameStat.get値 ("クリアステージ")));           // 起動通知

		フッターヘッダー非表示 ();                 // 広告下だとShareボタンが押せない
		front.ジョイント待ち画面表示 ();
	}

	public void オールクリア表示 ()
	{
		フッターヘッダー非表示 ();                 // 広告下だとShareボタンが押せない

		// クリア通知
		クリア記録 ();
		front.オールクリア画面表示 ();
	}

	// クリアしたシーン番号を記録する
	public void クリア記録 ()
	{
		// Both クリア表示 and オールクリア表示 call this, so the number is stored under "最終クリア" and reported to
		// the server each time.
		int シーン番号 = GameEnv.get現在のシーン番号 ();             // クリアしたシーン番号

		PlayerPrefs.SetInt ("最終クリア", シーン番号); 
		PlayerPrefs.Save ();             // アプリが再起動しても情報が残る

		StartCoroutine (クリア通知 (シーン番号));           // クリア通知
	}

	IEnumerator クリア通知 (int シーン番号)
	{
		string url = @"https://server.example/escape/stage.php?os=#OS#&version=#バージョン#&aid=#aid#&u=#固有ID#&stage=#ステージ#";
		Dictionary<string, string> dic = new Dictionary<string, string> ();
		dic.Add ("OS", "android");
		dic.Add ("バージョン", "100");
		dic.Add ("aid", "10010");
		dic.Add ("固有ID", GameEnv.get固有ID ());              // 端末固有ID取得
		dic.Add ("ステージ", シーン番号.ToString ());
		url = Util.replaceUrl (url, dic);
		WWW www = new WWW (url);
		yield return www;
		if (!www.isDone) {
			Debug.Log ("cannt load confstring");
			yield break;
		}
	}

	/// <summary>
	/// Hides all three banners regardless of 現在のフッター, whereas フッターヘッダー表示 shows the header plus only
	/// the footer that 現在のフッター selects.
	/// </summary>
	public void フッターヘッダー非表示 ()
	{
		// *** バナー非表示
		IBannerAttach banner;
		banner = Ad.getバナー ("ヘッダー");
		if (banner != null) {
			banner.hide ();
		}
		banner = Ad.getバナー ("フッター");
		if (banner != null) {
			banner.hide ();
		}
		banner = Ad.getバナー ("フッターアップ");
		if (banner != null) {
			banner.hide ();
		}
	}

	public void フッターヘッダー表示 ()
	{
		// *** バナー表示
		Debug.Log (Ad.instance.ToString ());
		IBannerAttach banner;
		banner = Ad.getバナー ("ヘッダー");
		if (banner != null) {
			banner.show ();
		}
		フッター表示 ();
	}

	/// <summary>
	/// Reapplies banners only when the kind changes, so repeated "up" calls while a close-up is
	/// open do not show the banners again.
	/// </summary>
	public void フッター入換 (string kind)
	{
		if (現在のフッター == kind) {
			return;                 // 表示中と同じフッターは入換しない
		}
		現在のフッター = kind;
		フッター表示 ();
	}

	/// <summary>
	/// Either banner may be missing when getバナー returns null, so each is checked before it is
	/// hidden or shown.
	/// </summary>
	public void フッター表示 ()
	{
		// *** バナー表示
		IBannerAttach normal = Ad.getバナー ("フッター");
		IBannerAttach up = Ad.getバナー ("フッターアップ");

		if (現在のフッター == "up") {
			if (normal != null) {
				normal.hide ();
			}
			if (up != null) {
				up.show ();
			}
		} else {
			if (normal != null) {
				normal.show ();
			}
			if (up != null) {
				up.hide ();
			}
		}
	}

	public IEnumerator クリア状態通知 (string stage)
	{
		string url = @"https://server.example/escape/stage.php?os=#OS#&version=#バージョン#&aid=#aid#&u=#固有ID#";
		Dictionary<string, string> dic = new Dictionary<string, string> ();
		dic.Add ("OS", "android");
		dic.Add ("バージョン", "100");
		dic.Add ("aid", "10010");
		dic.Add ("固有ID", GameEnv.get固有ID ());              // 端末固有ID取得
		url = Util.replaceUrl (url, dic);
		// Unlike クリア通知, the stage is appended after placeholder replacement, so it does not pass
		// through replaceUrl.
		url = url + "&last_clear_stage=" + stage;
		Debug.Log (url);
		WWW www = new WWW (url);
		yield return www;
		if (!www.isDone) {
			Debug.Log ("cannt load confstring");
			yield break;
		}
	}

	// ------------------------------------
	// セリフ

	public void setup_serifu ()
	{
		SceneObject.Find ("セリフ送りボタン").onClick (onTapセリフ送りボタン);
		SceneObject.Find ("セリフ閉じるボタン").onClick (onTapセリフ閉じるボタン);
		セリフテキスト = TextArea.Find ("セリフテキスト");
	}

	public void onTapセリフ閉じるボタン (SceneObject me)
	{
		GameEnv.se再生 ("cancel");
		セリフ閉じる ();
	}

	public void onTapセリフ送りボタン (SceneObject me)
	{
		GameEnv.se再生 ("ok");
		セリフ表示 ();
	}

	public void セリフセット (string イベント名)
	{
		// Entry point for dialogue: it loads the script for the event and shows its current line,
		// which satisfies セリフ表示's precondition that 実行中脚本 is set.
		実行中脚本 = kyakuhonManager.get脚本情報 (イベント名);
		セリフ表示 ();
	}

	// セリフを数文字ずつ表示するコルーチン
	IEnumerator セリフ表示順次文字表示 ()
	{
		string セリフ = 実行中脚本.getセリフ ();
		// Reveals three more characters per frame. For a 10-character line the text shows 0, 3, 6
		// and 9 characters, then at i = 4 (12 ≥ 10) it shows the whole line and stops. An empty
		// line skips the loop and is set in full.
		for (int i = 0;i < セリフ.Length; i++) {
			if ((i * 3) >= セリフ.Length) {
				セリフテキスト.settext (セリフ);
				yield break;            // 規定文からはみ出たら強制的に最後の文字まで表示する
			}
			セリフテキスト.settext (セリフ.Substring (0, (3 * i)));
			yield return null;
		}
		セリフテキスト.settext (セリフ);
		yield return null;
	}


	// セリフを表示する。
	// 前提条件：セリフ脚本に値がセットされていること。
	// 「セリフ」タグのオブジェクトがシーンに配置されていること。
	public void セリフ表示 ()
	{
		セリフ表示中 = true;                 // セリフ表示中はほかのボタンが押せないようにする
		SceneObject.Find ("セリフ").set表示可 (true);
		if (順次文字表示 != null) {
			StopCoroutine (順次文字表示);                 // 前のセリフの順次文字表示を止める
		}
		順次文字表示 = StartCoroutine (セリフ表示順次文字表示 ());           // 順次文字表示を開始する

		// On the last line only the close button remains and the cover is removed; otherwise the
		// advance button and cover are enabled.
		if (実行中脚本.セリフ場所 == -1) {                     // セリフが最終行なら「セリフ閉じるボタン」を表示
			SceneObject.Find ("セリフ閉じるボタン").setアクティブ (true);
			SceneObject.Find ("セリフ送りボタン").setアクティブ (false);
			SceneObject.Find ("タッチ不可カバー").setアクティブ (false);            // 無効化対象から除外
		} else {
			SceneObject.Find ("セリフ閉じるボタン").setアクティブ (false);
			SceneObject.Find ("セリフ送りボタン").setアクティブ (true);
			SceneObject.Find ("タッチ不可カバー").setアクティブ (true);
		}
		SceneObject.Find ("閉じるボタン").setアクティブ (false);           // この間は「閉じるボタン」押せないように
	}

	public void セリフ閉じる ()
	{
		// The guard makes repeated closes harmless; onTap閉じるボタン calls this even when no dialogue
		// is open.
		if (!セリフ表示中) {
			return;                 // 既に非表示状態ならなにもしない
		}
		セリフ表示中 = false;                 // 閉じた
		SceneObject.Find ("セリフ閉じるボタン").setアクティブ (false);
		SceneObject.Find ("セリフ").set表示可 (false);
		// Restores the main close button that セリフ表示 disabled, but only while a close-up is open.
		if (UpViews.表示中か) {               // アップ画面表示中ならば閉じるボタンを有効化
			SceneObject.Find ("閉じるボタン").setアクティブ (true);
		}
	}
}
