/*
 * Sets up the attached Canvas for screen-space-camera rendering against a 640x1136 reference
 * resolution whenever the component is validated. At runtime, it waits until GameEnv.instance
 * exists and then assigns that instance's camera to the canvas.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using NendUnityPlugin.AD;
using NendUnityPlugin.Common;
namespace com.galreno.adv {
	/// <summary>
	/// キャンバス出力監修
	/// </summary>
	[RequireComponent(typeof(Canvas))]
	[RequireComponent(typeof(CanvasScaler))]
	[RequireComponent(typeof(GraphicRaycaster))]
	public class GameCanvas : MonoBehaviour {

		[Button("OnValidate", "設定。当てたら押す")]
		public bool dumpbutton_placeholder;

		public int 表示レイヤー順;

		void Awake(){
			StartCoroutine (this.setup ());
		}

		IEnumerator setup(){
			while (true) {
				if (GameEnv.instance != null) {
					this.GetComponent<Canvas> ().worldCamera = GameEnv.instance.Canvas表示用カメラ;
					yield break;
				}
				Debug.Log ("GameEnvが見つかりませんでした。5fps後に取得再試行します");
				// Waits five frames between checks and keeps retrying with no limit until
				// GameEnv.instance appears.
				for (int i = 0; i < 5; i++) {
					yield return 0; // 一度ループを抜けて次フレームから再開
				}
			}

		}
		/// <summary>
		/// Unity calls this in the editor when the script loads or a value changes. sortingOrder
		/// follows 表示レイヤー順, and planeDistance 1 places the canvas one unit in front of the camera.
		/// </summary>
		void OnValidate() {
			Canvas c = this.GetComponent<Canvas> ();

			// Rendering mode
			c.renderMode = RenderMode.ScreenSpaceCamera;
			c.sortingOrder = this.表示レイヤー順;
			c.planeDistance = 1f;

			//スケール
			CanvasScaler cs = this.GetComponent<CanvasScaler> ();
			cs.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
			cs.referenceResolution = new Vector2 (640, 1136);
		}
	}
}
