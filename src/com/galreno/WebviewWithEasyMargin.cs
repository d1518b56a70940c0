/*
 * Wraps a WebViewObject component for placement and visibility control. init must run first: it
 * fills any unset callbacks with logging defaults, adds the WebViewObject to this GameObject and
 * passes the callbacks to it. Margins can then be set directly, scaled by an integer density, or
 * derived from a RectTransform's screen rectangle, while show, hide and LoadUrl drive the view.
 */
using System;
using UnityEngine;

namespace com.galreno
{
public class WebviewWithEasyMargin : MonoBehaviour
{


	private WebViewObject obj;
	public string url;
	private Action<string> CallFromJS;
	private Action<string> CallOnError;
	private Action<string> CallOnLoaded;

	/// <summary>
	/// The callback setters only take effect before init, because init hands the delegates to
	/// WebViewObject.Init and later assignments change only these fields.
	/// </summary>
	public void setCallFromJS(Action<string> a){
		this.CallFromJS = a;
	}
	public void setCallOnError(Action<string> a){
		this.CallOnError = a;
	}
	public void setCallOnLoaded(Action<string> a){
		this.CallOnLoaded = a;
	}
	
	
	public void init(){
		if (this.CallFromJS == null) {
			this.CallFromJS = delegate(string msg) {
				Debug.Log (string.Format ("CallFromJS[{0}]", msg));
			};
		}
		
		if (this.CallOnError == null) {
			this.CallOnError = delegate(string msg) {
				Debug.Log (string.Format ("CallOnError[{0}]", msg));
			};
		}
		if (this.CallOnLoaded == null) {
			this.CallOnLoaded = delegate(string msg) {
				Debug.Log (string.Format ("CallOnLoaded[{0}]", msg));
			};
		}
		
		obj = gameObject.AddComponent<WebViewObject> ();
		obj.Init (CallFromJS, false, "Mozilla/5.0 (iPhone; CPU iPhone OS 7_1_2 like Mac OS X) AppleWebKit/537.51.2 (KHTML, like Gecko) Version/7.0 Mobile/11D257 Safari/9537.53", CallOnError, CallOnLoaded, false);

	}


	public void setMarginByRectTransform (RectTransform rt, Vector2 設定キャンバスサイズ, Vector2 実画面サイズ)
	{

		Vector3[] corners = new Vector3[4];
		Vector3[] scaledCorners = new Vector3[4];
		// The width ratio scales both axes; for example, a canvas width of 750 on a
		// 1500-pixel-wide screen gives a ratio of 2.
		float ratio = 実画面サイズ.x / 設定キャンバスサイズ.x;

		// GetWorldCorners fills bottom-left, top-left, top-right and bottom-right in that order,
		// so [0] and [2] are opposite corners; the math reads world coordinates as canvas pixels
		// measured from the bottom-left.
		rt.GetWorldCorners (corners);
		for (int i = 0; i < corners.Length; i++) {
			scaledCorners [i] = corners [i] * ratio;
		}
		
		int position_left = (int)scaledCorners [0].x;
		int position_right = (int)実画面サイズ.x - (int)scaledCorners [2].x;

		int position_top = (int)実画面サイズ.y - (int)scaledCorners [2].y;
		
		int position_bottom = (int)scaledCorners [0].y;
		
		
		// Continuing the example, corners (100,200) and (650,1000) scale to (200,400) and
		// (1300,2000); on a 1500x2668 screen that gives left 200, top 668, right 200 and bottom
		// 400.
		setMargin (position_left, position_top, position_right, position_bottom);

	}

	public void setMargin (int l, int t, int r, int b)
	{
		
		obj.SetMargins (l,t,r,b);

		
	}

	public void setMarginWith画面密度 (int l, int t, int r, int b, int 画面密度)
	{
		
		
		// Each margin is multiplied by the whole-number density, so 10 at density 3 becomes 30.
		obj.SetMargins (l*画面密度,t*画面密度,r*画面密度,b*画面密度);
		

	}


		
	public void setFrame (int x, int y, int width, int height)
	{
			
		obj.SetCenterPositionWithScale (new Vector2 (x, y), new Vector2 (width, height));
			
	}

	//android用
	public float getAndroid画面密度(){
		// Reads DisplayMetrics.density through JNI from the current activity's default display, so
		// this only runs on Android.
		AndroidJavaClass 	unityPlayer 		= new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaClass 	displayMetricsClass = new AndroidJavaClass("android.util.DisplayMetrics");
		AndroidJavaObject 	displayMetrics 		= new AndroidJavaObject("android.util.DisplayMetrics");

		AndroidJavaObject currentActivity 	= unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject wm 				= currentActivity.Call<AndroidJavaObject> ("getWindowManager");
		AndroidJavaObject display 			= wm.Call<AndroidJavaObject> ("getDefaultDisplay");
				
		display.Call ("getMetrics", displayMetrics);
				
		float density 	= displayMetrics.Get<float> ("density");
		
		return density;

		
	}
		
	public void LoadUrl(string u){
		if(obj == null){
			Debug.Log("webviewオブジェクトが存在しませんでした");
			return;
		}
		url = u;
		obj.LoadURL(url);

		
	}

	
	
	public void show(string u){
		if(obj == null){
			Debug.Log("webviewオブジェクトが存在しませんでした");
			return;
		}
		
		obj.SetVisibility (true);
		// Passing null only makes the view visible and keeps the current page.
		if(u!=null){
			url = u;
			 obj.LoadURL (url); 
		}

	}
	public void show(){
		if(obj == null){
			Debug.Log("webviewオブジェクトが存在しませんでした");
			return;
		}
		obj.SetVisibility (true);
	}
	
	public void hide(){
		if(obj == null){
			Debug.Log("webviewオブジェクトが存在しませんでした");
			return;
		}
		obj.SetVisibility (false);
	}
	
	
}
}
