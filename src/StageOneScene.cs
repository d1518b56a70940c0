/*
 * Drives a two-view puzzle stage: the player takes a fork from a plate, uses it to get a key lying
 * outside the cell, opens the door lock with that key to reach the second view, then taps a shield
 * and the hole behind it to clear the stage. Awake adds a gamebase and defers all wiring to setup
 * until that base reports its own setup is finished. Tap handlers move the puzzle on by switching
 * hotspots on and off, swapping items in the item box and opening close-up views. Both view
 * changes and the close button feed 背景変更セットアップ, which tracks the last base view shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.galreno.adv;
using com.galreno;

public class StageOneScene : MonoBehaviour {
	gamebase 基礎;
	List<string> gameview順序1 = new List<string>(){"pri1"};
	List<string> gameview順序2 = new List<string>(){"pri2"};
	/// <summary>
	/// Holds the close button's handler as it was before setup replaced it, so the replacement can
	/// still run it first.
	/// </summary>
	UnityEngine.Events.UnityAction とじるボタン処理;
	public string 最後に開いたview;
	/// <summary>
	/// Only refreshed when the close button is tapped; view switches reuse the last stored count,
	/// which starts at 0.
	/// </summary>
	public int Upviews数;
	void Awake () {
		基礎 = gameObject.AddComponent<gamebase>();
		基礎.set設定終了(()=> {
			setup();
		});
	}

	// 前処理が終わった後の処理
	public void setup () {
		GameStat.set値("ステージ","1");//セーブ用途でステージ数を記録
		基礎.Views.set順序(gameview順序1);
		基礎.Views.show("pri1",false);
		SceneObject.Find("右ボタン").setアクティブ(false);
		SceneObject.Find("左ボタン").setアクティブ(false);
		最後に開いたview = "pri1";
		SceneObject.Find("移動_pri1_pri2").onClick(onTap移動_pri1_pri2);
		SceneObject.Find("移動_pri2_pri1").onClick(onTap移動_pri2_pri1);
		SceneObject.Find("st2まで_地下牢1_透明_落書き").onClick(onTapst2まで_地下牢1_透明_落書き);
		SceneObject.Find("st1_地下牢1_透明_fork").onClick(onTapst1_地下牢1_透明_fork);
		SceneObject.Find("pir1_plate_fork").onClick(onTappir1_plate_fork);
		SceneObject.Find("アイテム_fork").onClick(onTapアイテム_fork);
		SceneObject.Find("st1_地下牢1_透明_床").onClick(onTapst1_地下牢1_透明_床);
		SceneObject.Find("pir1_out_key").onClick(onTappir1_out_key);
		SceneObject.Find("アイテム_key").onClick(onTapアイテム_key);
		SceneObject.Find("st1_地下牢1_透明_扉").onClick(onTapst1_地下牢1_透明_扉);
		SceneObject.Find("st1_地下牢2_obj_tate").onClick(onTapst1_地下牢2_obj_tate);
		SceneObject.Find("pir2_hole_tate").onClick(onTappir2_hole_tate);
		SceneObject.Find("st1_地下牢2_透明_穴").onClickCoroutine(onTapst1_地下牢2_透明_穴);
		// The hole close-up runs the same clear coroutine as the hole hotspot, so either tap
		// clears the stage.
		SceneObject.Find("pir2_hole_tate_穴").onClickCoroutine (onTapst1_地下牢2_透明_穴);
		SceneObject.Find("pir1_door_透明").onClick(onTappir1_door_透明);

		// ここまでシーン独自の処理

		基礎.フッターヘッダー表示();
		基礎.セリフセット("st1開始");

		// クリア状態の製作
		StartCoroutine (基礎.クリア状態通知("1"));
		// 背景変更タスク登録
		基礎.Views.onShow = 背景変更セットアップ ;
		// ここからイベントが起きるボタン処理
		とじるボタン処理= SceneObject.Find("閉じるボタン").getOnClick();
		SceneObject.Find("閉じるボタン").onClick(onTap閉じるかいぞう);
	}

	// 閉じるボタンで背景を変えるにあたって
	public void onTap閉じるかいぞう(SceneObject me){
		とじるボタン処理();// 本来の処理
		// Read after the original close handler has run, so it counts the up views still open; 0
		// means only the base view remains.
		Upviews数 = 基礎.UpViews.views数;
		背景変更セットアップ (最後に開いたview);// ここから新規の処理
	}

	public void onTapst2まで_地下牢1_透明_落書き(SceneObject me){
		基礎.セリフセット ("st1壁の落書きをタップ");
		基礎.UpViews.show ("pir1_rakugaki",false);
	}
	public IEnumerator onTapst1_地下牢2_透明_穴(SceneObject me){
		基礎.セリフセット("st1＿壁の穴をタップ");
		// Waits 2 seconds after the hole line before the clear sound, the stored clear stage and
		// the joint display.
		yield return new WaitForSeconds (2f);
		GameEnv.se再生 ("clear");
		GameStat.set値("クリアステージ","1");
		基礎.ジョイント表示 ();
	}

	public void onTappir1_door_透明(SceneObject me){
		if (基礎.itembox.選択中アイテム名 == "アップ_key") {
			GameEnv.se再生 ("unlock");
			基礎.itembox.deleteitem("アップ_key");
			// Unlocking removes the door and floor hotspots and enables the move to pri2.
			SceneObject.Find ("st1_地下牢1_透明_扉").setアクティブ (false);
			SceneObject.Find ("st1_地下牢1_透明_床").setアクティブ (false);
			SceneObject.Find ("移動_pri1_pri2").setアクティブ(true);
			基礎.セリフセット("st1＿錠前に鍵を使う");
		} else if (!SceneObject.Find ("移動_pri1_pri2").getアクティブ ()) {
			基礎.セリフセット ("st1＿鍵を使わずに錠前をタップ");
		}
	}
	public void onTappir2_hole_tate(SceneObject me){
		GameEnv.se再生 ("progress");
		// Hides both shield objects and enables the two hole hotspots, leaving the hole tap as the
		// next step.
		SceneObject.Find ("pir2_hole_tate").setアクティブ (false);
		SceneObject.Find ("st1_地下牢2_obj_tate").setアクティブ (false);
		SceneObject.Find ("st1_地下牢2_透明_穴").setアクティブ (true);
		SceneObject.Find ("pir2_hole_tate_穴").setアクティブ (true);
		基礎.セリフセット ("st1＿アップした盾を更にタップ"); 
	}


	public void onTapst1_地下牢2_obj_tate(SceneObject me){
		基礎.セリフセット ("st1通路の隅の盾をタップ");
		基礎.UpViews.showTop ("pir2_hole");//更に重ねる
	}
	public void onTapst1_地下牢1_透明_扉(SceneObject me){
		基礎.セリフ閉じる();
		基礎.UpViews.showTop ("pir1_door");//更に重ねる
	}

	public void onTapst1_地下牢1_透明_床(SceneObject me){
		// Both branches open the same close-up; only the line differs, chosen by whether the key
		// pickup is still active.
		if (SceneObject.Find ("pir1_out_key").getアクティブ ()) {
			基礎.セリフセット ("st1牢の外の床をタップ");
			基礎.UpViews.show ("pir1_out",false);
		} else {
			基礎.セリフセット ("st1鍵を入手後に牢の外の床をタップ");
			基礎.UpViews.show ("pir1_out",false);
		}
	}

	public void onTappir1_out_key(SceneObject me){
		// Needs the fork selected; the fork is consumed and replaced by the key, and both key
		// pickups are hidden so the key is taken once.
		if (基礎.itembox.選択中アイテム名 == "アップ_fork") {
			GameEnv.se再生 ("get");
			基礎.itembox.setitem ("アップ_key","Images/Stage/st1/itm_key");
			基礎.itembox.deleteitem("アップ_fork");
			SceneObject.Find ("pir1_out_key").setアクティブ(false);
			SceneObject.Find ("st1_地下牢1_obj_key").set表示可 (false, false);
			基礎.UpViews.show ("アップ_key",false);
			基礎.セリフセット("st1＿牢の外の鍵にフォークを使う");
		} else {
			基礎.セリフセット ("st1＿牢の外の鍵にフォークを使わない");
		}
	}

	public void onTapアイテム_key(SceneObject me){
		基礎.セリフセット ("st1アイテム欄の鍵をアップ");
	}

	public void onTapアイテム_fork(SceneObject me){
		基礎.セリフセット ("st1アイテム欄のフォークをアップ");
	}

	public void onTappir1_plate_fork(SceneObject me){
		GameEnv.se再生 ("get");
		基礎.itembox.setitem ("アップ_fork","Images/Stage/st1/itm_folk");
		SceneObject.Find ("pir1_plate_fork").setアクティブ(false);
		SceneObject.Find ("st1_地下牢1_obj_fork").set表示可 (false, false); 
		基礎.UpViews.show ("アップ_fork",false);
		基礎.セリフセット ("st1＿アップした皿の上のフォークをタップ");
	}
	public void onTapst1_地下牢1_透明_fork(SceneObject me){
		if (SceneObject.Find ("pir1_plate_fork").getアクティブ ()) {
			基礎.セリフセット ("st1皿をタップ");
			基礎.UpViews.show ("pir1_plate",false);
		} else {
			基礎.セリフセット ("st1フォークを入手後に皿をタップ");
			基礎.UpViews.show ("pir1_plate",false);
		}
	}
	public void onTap移動_pri1_pri2(SceneObject me){
		// Sets the view order before showing pri2, matching how setup prepares pri1.
		基礎.Views.set順序 (gameview順序2);
		基礎.Views.show ("pri2",false);
	}
	public void onTap移動_pri2_pri1(SceneObject me){
		基礎.Views.set順序 (gameview順序1);
		基礎.Views.show ("pri1",false);
	}

	// 閉じるボタンで背景を変えるにあたって
	public void 背景変更セットアップ(string view名){
		// Arrow buttons are hidden only for a base view with no up views; for example pri2 with
		// Upviews数 0 hides them and records pri2, while any other case returns early and keeps the
		// previous view.
		if (view名 == "pri1" && Upviews数 == 0) {
			SceneObject.Find ("右ボタン").setアクティブ (false);
			SceneObject.Find ("左ボタン").setアクティブ (false);
		} else if (view名 == "pri2" && Upviews数 == 0) {
			SceneObject.Find ("右ボタン").setアクティブ (false);
			SceneObject.Find ("左ボタン").setアクティブ (false);
		} else {
			return;
		}
		最後に開いたview = view名;
	}

}
