/*
 * Keeps one GameEnv alive across scene loads and runs the app's startup settings request. The
 * first Awake claims the static instance, and any later copy destroys its own GameObject. setup
 * forwards to 初期設定, which fills the settings URL, loads XML through an XmlLoader component added
 * to this GameObject, copies values into PlayerPrefs and configures Ad. Only after those steps
 * succeed are the callers' completion callback run and the completion flag set. Static helpers
 * wrap sound playback, the device ID, frame rate and scene changes, and scene moves reset the
 * SceneObject cache before loading.
 */
using UnityEngine;
using System;
using com.galreno.ad;
using com.galreno.adv;
using UnityEngine.SceneManagement;



namespace com.galreno {
public class GameEnv : MonoBehaviour {
	/// <summary>
	/// The #OS#, #バージョン# and #aid# markers are filled from the map built in 初期設定, whose keys are
	/// the names between the # marks.
	/// </summary>
	public const string 設定PHP = "c.php?" +
		"os=#OS#"+
			"&version=#バージョン#"+
			"&aid=#aid#";
	

	public static GameEnv instance;
	
	
	// 誰かがセットアップ処理を行った済か
	bool 設定完了しているか = false;
	
	public Action onアプリ一時停止;
	public Action onアプリ再開;
	public Action onシーン移動;
	
	
	public int 実際の画面width=0;
	public int 実際の画面height=0;
	
	public Camera Canvas表示用カメラ;
	

	void Awake() {
		// A duplicate returns right after Destroy, so it never overwrites the screen size or the
		// cache flag.
		if(instance==null){
			DontDestroyOnLoad(gameObject);
			instance=this;
		}else{
			Destroy(gameObject);
			return;
		}
		
		
		// 実際の画面サイズ
		this.実際の画面width=Screen.width;
		// Read once at startup, so later resolution changes are not reflected here.
		this.実際の画面height=Screen.height;
		
		
		com.galreno.adv.SceneObject.キャッシュをする=true;
	}
	
	void OnApplicationPause(bool pauseStatus)
	{
		if (pauseStatus) {//一時停止時
			if(this.onアプリ一時停止!=null){
				this.onアプリ一時停止();
			}
		} else {//一時停止から戻ってきた時
			if(this.onアプリ再開!=null){
				this.onアプリ再開();
			}
		}
	}
	
	/// <summary>
	/// シーン側からコール
	/// </summary>
	public static void setup(Action onComplete初期設定=null,Action onError初期設定=null) {
		// Without a GameEnv in the scene, neither callback is invoked, so callers waiting on them
		// get no signal.
		if(instance==null){
			Debug.LogError("GameEnvがシーンに存在しない状況でセットアップが行われました");
			return;
		}
		instance.初期設定(onComplete初期設定,onError初期設定);
	}

	protected void 初期設定(Action onComplete初期設定=null,Action onError初期設定=null) {
		
		string web = "https://game-server.example/app/"+設定PHP;
		
		var StringMap = new System.Collections.Generic.Dictionary<string, string>();
		StringMap.Add("OS" , "android");
		StringMap.Add("バージョン" , "100");
		StringMap.Add("aid" , "10010");
		
		var tmp = Util.replaceUrl(web , StringMap);
		
		// onComplete runs before the flag is set, so if it throws, the catch calls onError and
		// is設定完了 keeps returning false.
		Action<System.Xml.XmlDocument> 受信完了=(d)=>{
			try{
				com.galreno.XmlLoader.saveVarsToPlayerPrefsFromXmlLoader(d);
				var ad=new AdWakuVars(d);
				Ad.instance.setup(ad);
				if(onComplete初期設定!=null) onComplete初期設定();
				設定完了しているか=true;
			}catch(Exception e){
				Debug.LogError("GAMEENV失敗="+e.ToString());
				if(onError初期設定!=null) onError初期設定();
			}
		};
		
		Action 受信失敗=()=>{
			Debug.LogError("GAMEENV失敗");
			if(onError初期設定!=null) onError初期設定();
		};
		
		
		// Each call adds another XmlLoader to this GameObject, and the coroutine belongs to this
		// behaviour, so destroying this object stops the request.
		com.galreno.XmlLoader x = this.gameObject.AddComponent<com.galreno.XmlLoader>();
		StartCoroutine( x.LoadingXml(tmp , 受信完了 , 受信失敗) );
    }
	
	public static bool is設定完了() {
		// True only once a 受信完了 run has got past the completion callback.
		if(instance!=null && instance.設定完了しているか){
			return true;
		}
		return false;
	}
	
	
	public static void se再生(string name) {
		// Returns silently when no AudioController singleton exists, so sounds requested early are
		// dropped.
		if( !SingletonMonoBehaviour<AudioController>.DoesInstanceExist() ) return;
		
		
		AudioController.Play(name);
	}


    public static string get固有ID() {
        string key="uuid";
        string str;

        str = PlayerPrefs.GetString(key, string.Empty);
        if (str != string.Empty) {
            return str;
        }
        
		
        // A GUID without hyphens gives 32 hex characters; it stays stable until the "uuid" key is
        // removed from PlayerPrefs.
        str = Guid.NewGuid().ToString().Replace("-" , string.Empty);
        PlayerPrefs.SetString(key, str);
        PlayerPrefs.Save();
        return str;
    }

    public static void setフレームレート(int f) {
        Application.targetFrameRate = f;
    }

	public static void シーン移動(string name) {
		com.galreno.adv.SceneObject.キャッシュリセット();
		// The callback below runs in the same frame as this LoadScene call.
		SceneManager.LoadScene(name);
		if(instance!=null && instance.onシーン移動!=null){
			instance.onシーン移動();
		}
    }
	public static void シーン移動(int num) {
		com.galreno.adv.SceneObject.キャッシュリセット();
		SceneManager.LoadScene(num);
		if(instance!=null && instance.onシーン移動!=null){
			instance.onシーン移動();
		}
    }
    /// <summary>
    /// Unlike the other scene helpers, an additive load leaves the SceneObject cache untouched.
    /// </summary>
    public static void シーン追加(string name) {
		SceneManager.LoadScene(name,LoadSceneMode.Additive);
    }
    public static void シーン削除(string name) {
		com.galreno.adv.SceneObject.キャッシュリセット();
		SceneManager.UnloadScene(name);
    }

    public static int get現在のシーン番号() {
        return SceneManager.GetActiveScene().buildIndex;
    }

    /// <summary>
    /// Reads DisplayMetrics.density through Unity's Android Java bridge, so it is meant only for
    /// Android builds.
    /// </summary>
    public static float get画面密度() {
        var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        var dispMetrics = new AndroidJavaClass("android.util.DisplayMetrics");
        var metrics = new AndroidJavaObject("android.util.DisplayMetrics");
        var activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        var wm = activity.Call<AndroidJavaObject>("getWindowManager");
        var display = wm.Call<AndroidJavaObject>("getDefaultDisplay");
        display.Call("getMetrics", metrics);
        var density = metrics.Get<float>("density");
        return density;
    }



}
}
