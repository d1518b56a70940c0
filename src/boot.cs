/*
 * Boot-scene component that loads the shared gameenv scene additively, runs GameEnv.setup once per
 * process, and then moves to the title scene. Start waits one frame and marks the splash as
 * finished. On the first run only, it registers a success callback that sets confloaded, fixes the
 * frame rate at 12, creates the banner, interstitial, video and incentive ads, and installs a
 * resume handler that shows the post-launch interstitial. After requesting setup, Start sends a
 * launch notification, while Update polls both flags each frame and moves to "title" once both are
 * true.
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

public class boot : MonoBehaviour
{
	public const string 設定PHP = "c.php?os=#OS#&version=#バージョン#&aid=#aid#";
	/// <summary>
	/// Appended to the server base in インストール通知, where the dictionary keys match these #...#
	/// placeholders for Util.replaceUrl.
	/// </summary>
	public const string アクセス解析PHP = "i.php?os=#OS#&version=#バージョン#&aid=#aid#&u=#固有ID#";
	private bool アニメ再生完了;
	private GameAnimatorBridge animBridge; // スプラッシュ スクリプトアニメーション再生用ブリッジ

	/// <summary>
	/// Static, so it stays true across later loads of this scene in the same process; that is what
	/// lets Start skip setup on a repeat visit.
	/// </summary>
	public static bool confloaded = false;

	void Awake ()
	{
		SceneManager.LoadScene ("MyGameAsset/Scene/gameenv", LoadSceneMode.Additive);         // 必要なシーンをロードしておく
	}

	IEnumerator Start ()
	{
		yield return 0;
		アニメ再生完了 = true;
		if (confloaded) {
			// 2回目に起動されたら、confloadedをtrueにしたままになるので、スキップする
			yield break;
		}
		// Runs only when GameEnv.setup reports success; the resume handler looks up the
		// interstitial named "起動後インターステシャル", the same name インターステシャル広告作成 creates here, so creation
		// must come first.
		Action onComplete = () => {
			confloaded = true;
			com.galreno.GameEnv.setフレームレート (12);
			バナー広告作成 ();
			インターステシャル広告作成 ();
			動画広告作成 ();
			Ad.instance.インセンティブ広告作成 ();
			com.galreno.GameEnv.instance.onアプリ再開 = ()=>{
				// 広告を表示しない設定の場合、広告を表示しない。
				string onoff = PlayerPrefs.GetString ("adenable", "off");
				if (onoff == "off") {
					return;
				}

				// 広告報酬領取ダイアログが直後にAppPauseを叩いてくるので直後はインターステシャルを表示しない
				if (PlayerPrefs.GetString ("広告報酬発生", "no") == "yes") {
					// Resetting the flag means only the first resume after a reward is skipped;
					// the next resume shows the interstitial again.
					PlayerPrefs.SetString ("広告報酬発生", "no");
					Debug.Log ("広告報酬発生直後は再開イベントが発生しちゃう。インターステシャルは表示しない");
					return;
				}
				Ad.getインターステシャル ("起動後インターステシャル").show ();
			};

		};
		Action onError = () => {
			エラー表示 ();
		};
		com.galreno.GameEnv.setup (onComplete, onError);

		yield return StartCoroutine (インストール通知 ());   // アプリ起動通知

		yield return 0;
	
	}

	void Update ()
	{
		// Becomes true once setup's success callback runs, or at once on a repeat visit because
		// confloaded is still set.
		if (アニメ再生完了 && confloaded) {
			com.galreno.GameEnv.シーン移動 ("title");
		}
	
	}
	IEnumerator インストール通知 ()
	{
		string url = "https://server.example/escape/" + アクセス解析PHP;
		Dictionary<string, string> dic = new Dictionary<string, string> ();
		dic.Add ("OS", "android");
		dic.Add ("バージョン", "100");
		dic.Add ("aid", "10010");
		dic.Add ("固有ID", com.galreno.GameEnv.get固有ID ());              // 端末固有ID取得
		url = Util.replaceUrl (url, dic);

		WWW www = new WWW (url);
		yield return www;
		if (!www.isDone) {
			Debug.Log ("cannt load confstring");
			yield break;
		}
	}
	public void エラー表示 ()
	{
		Debug.Log ("ローディングに失敗した。アプリを起動しません。");
	}

	public void バナー広告作成 ()
	{
		Ad.instance.バナー作成 ("ヘッダー");                                         // バナー作成
		Ad.instance.バナー作成 ("フッター");                                         // バナー作成
		Ad.instance.バナー作成 ("フッターアップ");                                     // バナー作成
		Ad.instance.バナー作成 ("レクタングル");                                       // バナー作成

	}

	public void インターステシャル広告作成 ()
	{
		Ad.instance.インターステシャル作成 ("起動後インターステシャル");                   // インターステシャル起動後
	}
	public void 動画広告作成 ()
	{
		Ad.instance.動画広告作成 ("ヒント動画");                                       // 押すと動画再生（リワードではない。ヒント動画を想定）
	}


}
