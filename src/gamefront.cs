/*
 * Runs the overlay screens of a stage: the joint screen with retry and next, the menu, hint,
 * how-to and all-clear views, and the buttons on them. setup, run from Awake, binds each named
 * scene button to a handler here. The handlers switch views through the shared UIViews, play sound
 * effects and change scenes through GameEnv. A hint is unlocked per stage by watching a rewarded
 * ad. A finished ad writes a PlayerPrefs flag, ヒント移動 reads that flag to swap the paid hint button
 * for its free one, and then the hint text is shown. The rectangle banner is shown with the joint
 * view and hidden before a scene change.
 */
using com.galreno;
using com.galreno.ad;
using com.galreno.adv;
using System;
using System.Collections;
using UnityEngine;

public class gamefront : MonoBehaviour {
    /// <summary>
    /// Views group found by name in setup; every show and hide in this class goes through it, so
    /// setup must run before any handler.
    /// </summary>
    GameViews UIViews;

    /// <summary>
    /// Invoked when the menu is closed, with no null check, so it must be assigned before the menu
    /// close button can be tapped.
    /// </summary>
    public Action onゲーム画面復帰;

    int 現在の表示ヒント位置;

    void Awake() {
        setup();
    }

    public void setup() {
        // Each Find below must resolve a scene object of exactly that name.
        UIViews = GameViews.Find("UIViews");

        SceneObject.Find("ジョイント表示").onClickCoroutine(onTapジョイント表示);
        SceneObject.Find("ホームボタンinジョイント").onClick(onTapホームボタン);
        SceneObject.Find("バグ報告ボタンinオールクリア").onClick(onTapバグ報告);
        SceneObject.Find("レビューinオールクリア").onClick(onTapレビューボタン);
        SceneObject.Find("閉じるボタンinメニュー").onClick(onTap閉じるボタンinメニュー);
        SceneObject.Find("ホームボタンinメニュー").onClick(onTapホームボタン);
        SceneObject.Find("selectinメニュー").onClick(onTapSelectボタン);
        SceneObject.Find("バグ報告ボタンinメニュー").onClick(onTapバグ報告);
        SceneObject.Find("閉じるボタンinヒント").onClick(onTap閉じるボタンinヒント);
        // The paid and _free buttons pass the same hint kind strings, so one handler of each sort
        // serves all three hints; ヒント移動 decides which button of each pair is active.
        SceneObject.Find("ヒント1ボタン").onClick<string>(onTapヒントボタン, "ヒント1");
        SceneObject.Find("ヒント2ボタン").onClick<string>(onTapヒントボタン, "ヒント2");
        SceneObject.Find("ヒント3ボタン").onClick<string>(onTapヒントボタン, "ヒント3");
        SceneObject.Find("ヒント1ボタン_free").onClick<string>(onTapヒントfreeボタン, "ヒント1");
        SceneObject.Find("ヒント2ボタン_free").onClick<string>(onTapヒントfreeボタン, "ヒント2");
        SceneObject.Find("ヒント3ボタン_free").onClick<string>(onTapヒントfreeボタン, "ヒント3");
        SceneObject.Find("ホームボタンinオールクリア").onClick(onTapホームボタン);
        SceneObject.Find("バグ報告inジョイント").onClick(onTapバグ報告);
        SceneObject.Find("selectinジョイント").onClick(onTapSelectボタン);
        SceneObject.Find("Nextinジョイント").onClick(onTapNext);
        SceneObject.Find("リトライ").onClick(onTapリトライ);
        SceneObject.Find("howto閉じるボタン").onClick(onTaphowto閉じるボタン);
        SceneObject.Find("遊び方ボタン").onClick(onTap遊び方ボタン);

    }

    #region バグ報告
    public void onTapバグ報告(SceneObject self) {

        GameEnv.se再生("ok");

        // The recipient comes from PlayerPrefs key バグ報告アドレス, and only the subject is URL-escaped
        // before it is appended to the mailto link.
        string mainMail = PlayerPrefs.GetString("バグ報告アドレス");
        string subject = "バグ報告[孤城からの脱出:android:100]";
        Application.OpenURL("mailto:" + mainMail + "?subject=" + WWW.EscapeURL(subject));
    }
    #endregion


