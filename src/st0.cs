/*
 * Runs the intro stage. Once the shared gamebase finishes its setup, the game UI is hidden, and
 * each tap advances a sequence of texts from txt1 to txt7. The tap after that loads stage 1.
 */
using UnityEngine;
using System.Collections.Generic;
using com.galreno;
using com.galreno.adv;

/// <summary>
/// ステージ0独自の処理
/// </summary>
public class st0 : MonoBehaviour {

	private gamebase 基礎;

	public int 選択中のST0入力1 = 1;

	private List<string> gameview順序;

	public st0(){

		選択中のST0入力1 = 1;

		gameview順序 = new List<string> ();
		gameview順序.Add ("bg1");
	}



	/// <summary>
	/// 前処理
	/// </summary>
	void Awake(){

		// setup runs only when gamebase calls back the action passed to set設定終了.
		基礎 = gameObject.AddComponent<gamebase> ();
		基礎.set設定終了 (()=>{
			setup();
		});
	}

	/// <summary>
	/// 後処理
	/// </summary>
	public void setup(){

		GameObject.Find("ゲームUI").SetActive(false);

		// Marks the current stage as "0" for the shared screens that read ステージ.
		GameStat.set値 ("ステージ","0");

		基礎.Views.set順序 (gameview順序);
		基礎.Views.show ("bg1");
		基礎.フッターヘッダー表示();

		SceneObject.Find ("タップ").onClick (onTapタップ);

	}

	public void onTapタップ(SceneObject me){

		// Only one branch matches per tap because the counter is incremented at the end, e.g. the
		// third tap sees 3, hides txt3 and shows txt4, and the seventh tap loads st1.
		if(選択中のST0入力1 == 1){
			SceneObject.Find ("txt1").set表示可 (false);
			SceneObject.Find ("txt2").set表示可 (true);
		}

		if(選択中のST0入力1 == 2){
			SceneObject.Find ("txt2").set表示可 (false);
			SceneObject.Find ("txt3").set表示可 (true);
		}

		if(選択中のST0入力1 == 3){
			SceneObject.Find ("txt3").set表示可 (false);
			SceneObject.Find ("txt4").set表示可 (true);
		}

		if(選択中のST0入力1 == 4){
			SceneObject.Find ("txt4").set表示可 (false);
			SceneObject.Find ("txt5").set表示可 (true);
		}

		if(選択中のST0入力1 == 5){
			SceneObject.Find ("txt5").set表示可 (false);
			SceneObject.Find ("txt6").set表示可 (true);
		}

		if(選択中のST0入力1 == 6){
			SceneObject.Find ("txt6").set表示可 (false);
			SceneObject.Find ("txt7").set表示可 (true);
		}

		if(選択中のST0入力1 == 7){
			GameEnv.シーン移動 ("st1");
		}

		選択中のST0入力1 = 選択中のST0入力1 + 1;

	}
}
