// Stand-in for the unity-webview plugin's WebViewObject: prints the URL it loads and its
// visibility, and reports each load to its loaded callback.
using System;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
	Action<string> onLoaded;

	public void Init (Action<string> cb, bool transparent, string ua, Action<string> err, Action<string> ld, bool enableWKWebView)
	{
		onLoaded = ld;
	}

	public void SetMargins (int left, int top, int right, int bottom)
	{
	}

	public void SetCenterPositionWithScale (Vector2 offset, Vector2 scale)
	{
	}

	public void LoadURL (string url)
	{
		Debug.Log ("[webview] load " + url);
		if (onLoaded != null) onLoaded (url);
	}

	public void SetVisibility (bool v)
	{
		Debug.Log ("[webview] " + (v ? "visible" : "hidden"));
	}
}
