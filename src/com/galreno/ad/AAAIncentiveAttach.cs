/*
 * Shows and hides a webview-based reward ad and tracks visibility in 表示中. The start, finish and
 * error callbacks are static fields, so a setter call on any instance replaces them for all
 * instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.galreno.ad {
	/// <summary>
	/// AAA！報酬広告！
	/// </summary>
	public class AAAIncentiveAttach : MonoBehaviour {
		private WebviewWithEasyMargin webview;
		private string url;

		public bool 表示中;

		private static System.Action onstart,onerror;
		private static System.Action<bool> onfinish;

		public void setOnStart(System.Action a){
			onstart = a;
		}
		public void setOnFinish(System.Action<bool> a){
			onfinish = a;
		}
		public void setOnError(System.Action a){
			onerror = a;
		}

		public void show(){
			StartCoroutine (this.doShow ());
		}
		/// <summary>
		/// Loads a blank page and waits half a second before loading url, so the webview is reset
		/// before the ad page loads; show() runs this as a coroutine.
		/// </summary>
		public IEnumerator doShow(){

			this.webview.LoadUrl ("about:blank");
			yield return new WaitForSeconds (0.5f);
			this.webview.LoadUrl (this.url);

			this.webview.show();
			this.表示中 = true;
		}

		public void hide(){
			this.webview.hide();
			this.表示中 = false;
		}
	}
}
