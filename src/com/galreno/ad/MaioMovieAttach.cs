/*
 * Movie ad adapter for the Maio SDK. build starts the SDK with the "mediaid" parameter and hooks
 * SDK events that forward to the static callbacks. The static MaioSetuped flag limits this to the
 * first build for the app's lifetime. show checks CanShow and either plays the ad or calls the
 * error callback. Because the callbacks are static, the latest setter call on any instance decides
 * what every SDK event calls.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.galreno.ad {
	/// <summary>
	/// Maio動画広告
	/// </summary>
	public class MaioMovieAttach : MonoBehaviour,IMovieAttach {

		public Dictionary<string,string> plist;

		public MaioMovieAttach(){
			this.plist = new Dictionary<string,string> (){
				{ "mediaid",	string.Empty },
			};
		}

		public void setparam(string k,string v){
			if (this.plist.ContainsKey (k) == false) {
				return;
			}
			this.plist [k] = v;
		}

		/// <summary>
		/// Static, so only the first build of any instance starts the SDK and attaches the event
		/// handlers. Later builds are skipped and the handlers are never added twice.
		/// </summary>
		private static bool MaioSetuped = false;

		private static System.Action onstart,onerror;
		private static System.Action<bool> onfinish;

		public void build(){
			if (MaioSetuped == true) {
				Debug.Log ("Maioのセットアップはすでに行われています。buildはキャンセルされました");
				return;
			}

			Maio.Start(this.plist["mediaid"]);
			Maio.SetAdTestMode (false);

			MaioSetuped = true;

			Maio.OnFailed += (string zoneId , Maio.FailReason reason) => {
				Debug.Log("Maioでエラーが発生しました。 reason=" + reason.ToString());
				if(onerror != null){
					onerror();
				}
			};

			Maio.OnStartAd += (string zoneId) => {
				if(onstart != null){
					onstart();
				}
			};

			// Only skipped is passed on; zoneId, playtime and rewardParam are dropped.
			Maio.OnFinishedAd += (string zoneId , int playtime , bool skipped, string rewardParam) => {
				if(onfinish != null){
					onfinish(skipped);
				}
			};

		}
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
			if(!Maio.CanShow()) {  // 再生可能であるかどうかのチェック
				// 再生可能でないため、何らかのエラー処理を行います。ボタンの無効化などを行います。
				Debug.Log ("MAIOの再生ができません");
				if(onerror != null){
					onerror();
				}
				return;
			}

			Maio.Show();
		}

	}
}