    #region 共通メニュー
    public void onTapホームボタン(SceneObject me) {

        // The banner is hidden before leaving so it does not stay over the next scene.
        レクタングル非表示();

        GameEnv.se再生("ok");
        GameEnv.シーン移動("title");
    }

    public void onTapSelectボタン(SceneObject me) {

        レクタングル非表示();

        GameEnv.se再生("ok");
        // Adds the select scene on top rather than replacing this one; select removes itself with
        // シーン削除 when its back button is tapped.
        GameEnv.シーン追加("select");
    }

    #endregion


    #region 遊び方
    public void howto表示() {
        StartCoroutine(playhowto表示());
    }

    IEnumerator playhowto表示() {
        UIViews.show("howtoview");

        yield return 0;
    }

    public void onTaphowto閉じるボタン(SceneObject me) {

        GameEnv.se再生("cancel");
        // Closing how-to returns to the menu view, not to the game.
        UIViews.show("メニューview");
    }
    #endregion

    #region ジョイント表示
    /// <summary>
    /// ジョイント待ち画面を表示
    /// </summary>
    public void ジョイント待ち画面表示() {
        UIViews.show("ジョイント待ちview");
    }

    /// <summary>
    /// Guards onTapジョイント表示 against repeated taps. Nothing in this class clears it, so only the
    /// first tap on this instance schedules the joint screen.
    /// </summary>
    bool 押した = false;

    /// <summary>
    /// 指定時間後にジョイント表示を挿入（タップで呼び出される）
    /// </summary>
    /// <param name="me"></param>
    /// <returns></returns>
    public IEnumerator onTapジョイント表示(SceneObject me) {

        if (押した) {
            yield break;
        }

        押した = true;

        // Delay is in whole seconds from PlayerPrefs key ジョイント待ち, default 1; a non-integer value
        // makes int.Parse throw and ends the coroutine before the screen appears.
        yield return new WaitForSeconds(int.Parse(PlayerPrefs.GetString("ジョイント待ち", "1")));

        ジョイント画面表示();
    }


    /// <summary>
    /// ジョイント表示画面を開く
    /// </summary>
    public void ジョイント画面表示() {

        レクタングル表示();

        // Shows the current stage value, defaulting to "1", in the location text.
        TextArea.Find("場所テキスト").settext(GameStat.get値("ステージ", "1"));
        UIViews.show("ジョイントview");
    }

    public void onTapリトライ(SceneObject me) {


        レクタングル非表示();

        GameEnv.se再生("ok");
        // Reloads the current stage scene, e.g. stage "3" gives "st3".
        GameEnv.シーン移動("st" + GameStat.get値("ステージ", "1"));

    }


    public void onTapNext(SceneObject me) {


        レクタングル非表示();

        GameEnv.se再生("ok");
        // Stage "3" parses to 3, so the next scene is "st4"; a non-numeric stage makes int.Parse
        // throw.
        int nextStage = int.Parse(GameStat.get値("ステージ", "1")) + 1;
        GameEnv.シーン移動("st" + nextStage);
    }


    #endregion

    #region レクタングル表示非表示
    public void レクタングル非表示() {

        // Ad.getバナー may return null, and then nothing is shown or hidden.
        IBannerAttach レクタングル = Ad.getバナー("レクタングル");

        if (レクタングル != null) {
            レクタングル.hide();
        }
    }

    public void レクタングル表示() {
        IBannerAttach レクタングル = Ad.getバナー("レクタングル");

        if (レクタングル != null) {
            レクタングル.show();
        }
    }
    #endregion

    #region ヒント表示

    /// <summary>
    /// ヒント表示画面を開く
    /// </summary>
    public void ヒント画面表示() {

        // ヒント番号 shows the stage value, not the hint kind.
        TextArea.Find("ヒント番号").settext(GameStat.get値("ステージ", "1"));
        UIViews.show("ヒントview");
    }

    public void onTap閉じるボタンinヒント(SceneObject me) {
        GameEnv.se再生("cancel");
        // Going back through メニュー画面表示 reruns ヒント移動, which clears the hint text and refreshes the
        // hint buttons.
        メニュー画面表示();
    }
    #endregion









    #region メニュー表示
    /// <summary>
    /// メニュー画面を開く
    /// </summary>
    public void メニュー画面表示() {
        StartCoroutine(playメニュー画面表示());
    }
    IEnumerator playメニュー画面表示() {

        // The buttons are toggled a frame before the menu view is shown.
        ヒント移動();

        yield return 0;

        UIViews.show("メニューview");

        yield return 0;
    }

