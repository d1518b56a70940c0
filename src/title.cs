/*
 * Runs the title screen. On start it loads the gameenv scene first if GameEnv is not set up, shows
 * the Title view, wires four buttons, and switches off the loading overlay once its fade coroutine
 * ends. It opens the in-house app list web view once per run when the stored flag is yes. The
 * close button hides that web view, and the other two buttons move to the st0 and select scenes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UniRx;

public class title : MonoBehaviour {
	
	public com.galreno.adv.GameViews Views;
	
    private com.galreno.WebviewWithEasyMargin 自社広告webview;
    public RectTransform webviewのサイズ指定用;

    /// <summary>
    /// Static, so it outlives reloads of this scene and limits the automatic opening to once per
    /// app run.
    /// </summary>
    public static bool 自社広告自動表示済み = false;
	
	//Use this for initialization
    private IEnumerator Start()
    {
        // LoadScene takes effect on the next frame, so the yield lets the gameenv scene's objects
        // exist before GameEnv.setup runs.
        if (!com.galreno.GameEnv.is設定完了())
        {
            //ロードシーンが立ち上がってなければ
            UnityEngine.SceneManagement.SceneManager.LoadScene("MyGameAsset/Scene/gameenv", UnityEngine.SceneManagement.LoadSceneMode.Additive);
            yield return (0);
            com.galreno.GameEnv.setup(null);
        }

        Views = com.galreno.adv.GameViews.Find("views");
        Views.show("Title");
        yield return (0);

        com.galreno.adv.SceneObject.Find("newgame").onClick(onTapnewgame);
        com.galreno.adv.SceneObject.Find("select").onClick(onTapselect);
        com.galreno.adv.SceneObject.Find("なんかいいアプリ").onClick(onTapなんかいいアプリ);
        com.galreno.adv.SceneObject.Find("自社広告閉じる").onClick(onTap自社広告閉じる);

        //フェードイン完了で、フェードロードを非表示にする
        UniRx.Observable.FromCoroutine<int>(observer => com.galreno.adv.SceneObject.Find("ロードフェード").フェードアウト(observer, 1)).Subscribe(num => { }, () => {
            com.galreno.adv.SceneObject.Find("ロードフェード").setアクティブ(false);
        });

        // A missing key reads as no, so nothing opens automatically until yes has been stored.
        string 自社広告表示 = PlayerPrefs.GetString("自社広告表示", "no");
        if (自社広告表示 == "yes")
        {
            if (自社広告自動表示済み == false)
            {
                自社広告自動表示済み = true;
                onTapなんかいいアプリ(null);
            }
            else
            {
                Debug.Log("すでに表示済み");
            }
        }
    }
	
	//--------------------------------------------------------------------------------------
	public void onTapなんかいいアプリ(com.galreno.adv.SceneObject me)
	{
        com.galreno.adv.SceneObject.Find("自社広告閉じる").setアクティブ(true);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("OS", "android");
        dic.Add("バージョン", "100");
        dic.Add("aid", "10010");
        dic.Add("固有ID", com.galreno.GameEnv.get固有ID());
        // Each #name# marker matches a key in dic, which Util.replaceUrl is given to fill in the
        // query values.
        string url = "https://appcatalog.example/webview/ourapp/applist.php?os=#OS#&version=#バージョン#&aid=#aid#&u=#固有ID#";
        url = com.galreno.Util.replaceUrl(url, dic);
		
		// The web view component is added on the first tap only; later taps show the same one, which
		// the close button hides.
		if (自社広告webview == null) {
			自社広告webview = webviewのサイズ指定用.gameObject.AddComponent<com.galreno.WebviewWithEasyMargin>();
			自社広告webview.init();
		}
		// Margins come from where webviewのサイズ指定用 sits on screen, with the actual screen size
		// passed for both size arguments.
		自社広告webview.setMarginByRectTransform(webviewのサイズ指定用, new Vector2(com.galreno.GameEnv.instance.実際の画面width,com.galreno.GameEnv.instance.実際の画面height), new Vector2(com.galreno.GameEnv.instance.実際の画面width, com.galreno.GameEnv.instance.実際の画面height));
        自社広告webview.LoadUrl(url);
		自社広告webview.show();
	}

	public void onTap自社広告閉じる(com.galreno.adv.SceneObject me)
	{
        com.galreno.GameEnv.se再生("cancel");
        com.galreno.adv.SceneObject.Find("自社広告閉じる").setアクティブ(false);
		// The close button is made active only in onTapなんかいいアプリ, which creates the web view first.
		自社広告webview.hide();
	}
	
	public void onTapnewgame(com.galreno.adv.SceneObject me)
	{
		com.galreno.GameEnv.シーン移動("st0");
	}
	
	public void onTapselect(com.galreno.adv.SceneObject me)
	{
		com.galreno.GameEnv.シーン追加("select");
	}
	
	
}
