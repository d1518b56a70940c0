/*
 * Runs one puzzle stage: Awake adds a gamebase component, and once that reports its setup
 * finished, setup records stage 7, shows the sat2 view and binds tappable scene objects to the
 * handlers here. Handlers show a dialogue line and a close-up, swap items in the item box, or
 * change view by first setting a view order list and then showing one of its views. A five-button
 * lock writes the pressed button numbers into st7配列 slots 1 to 8 through a shared tap counter, and
 * the eighth tap starts a check that either clears the stage or resets the entry. The close button
 * is wrapped so that the side arrows are set again after a close-up closes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections;
using System.Collections.Generic;
using com.galreno;
using com.galreno.adv;

public class Stage7:MonoBehaviour {
	/// <summary>
	/// Created in Awake; every handler reaches views, dialogue and the item box through it, so
	/// handlers are bound only from its finish callback.
	/// </summary>
	gamebase 基礎;

	/// <summary>
	/// Number of lock taps so far, which is also the slot the latest tap writes; it is set back to
	/// 0 when the lock opens and after a failed check.
	/// </summary>
	public int st7入力テキスト0;
	/// <summary>
	/// Indexed by tap number: only slots 1 to 8 are read, and slot 0 is never written.
	/// </summary>
	int[] st7配列 = new int[100];

	/// <summary>
	/// Each list is passed to Views.set順序 before one of its views is shown; for the two-view lists,
	/// 背景変更セットアップ turns on the arrow toward the other view.
	/// </summary>
	List<string> gameview順序1 = new List<string>(new string[]{"lib1","lib2"});
	List<string> gameview順序2 = new List<string>(new string[]{"lab1","lab2"});
	List<string> gameview順序3 = new List<string>(new string[]{"tow"});
	List<string> gameview順序4 = new List<string>(new string[]{"hal2"});
	List<string> gameview順序5 = new List<string>(new string[]{"sat2"});
	List<string> gameview順序6 = new List<string>(new string[]{"kit"});

	/// <summary>
	/// The close button's earlier click action, kept so onTap閉じるかいぞう can run it before adding its
	/// own step.
	/// </summary>
	UnityAction とじるボタン処理;

	/// <summary>
	/// Last view name accepted by 背景変更セットアップ, used to set the arrows again once a close-up closes.
	/// </summary>
	public string 最後に開いたview;
	/// <summary>
	/// Checked against 0 in 背景変更セットアップ; it is refreshed only in onTap閉じるかいぞう.
	/// </summary>
	public int Upviews数 = 0;
	
	void Awake(){
		基礎 = this.gameObject.AddComponent<gamebase>();
		基礎.set設定終了(()=>{
			setup();
		});
	}

	public void setup(){
		GameStat.set値("ステージ","7");

		// The order is set before the view is shown. Both arrows are turned off because sat2 has
		// no side neighbour.
		基礎.Views.set順序 (gameview順序5);
		基礎.Views.show("sat2",false);
		SceneObject.Find("右ボタン").setアクティブ(false);
		SceneObject.Find("左ボタン").setアクティブ(false);

		最後に開いたview = "sat2";

		SceneObject.Find("kit_共通_ぶた").onClick(onTapkit_共通_ぶた);
		SceneObject.Find("移動_sat2_hal2").onClick(onTap移動_sat2_hal2);
		SceneObject.Find("移動_sat2_kit").onClick(onTap移動_sat2_kit);
		SceneObject.Find("移動_kit_sat2").onClick(onTap移動_kit_sat2);

		SceneObject.Find("アイテム_cloth1").onClick(onTapアイテム_cloth1);
		SceneObject.Find("アイテム_cloth2").onClick(onTapアイテム_cloth2);
		SceneObject.Find("アイテム_cloth3").onClick(onTapアイテム_cloth3);

		SceneObject.Find("kit_obj_布").onClick(onTapkit_obj_布);
		SceneObject.Find("kit_透明_樽").onClick(onTapkit_透明_樽);

		SceneObject.Find("sat2_obj_waine").onClick(onTapsat2_obj_waine);
		// The wine hotspot and the lock buttons are bound as coroutines because their handlers
		// wait between steps.
		SceneObject.Find("sat2_wine_透明").onClickCoroutine(onTapsat2_wine_透明);

		SceneObject.Find("sat2_obj_puzzle").onClick(onTapsat2_obj_puzzle);
		SceneObject.Find("sat2_階段_透明").onClick(onTapsat2_階段_透明);
		SceneObject.Find("sat2_door_透明").onClick(onTapsat2_door_透明);

		SceneObject.Find("st7_lock_btn1").onClickCoroutine(onTapst7_lock_btn1);
		SceneObject.Find("st7_lock_btn2").onClickCoroutine(onTapst7_lock_btn2);
		SceneObject.Find("st7_lock_btn3").onClickCoroutine(onTapst7_lock_btn3);
		SceneObject.Find("st7_lock_btn4").onClickCoroutine(onTapst7_lock_btn4);
		SceneObject.Find("st7_lock_btn5").onClickCoroutine(onTapst7_lock_btn5);
		
		StartCoroutine (基礎.クリア状態通知 ("7"));

		基礎.フッターヘッダー表示 ();
		基礎.セリフセット("st7開始");

		// The view-change callback is assigned only after the first show above, so the arrows
		// already set for sat2 are left as they are.
		基礎.Views.onShow = 背景変更セットアップ;

		// The current action is read before the next line replaces it, so the earlier close
		// behaviour is kept.
		とじるボタン処理 = SceneObject.Find("閉じるボタン").getOnClick();
		SceneObject.Find("閉じるボタン").onClick (onTap閉じるかいぞう);
	}
	/// <summary>
	/// Runs the earlier close, then reads the count of open close-ups. At 0, for example after
	/// closing the last one, the arrows for 最後に開いたview are set again; a nonzero count makes
	/// 背景変更セットアップ return without changes.
	/// </summary>
	public void onTap閉じるかいぞう(SceneObject me){
		とじるボタン処理();
		Upviews数 = 基礎.UpViews.views数;
		背景変更セットアップ (最後に開いたview);
	}
	//厨房===============================================
	public void onTapkit_共通_ぶた(SceneObject me){
		基礎.セリフセット("st7豚の丸焼きをタップ");
		基礎.UpViews.show("kit_pig");
	}

	/// <summary>
	/// Compares slots 1 to 8 with a fixed sequence. On a match, the buttons are turned off for good
	/// and the close-up is closed, then clear is played, クリアステージ is set to 7 and the joint screen
	/// is shown. On a mismatch, the counter goes to 0 so the next tap writes slot 1 again, and the
	/// buttons stay off for 0.3 s behind the reset background. The old slot values stay until the
	/// next eight taps overwrite them.
	/// </summary>
	IEnumerator st7入力成功(){
		if (st7配列[1]==2 && st7配列[2]==5 && st7配列[3]==2 && st7配列[4]==4 && st7配列[5]==5 && st7配列[6]==3 && st7配列[7]==1 && st7配列[8]==4) {
			GameEnv.se再生 ("unlock");
			yield return new WaitForSeconds (0.1f);
			SceneObject.Find("st7_lock_btn1").setアクティブ(false);
			SceneObject.Find("st7_lock_btn2").setアクティブ(false);
			SceneObject.Find("st7_lock_btn3").setアクティブ(false);
			SceneObject.Find("st7_lock_btn4").setアクティブ(false);
			SceneObject.Find("st7_lock_btn5").setアクティブ(false);
			yield return new WaitForSeconds (1.5f);
			基礎.onTap閉じるボタン(null);
			yield return new WaitForSeconds (1f);
			基礎.セリフセット("st7＿扉のロック順番正解『25245314』");
			yield return new WaitForSeconds (1.5f);
			GameEnv.se再生 ("clear");
			GameStat.set値 ("クリアステージ","7");
			基礎.ジョイント表示 ();
		} else {
			GameEnv.se再生 ("false");
			st7入力テキスト0 = 0;
			SceneObject.Find("st7_lock_btn1").setアクティブ(false);
			SceneObject.Find("st7_lock_btn2").setアクティブ(false);
			SceneObject.Find("st7_lock_btn3").setアクティブ(false);
			SceneObject.Find("st7_lock_btn4").setアクティブ(false);
			SceneObject.Find("st7_lock_btn5").setアクティブ(false);
			SceneObject.Find("st7_リセット_背景").set表示可(true,false);
			yield return new WaitForSeconds (0.3f);
			SceneObject.Find("st7_lock_btn1").setアクティブ(true);
			SceneObject.Find("st7_lock_btn2").setアクティブ(true);
			SceneObject.Find("st7_lock_btn3").setアクティブ(true);
			SceneObject.Find("st7_lock_btn4").setアクティブ(true);
			SceneObject.Find("st7_lock_btn5").setアクティブ(true);
			SceneObject.Find("st7_リセット_背景").set表示可(false,false);
			基礎.セリフ閉じる ();
		}
	}

	/// <summary>
	/// The five lock handlers differ only in the flash object and the number they write, which is
	/// the button's own number. For example, if the fourth tap is on button 5, it writes st7配列[4] =
	/// 5.
	/// </summary>
	public IEnumerator onTapst7_lock_btn1(SceneObject me){
		GameEnv.se再生 ("goto");
		基礎.セリフ閉じる ();
		// The counter is advanced and its slot number kept before the 0.2 s waits, so a second tap
		// during the flash already counts and each of two overlapping taps writes its own slot.
		st7入力テキスト0 += 1;
		int 入力位置 = st7入力テキスト0;
		yield return new WaitForSeconds (0.2f);
		SceneObject.Find("st7_半透明_btn1").set表示可(true,false);
		yield return new WaitForSeconds (0.2f);
		SceneObject.Find("st7_半透明_btn1").set表示可(false,false);
		// The check starts on the tap that took slot 8. A tap that lands before the check takes a
		// later slot, which is never read, and the check then starts the count afresh.
		if (入力位置 == 8) {
			// Both branches write the same value; the only difference is that slot 8 also starts
			// the check.
			st7配列 [入力位置] = 1;
			StartCoroutine (st7入力成功 ());
		} else {
			st7配列 [入力位置] = 1;
		}
		yield break;
	}
	public IEnumerator onTapst7_lock_btn2(SceneObject me){
		GameEnv.se再生 ("goto");
		基礎.セリフ閉じる ();
		st7入力テキスト0 += 1;
		int 入力位置 = st7入力テキスト0;
		yield return new WaitForSeconds (0.2f);
		SceneObject.Find("st7_半透明_btn2").set表示可(true,false);
		yield return new WaitForSeconds (0.2f);
		SceneObject.Find("st7_半透明_btn2").set表示可(false,false);
		if (入力位置 == 8) {
			st7配列 [入力位置] = 2;
			StartCoroutine (st7入力成功 ());
		} else {
			st7配列 [入力位置] = 2;
		}
		yield break;
	}
	public IEnumerator onTapst7_lock_btn3(SceneObject me){
		GameEnv.se再生 ("goto");
		基礎.セリフ閉じる ();
		st7入力テキスト0 += 1;
		int 入力位置 = st7入力テキスト0;
		yield return new WaitForSeconds (0.2f);
		SceneObject.Find("st7_半透明_btn3").set表示可(true,false);
		yield return new WaitForSeconds (0.2f);
		SceneObject.Find("st7_半透明_btn3").set表示可(false,false);
		if (入力位置 == 8) {
			st7配列 [入力位置] = 3;
			StartCoroutine (st7入力成功 ());
		} else {
			st7配列 [入力位置] = 3;
		}
		yield break;
	}
	public IEnumerator onTapst7_lock_btn4(SceneObject me){
		GameEnv.se再生 ("goto");
		基礎.セリフ閉じる ();
		st7入力テキスト0 += 1;
		int 入力位置 = st7入力テキスト0;
		yield return new WaitForSeconds (0.2f);
		SceneObject.Find("st7_半透明_btn4").set表示可(true,false);
		yield return new WaitForSeconds (0.2f);
		SceneObject.Find("st7_半透明_btn4").set表示可(false,false);
		if (入力位置 == 8) {
			st7配列 [入力位置] = 4;
			StartCoroutine (st7入力成功 ());
		} else {
			st7配列 [入力位置] = 4;
		}
		yield break;
	}
	public IEnumerator onTapst7_lock_btn5(SceneObject me){
		GameEnv.se再生 ("goto");
		基礎.セリフ閉じる ();
		st7入力テキスト0 += 1;
		int 入力位置 = st7入力テキスト0;
		yield return new WaitForSeconds (0.2f);
		SceneObject.Find("st7_半透明_btn5").set表示可(true,false);
		yield return new WaitForSeconds (0.2f);
		SceneObject.Find("st7_半透明_btn5").set表示可(false,false);
		if (入力位置 == 8) {
			st7配列 [入力位置] = 5;
			StartCoroutine (st7入力成功 ());
		} else {
			st7配列 [入力位置] = 5;
		}
		yield break;
	}

	//詰所2=============================================
	public void onTapsat2_door_透明(SceneObject me){
		// Opening the lock resets the counter, so each attempt starts at slot 1 whatever was
		// entered before.
		st7入力テキスト0 = 0;
		基礎.セリフ閉じる ();
		基礎.UpViews.showTop("sat2_door_lock");
	}
	public void onTapsat2_階段_透明(SceneObject me){
		基礎.セリフセット("st7詰所2の階段をタップ");
		基礎.UpViews.showTop("sat2_door");
	}
	public void onTapsat2_obj_puzzle(SceneObject me){
		基礎.セリフセット("st7詰所2の柱のパズルをタップ");
		基礎.UpViews.show("kit_puzzle");
	}

	/// <summary>
	/// Acts only while アップ_cloth1 is the selected item; otherwise the tap does nothing. It removes
	/// the cloth and turns off both wine objects so the step can't be repeated, plays two frames
	/// and hides the spill, and then gives アップ_cloth2.
	/// </summary>
	public IEnumerator onTapsat2_wine_透明(SceneObject me){
		if(基礎.itembox.選択中アイテム名=="アップ_cloth1"){
			基礎.セリフ閉じる ();

			SceneObject.Find("sat2_wine_透明").setアクティブ(false);
			SceneObject.Find("sat2_obj_waine").setアクティブ(false);
			基礎.itembox.deleteitem("アップ_cloth1");

			GameEnv.se再生 ("progress");
			yield return new WaitForSeconds (0.1f);
			SceneObject.Find("sat2_wine_anm1").set表示可(true,false);
			yield return new WaitForSeconds (0.5f);
			SceneObject.Find("sat2_wine_anm2").set表示可(true,false);
			yield return new WaitForSeconds (0.5f);
			SceneObject.Find ("sat2_wine_anm1").set表示可 (false,false);
			SceneObject.Find ("sat2_wine_anm2").set表示可 (false,false);
			SceneObject.Find ("sat2_wine_spilled").set表示可 (false,false);
			yield return new WaitForSeconds (1.5f);

			基礎.セリフセット("st7＿布でワインを拭く");
			基礎.itembox.setitem("アップ_cloth2","Images/Stage/st7/itm_cloth_2");
		}
	}
	public void onTapsat2_obj_waine(SceneObject me){
		基礎.セリフセット("st7詰所の床にこぼれたワインをタップ");
		基礎.UpViews.showTop("sat2_wine");
	}

	//厨房===============================================
	public void onTapkit_透明_樽(SceneObject me){
		基礎.セリフセット("st7厨房奥の樽の詰まった棚をタップ");
		基礎.UpViews.show("kit_rack");
	}
	/// <summary>
	/// The table object is turned off right after the item is given, so the cloth can be picked up
	/// only once.
	/// </summary>
	public void onTapkit_obj_布(SceneObject me){
		GameEnv.se再生 ("get");
		基礎.itembox.setitem("アップ_cloth1","Images/Stage/st7/itm_cloth_1");
		SceneObject.Find ("kit_obj_布").setアクティブ(false);
		基礎.セリフセット("st7厨房の台の上の布をタップ");
		基礎.UpViews.show("アップ_cloth1");
	}

	//========================================

	public void onTapアイテム_cloth1(SceneObject me){
		基礎.セリフセット("st7アイテム欄の布をアップ");
	}
	/// <summary>
	/// Last link of the cloth chain: cloth1 from the table, cloth2 from wiping the wine, then
	/// tapping cloth2 replaces it with cloth3.
	/// </summary>
	public void onTapアイテム_cloth2(SceneObject me){
		GameEnv.se再生 ("progress");
		基礎.itembox.deleteitem("アップ_cloth2");
		基礎.itembox.setitem("アップ_cloth3","Images/Stage/st7/itm_cloth_3");
		基礎.セリフセット("st7＿アップしたワインが染みた布を更にタップ");
		基礎.UpViews.show("アップ_cloth3");
	}
	public void onTapアイテム_cloth3(SceneObject me){
		基礎.セリフセット("st7アイテム欄の広げた布をアップ");
	}


	/// <summary>
	/// Applies only while no close-up is open. lib1 and lab1 get only the right arrow, lib2 and
	/// lab2 get only the left, and tow, hal2, sat2 and kit get neither. Any other name, such as a
	/// close-up like kit_pig, or a nonzero Upviews数 returns early and leaves 最後に開いたview unchanged.
	/// </summary>
	public void 背景変更セットアップ(string view名){
		if (view名=="lib1"&&Upviews数==0){
			SceneObject.Find("右ボタン").setアクティブ(true);
			SceneObject.Find("左ボタン").setアクティブ(false);
		} else if (view名=="lib2"&&Upviews数==0){
			SceneObject.Find("右ボタン").setアクティブ(false);
			SceneObject.Find("左ボタン").setアクティブ(true);
		} else if (view名=="lab1"&&Upviews数==0){
			SceneObject.Find("右ボタン").setアクティブ(true);
			SceneObject.Find("左ボタン").setアクティブ(false);
		} else if (view名=="lab2"&&Upviews数==0){
			SceneObject.Find("右ボタン").setアクティブ(false);
			SceneObject.Find("左ボタン").setアクティブ(true);
		} else if (view名=="tow"&&Upviews数==0){
			SceneObject.Find("右ボタン").setアクティブ(false);
			SceneObject.Find("左ボタン").setアクティブ(false);
		} else if (view名=="hal2"&&Upviews数==0){
			SceneObject.Find("右ボタン").setアクティブ(false);
			SceneObject.Find("左ボタン").setアクティブ(false);
		} else if (view名=="sat2"&&Upviews数==0){
			SceneObject.Find("右ボタン").setアクティブ(false);
			SceneObject.Find("左ボタン").setアクティブ(false);
		} else if (view名=="kit"&&Upviews数==0){
			SceneObject.Find("右ボタン").setアクティブ(false);
			SceneObject.Find("左ボタン").setアクティブ(false);
		} else {
			return;
		}
		最後に開いたview = view名;
	}

	/// <summary>
	/// Each move handler sets the destination's order list first, so the order matches the view
	/// being shown.
	/// </summary>
	public void onTap移動_lib1_lab1(SceneObject me){
		基礎.Views.set順序 (gameview順序2);
		基礎.Views.show("lab1");
	}
	public void onTap移動_lab1_lib1(SceneObject me){
		基礎.Views.set順序 (gameview順序1);
		基礎.Views.show("lib1");
	}
	public void onTap移動_lib1_tow(SceneObject me){
		基礎.Views.set順序 (gameview順序3);
		基礎.Views.show("tow");
	}
	public void onTap移動_tow_lib1(SceneObject me){
		基礎.Views.set順序 (gameview順序1);
		基礎.Views.show("lib1");
	}
	public void onTap移動_tow_hal2(SceneObject me){
		基礎.Views.set順序 (gameview順序4);
		基礎.Views.show("hal2");
	}
	public void onTap移動_hal2_tow(SceneObject me){
		基礎.Views.set順序 (gameview順序3);
		基礎.Views.show("tow");
	}
	/// <summary>
	/// Shows only a dialogue line; the view stays on sat2.
	/// </summary>
	public void onTap移動_sat2_hal2(SceneObject me){
		基礎.セリフセット("st7詰所2の背景バックの矢印をタップ");
	}
	public void onTap移動_hal2_sat2(SceneObject me){
		基礎.Views.set順序 (gameview順序5);
		基礎.Views.show("sat2");
	}
	public void onTap移動_sat2_kit(SceneObject me){
		基礎.Views.set順序 (gameview順序6);
		基礎.Views.show("kit");
	}
	public void onTap移動_kit_sat2(SceneObject me){
		基礎.Views.set順序 (gameview順序5);
		基礎.Views.show("sat2");
	}
}