    public void onTap閉じるボタンinメニュー(SceneObject me) {

        GameEnv.se再生("cancel");
        UIViews.hide();

        onゲーム画面復帰();
    }
    #endregion

    #region 広告

    /// <summary>
    /// True while a rewarded ad is running. Both ad paths refuse to start another while it is set,
    /// and each finish or error callback resets it.
    /// </summary>
    public bool 広告報酬実行中 = false;

    public void ヒント移動() {

        // Keys are stage plus hint kind, e.g. "2ヒント1", the same form onTapヒントボタン builds; the
        // fallback stage here is "0", while the handlers use "1".
        string key1 = GameStat.get値("ステージ", "0") + "ヒント1";
        string key2 = GameStat.get値("ステージ", "0") + "ヒント2";
        string key3 = GameStat.get値("ステージ", "0") + "ヒント3";
        int value1 = PlayerPrefs.GetInt(key1, 0);
        int value2 = PlayerPrefs.GetInt(key2, 0);
        int value3 = PlayerPrefs.GetInt(key3, 0);

        // A stored 0, or no value, shows the paid button and a stored 1 shows the free one; any
        // other value leaves both hidden.
        SceneObject.Find("ヒント1ボタン").setアクティブ(value1 == 0);
        SceneObject.Find("ヒント1ボタン_free").setアクティブ(value1 == 1);
        SceneObject.Find("ヒント2ボタン").setアクティブ(value2 == 0);
        SceneObject.Find("ヒント2ボタン_free").setアクティブ(value2 == 1);
        SceneObject.Find("ヒント3ボタン").setアクティブ(value3 == 0);
        SceneObject.Find("ヒント3ボタン_free").setアクティブ(value3 == 1);

        // Clears the hint text, so callers that want text must set it after this runs.
        TextArea.Find("ヒントテキスト").settext(string.Empty);
    }

    public void onTapヒントfreeボタン(SceneObject self, string ヒント種類) {

        GameEnv.se再生("ok");

        Debug.Log("動画DEBUG onTapヒント動画ボタン ヒント種類=" + ヒント種類);
        // Runs ヒント移動 first because it clears ヒントテキスト, so the text set below is kept. The ad
        // success callbacks also call this, with a null self.
        ヒント移動();

        string ステージ = GameStat.get値("ステージ", "1");
        string ヒント表示名 = string.Empty;

        // Any kind other than ヒント1 or ヒント2 falls through to ヒント3.
        if (ヒント種類 == "ヒント1") {
            ヒント表示名 = hint.getヒント1(ステージ);
        } else if (ヒント種類 == "ヒント2") {
            ヒント表示名 = hint.getヒント2(ステージ);
        } else {
            ヒント表示名 = hint.getヒント3(ステージ);
        }

        TextArea.Find("ヒントテキスト").settext(ヒント表示名);
        ヒント画面表示();
    }



    /// <summary>
    /// ヒントボタンが押された場合の処理です。
    /// 設定された比率に応じて広告を表示し、視聴後にヒントを解放します。
    /// </summary>
    /// <param name="self"></param>
    /// <param name="ヒント種類"></param>
    public void onTapヒントボタン(SceneObject self, string ヒント種類) {


        GameEnv.se再生("ok");


        string ステージ = GameStat.get値("ステージ", "1");

        Debug.Log("動画DEBUG onTapヒント動画ボタン : ステージ=" + ステージ + "ヒント種類=" + ヒント種類);
        // Unlock key, e.g. stage "2" and "ヒント3" give "2ヒント3"; this is the PlayerPrefs key ヒント移動
        // reads.
        string 解放ヒント名 = ステージ + ヒント種類;
        Debug.Log("動画DEBUG 解放ヒント名=" + 解放ヒント名);

        // Percent chance of the AAA path. Random.Range(0,100) yields 0 to 99, so 100 always picks
        // AAA and 0 always picks the video ad; 30 picks AAA on rolls 0 to 29.
        int AAA広告報酬比率 = int.Parse(PlayerPrefs.GetString("広告報酬AAA比率", "100"));
        if (AAA広告報酬比率 > UnityEngine.Random.Range(0, 100)) {
            AAA広告報酬(解放ヒント名, ヒント種類);
        } else {
            動画広告報酬(解放ヒント名, ヒント種類);
        }
    }

    public void 動画広告報酬(string 解放ヒント名, string ヒント種類) {

        Debug.Log("動画広告報酬開始");
        // A null ad returns without any message to the player and without setting the busy flag.
        IMovieAttach ad = Ad.get動画広告("ヒント動画");

        if (ad == null) {
            Debug.Log("動画DEBUG ad=null");
            return;
        }

        if (広告報酬実行中) {
            Debug.Log("動画DEBUG 広告報酬実行中でキャンセル");
            return;
        }

        広告報酬実行中 = true;
        Debug.Log("動画DEBUG 広告報酬実行中 = true");

        // A skip leaves the hint locked and shows a cancel message. A full view stores 1 under the
        // unlock key, saves at once and shows the hint through the free-button path.
        ad.setOnFinish((bool skiped) => {
            if (skiped) {
                Debug.Log("スキップされました");
                広告報酬実行中 = false;
                TextArea.Find("ヒントテキスト").settext("再生がキャンセルされました");
            } else {
                Debug.Log("動画DEBUG setOnFinish");
                広告報酬実行中 = false;
                PlayerPrefs.SetInt(解放ヒント名, 1);
                PlayerPrefs.Save();
                onTapヒントfreeボタン(null, ヒント種類);
                Debug.Log("動画DEBUG 広告報酬実行中 = false");
            }
        });

        ad.setOnError(() => {
            Debug.Log("動画DEBUG 広告報酬実行中 = false");
            広告報酬実行中 = false;
            TextArea.Find("ヒントテキスト").settext("動画再生でエラーが発生しました。\nネット環境が良いところで再起動後お試しください");
        });

        // Recorded before show, whether or not the ad finishes.
        PlayerPrefs.SetString("広告報酬発生", "yes");
        Debug.Log("動画DEBUG ad.show");

        ad.show();
    }

    public void AAA広告報酬(string 解放ヒント名, string ヒント種類) {

        Debug.Log("AAA広告報酬開始");
        AAAIncentiveAttach ad = Ad.getインセンティブ広告();

        if (ad == null) {
            Debug.Log("AAA広告DEBUG ad=null");
            return;
        }

        if (広告報酬実行中) {
            Debug.Log("AAA広告DEBUG 広告報酬実行中でキャンセル");
            return;
        }

        広告報酬実行中 = true;
        Debug.Log("AAA広告DEBUG 広告報酬実行中 = true");

        // Unlike the video path, a skip here only resets the busy flag and shows no message.
        ad.setOnFinish((bool skiped) => {
            Debug.Log("AAA広告DEBUG setOnFinish");
            if (skiped) {
                Debug.Log("スキップされました");
                広告報酬実行中 = false;
            } else {
                広告報酬実行中 = false;
                PlayerPrefs.SetInt(解放ヒント名, 1);
                PlayerPrefs.Save();
                onTapヒントfreeボタン(null, ヒント種類);
                Debug.Log("AAA広告DEBUG 広告報酬実行中 = false");
            }
        });

        ad.setOnError(() => {
            Debug.Log("AAA広告DEBUG 広告報酬実行中 = false");
            広告報酬実行中 = false;
            TextArea.Find("ヒントテキスト").settext("AAA広告でエラーが発生しました。\nネット環境が良いところで再起動後お試しください");
        });

        PlayerPrefs.SetString("広告報酬発生", "yes");
        Debug.Log("AAA広告DEBUG ad.show");

        ad.show();
    }





    #endregion

    public void 動画再生完了() {
    }

    public void onTap遊び方ボタン(SceneObject self) {

        GameEnv.se再生("ok");
        howto表示();
    }


    public void オールクリア画面表示() {

        StartCoroutine(playオールクリア画面表示());
    }

    /// <summary>
    /// The all-clear view is shown one frame after the call.
    /// </summary>
    IEnumerator playオールクリア画面表示() {
        yield return 0;

        UIViews.show("オールクリアview");

        yield return 0;

    }

    public void onTapレビューボタン(SceneObject self) {

        GameEnv.se再生("ok");

        // The review address comes from PlayerPrefs key レビューURL, with a fixed fallback.
        string url = PlayerPrefs.GetString("レビューURL", "http://google.co.jp");
        Application.OpenURL(url);
    }

}
