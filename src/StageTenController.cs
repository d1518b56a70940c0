/*
 * Runs stage 10 of an adventure game. Awake attaches a gamebase component, and gamebase calls
 * setup once its own setup is done. setup binds tap handlers to named scene objects, chooses the
 * view order and wraps the close button. Progress is kept in the item box and in the visible or
 * active state of marker objects, which later handlers read back: obj_hal3_chair2 after the chair
 * moves, chand4 after the winch is cranked, the two deer eye objects for each antler lock, and
 * hal4_sword2 once the sword is taken. The hal3 door then picks the true or bad ending view from
 * hal4_sword2, and each ending is a tap-through text sequence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

using com.galreno;
using com.galreno.adv;


/// <summary>
/// Scene controller; every view, dialogue, sound and item action goes through the gamebase held in
/// 基礎 or through the static SceneObject and GameEnv helpers.
/// </summary>
public class StageTenController : MonoBehaviour
{
	/// <summary>
	/// Added in Awake and null until then; all methods below rely on it.
	/// </summary>
	private gamebase 基礎;

/*左鹿ロック入力*/

	public int st10_左入力テキスト0;
	/// <summary>
	/// Left deer tap record: slot n holds the value of tap n (1 for the left antler, 2 for the
	/// right). Slot 0 is never written because the counter is incremented before use, and only
	/// slots 1 to 7 are checked. The record is never cleared: each new attempt simply overwrites
	/// slots from 1.
	/// </summary>
	private int[] st10_左配列 = new int[100];

/*右鹿ロック入力*/

	public int st10_右入力テキスト0;
	/// <summary>
	/// Right deer tap record, laid out like the left one.
	/// </summary>
	private int[] st10_右配列 = new int[100];

	/// <summary>
	/// gamebase is added at runtime, and setup is deferred to its finished callback, so the scene
	/// lookups and view calls in setup run only after gamebase is ready.
	/// </summary>
	private void Awake() {
		基礎 = gameObject.AddComponent<gamebase>();
		基礎.set設定終了(() => { this.setup(); });
	}

	/// <summary>
	/// Step counter shared by both ending sequences; it starts at 1 and rises by one on every
	/// ending tap.
	/// </summary>
	public int 選択中のST0入力1 = 1;


//views順序
	private List<string> gameview順序1 = new List<string>(){
		"hal2","hal3"
	};
	/// <summary>
	/// Each list is passed to Views.set順序 before a show to set which views make up the current
	/// screen: hal2 and hal3 together, hal4 alone, or one ending alone.
	/// </summary>
	private List<string> gameview順序2 = new List<string>(){
		"hal4"
	};
	private List<string> gameview順序3 = new List<string>(){
		"bg_bad"
	};
	private List<string> gameview順序4 = new List<string>(){
		"bg_true"
	};

	/// <summary>
	/// Must run before any tap arrives, because it registers every handler and the view-shown
	/// callback.
	/// </summary>
	public void setup() {
		GameStat.set値("ステージ","10");

		// The order must be set before show, so that hal2 is found in the current list.
		基礎.Views.set順序(gameview順序1);// ゲーム画面viewリストセット
		基礎.Views.show("hal2", false); // スタートのviews

		// 左右ボタン初期化
		SceneObject.Find("右ボタン").setアクティブ(false);
		// Matches what 背景変更セットアップ sets for hal2, because the first show here runs before onShow is
		// registered.
		SceneObject.Find("左ボタン").setアクティブ(true);
		// Seeded so that closing an up-view before any other view is shown restores the hal2 arrow
		// state.
		最後に開いたview = "hal2";

		// 画面をタップする基礎となるオブジェクトの処理

		SceneObject.Find("移動_hal4_hal3").onClick(this.onTap移動_hal4_hal3);
		SceneObject.Find("移動_hal3_hal4").onClick(this.onTap移動_hal3_hal4);
		SceneObject.Find("移動_hal2_hal4").onClick(this.onTap移動_hal2_hal4);

		SceneObject.Find("hal2_door_透明").onClick(this.onTaphal2_door_透明);
		SceneObject.Find("door_透明").onClick(this.onTapdoor_透明);
		SceneObject.Find("アイテム_handle").onClick(this.onTapアイテム_handle);
		SceneObject.Find("door_handle_透明").onClick(this.onTapdoor_handle_透明);
		SceneObject.Find("hal2_シャンデリア_透明").onClick(this.onTaphal2_シャンデリア_透明);
		// The hal3 chandelier shares the hal2 handler and the same dialogue.
		SceneObject.Find("hal3_シャンデリア_透明").onClick(this.onTaphal2_シャンデリア_透明);
		SceneObject.Find("hal4_玉座_透明").onClick(this.onTaphal4_玉座_透明);
		SceneObject.Find("hall4_throne1_左").onClick(this.onTaphall4_throne1_左);
		SceneObject.Find("hall4_throne1_右").onClick(this.onTaphall4_throne1_右);

		SceneObject.Find("hal4_鹿左").onClick(this.onTaphal4_鹿左);
		SceneObject.Find("hal4_鹿右").onClick(this.onTaphal4_鹿右);

		// Handlers that wait between animation frames return IEnumerator and are bound through
		// onClickCoroutine rather than onClick.
		SceneObject.Find("左鹿_tuno左").onClickCoroutine(this.onTap左鹿_tuno左);
		SceneObject.Find("左鹿_tuno右").onClickCoroutine(this.onTap左鹿_tuno右);

		SceneObject.Find("右鹿_tuno左").onClickCoroutine(this.onTap右鹿_tuno左);
		SceneObject.Find("右鹿_tuno右").onClickCoroutine(this.onTap右鹿_tuno右);

		SceneObject.Find("hal4_sword").onClick(this.onTaphal4_sword);
		SceneObject.Find("アイテム_sword").onClick(this.onTapアイテム_sword);
		SceneObject.Find("hal3_椅子_透明").onClickCoroutine(this.onTaphal3_椅子_透明);
		SceneObject.Find("hal3_透明_巻き上げ").onClick(this.onTaphal3_透明_巻き上げ);
		SceneObject.Find("hall3_handle_wall_透明1").onClick(this.onTaphall3_handle_wall_透明1);
		SceneObject.Find("hall3_handle_wall_透明2").onClickCoroutine(this.onTaphall3_handle_wall_透明2);
		SceneObject.Find("hal3_ドア_透明").onClickCoroutine(this.onTaphal3_ドア_透明);

		//エンドタップ
		SceneObject.Find("タップ_bad").onClick(this.onTapタップ_bad);
		SceneObject.Find("タップ_true").onClick(this.onTapタップ_true);

		// クリア状態を通知
		StartCoroutine(基礎.クリア状態通知("10"));
		基礎.フッターヘッダー表示();
		基礎.セリフセット("st10開始");

		// 上映いだタイミング通知デリゲート登録
		基礎.Views.onShow = this.背景変更セットアップ;
		// The existing close handler is saved before it is replaced, so onTap閉じるかいぞう can run it
		// first and then restore the arrows.
		とじるボタン処理 = SceneObject.Find("閉じるボタン").getOnClick();
		SceneObject.Find("閉じるボタン").onClick(onTap閉じるかいぞう);
	}

	/// <summary>
	/// The close-button action that was in place before setup replaced it.
	/// </summary>
	private UnityAction とじるボタン処理;
	/// <summary>
	/// The last base view accepted by 背景変更セットアップ; it is replayed after an up-view closes.
	/// </summary>
	public string 最後に開いたview = "";
	/// <summary>
	/// Up-view count as read in onTap閉じるかいぞう; 背景変更セットアップ changes the arrows only while it is 0. It
	/// is refreshed only on close, so onShow calls use the count from the last close.
	/// </summary>
	public int Upviews数 = 0;
	/// <summary>
	/// Runs the saved close action, then reads the remaining up-view count. If it is 0, the arrows
	/// are set again for the last base view.
	/// </summary>
	public void onTap閉じるかいぞう(SceneObject me) {
		とじるボタン処理();
		Upviews数 = 基礎.UpViews.views数;
		背景変更セットアップ(最後に開いたview);
	}

		/// <summary>
		/// True-ending text steps. The counter is raised only after all the checks, so each tap
		/// matches exactly one branch. For example, at 1 it hides txt1 and shows txt2, then becomes
		/// 2. At 14 imgTrue is shown; at 15 clear stage "10" is stored and the all-clear screen
		/// opens. Taps after that only raise the counter.
		/// </summary>
		public void onTapタップ_true(SceneObject me) {
		if (選択中のST0入力1 == 1) {
			SceneObject.Find("txt1").set表示可(false,false);
			SceneObject.Find("txt2").set表示可(true,false);
		}
		if (選択中のST0入力1 == 2) {
			SceneObject.Find("txt2").set表示可(false,false);
			SceneObject.Find("txt3").set表示可(true,false);
		}
		if (選択中のST0入力1 == 3) {
			SceneObject.Find("txt3").set表示可(false,false);
			SceneObject.Find("txt4").set表示可(true,false);
		}
		if (選択中のST0入力1 == 4) {
			SceneObject.Find("txt4").set表示可(false,false);
			SceneObject.Find("txt5").set表示可(true,false);
		}
		if (選択中のST0入力1 == 5) {
			SceneObject.Find("txt5").set表示可(false,false);
			SceneObject.Find("txt6").set表示可(true,false);
		}
		if (選択中のST0入力1 == 6) {
			SceneObject.Find("txt6").set表示可(false,false);
			SceneObject.Find("txt7").set表示可(true,false);
		}
		if (選択中のST0入力1 == 7) {
			SceneObject.Find("txt7").set表示可(false,false);
			SceneObject.Find("txt8").set表示可(true,false);
		}
		if (選択中のST0入力1 == 8) {
			SceneObject.Find("txt8").set表示可(false,false);
			SceneObject.Find("txt9").set表示可(true,false);
		}
		if (選択中のST0入力1 == 9) {
			SceneObject.Find("txt9").set表示可(false,false);
			SceneObject.Find("txt10").set表示可(true,false);
		}
		if (選択中のST0入力1 == 10) {
			SceneObject.Find("txt10").set表示可(false,false);
			SceneObject.Find("txt11").set表示可(true,false);
		}
		if (選択中のST0入力1 == 11) {
			SceneObject.Find("txt11").set表示可(false,false);
			SceneObject.Find("txt12").set表示可(true,false);
		}
		if (選択中のST0入力1 == 12) {
			SceneObject.Find("txt12").set表示可(false,false);
			SceneObject.Find("txt13").set表示可(true,false);
		}
		if (選択中のST0入力1 == 13) {
			SceneObject.Find("txt13").set表示可(false,false);
			SceneObject.Find("txt14").set表示可(true,false);
		}
		if (選択中のST0入力1 == 14) {
			SceneObject.Find("txt14").set表示可(false,false);
			SceneObject.Find("imgTrue").set表示可(true,false);
		}
		if (選択中のST0入力1 == 15) {
			GameStat.set値("クリアステージ","10");
			基礎.オールクリア表示();
		}
		選択中のST0入力1 = 選択中のST0入力1 + 1 ;
		}
		/// <summary>
		/// Bad-ending counterpart, using the same counter: at 1 to 6 it moves from btxt n to btxt
		/// n+1, at 7 imgBad appears, and at 8 clear stage "10" is stored and the all-clear screen
		/// opens.
		/// </summary>
		public void onTapタップ_bad(SceneObject me) {
		if (選択中のST0入力1 == 1) {
			SceneObject.Find("btxt1").set表示可(false,false);
			SceneObject.Find("btxt2").set表示可(true,false);
		}
		if (選択中のST0入力1 == 2) {
			SceneObject.Find("btxt2").set表示可(false,false);
			SceneObject.Find("btxt3").set表示可(true,false);
		}
		if (選択中のST0入力1 == 3) {
			SceneObject.Find("btxt3").set表示可(false,false);
			SceneObject.Find("btxt4").set表示可(true,false);
		}
		if (選択中のST0入力1 == 4) {
			SceneObject.Find("btxt4").set表示可(false,false);
			SceneObject.Find("btxt5").set表示可(true,false);
		}
		if (選択中のST0入力1 == 5) {
			SceneObject.Find("btxt5").set表示可(false,false);
			SceneObject.Find("btxt6").set表示可(true,false);
		}
		if (選択中のST0入力1 == 6) {
			SceneObject.Find("btxt6").set表示可(false,false);
			SceneObject.Find("btxt7").set表示可(true,false);
		}
		if (選択中のST0入力1 == 7) {
			SceneObject.Find("btxt7").set表示可(false,false);
			SceneObject.Find("imgBad").set表示可(true,false);
		}
		if (選択中のST0入力1 == 8) {
			GameStat.set値("クリアステージ","10");
			基礎.オールクリア表示();
		}
		選択中のST0入力1 = 選択中のST0入力1 + 1 ;
		}

	/// <summary>
	/// The passage opens only once chand4 is visible, which is the last frame of the chandelier
	/// drop at the end of the crank coroutine. It then plays run frames 1 to 4 (0.5 s, 0.5 s, 1 s),
	/// shows a line for 4.5 s and closes the up-view.
	/// </summary>
	public IEnumerator onTaphal3_ドア_透明(SceneObject me) {
		if (SceneObject.Find("chand4").get表示可()) {
			基礎.UpViews.show("hall3_run", false);
			SceneObject.Find("run1").set表示可(false, false);
			SceneObject.Find("run2").set表示可(true, false);
			yield return new WaitForSeconds(0.5f);
			SceneObject.Find("run2").set表示可(false, false);
			SceneObject.Find("run3").set表示可(true, false);
			yield return new WaitForSeconds(0.5f);
			SceneObject.Find("run3").set表示可(false, false);
			SceneObject.Find("run4").set表示可(true, false);
			yield return new WaitForSeconds(1f);
			基礎.セリフセット("st10＿巻き上げ機にはめたハンドルをタップ2");
			yield return new WaitForSeconds(4.5f);
			基礎.onTap閉じるボタン(null);

			// hal4_sword2 is shown only in onTaphal4_sword, so taking the sword leads to bg_true
			// and skipping it leads to bg_bad. Each ending list holds a single view.
			if (SceneObject.Find("hal4_sword2").get表示可()) {
				基礎.Views.set順序(gameview順序4);// ゲーム画面viewリストセット
				基礎.Views.show("bg_true", false);
			}else {
				基礎.Views.set順序(gameview順序3);// ゲーム画面viewリストセット
				基礎.Views.show("bg_bad", false);
			}


		}else {
			基礎.セリフセット("st10広間3のエントランスへの通路をタップ");
		}
	}

	/// <summary>
	/// Crank animation. Exactly one handle frame is visible at a time: each step hides the current
	/// frame and shows the next. Frames run 0 to 11 and back to 0, twice, at 0.1 s per step: 1 + 24
	/// steps, about 2.5 s, then a 1 s pause.
	/// </summary>
	public IEnumerator onTaphall3_handle_wall_透明2(SceneObject me) {

		基礎.セリフ閉じる();
		GameEnv.se再生("roll");
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle0").set表示可(false, false);
		SceneObject.Find("hall3_handle1").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle1").set表示可(false, false);
		SceneObject.Find("hall3_handle2").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle2").set表示可(false, false);
		SceneObject.Find("hall3_handle3").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle3").set表示可(false, false);
		SceneObject.Find("hall3_handle4").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle4").set表示可(false, false);
		SceneObject.Find("hall3_handle5").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle5").set表示可(false, false);
		SceneObject.Find("hall3_handle6").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle6").set表示可(false, false);
		SceneObject.Find("hall3_handle7").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle7").set表示可(false, false);
		SceneObject.Find("hall3_handle8").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle8").set表示可(false, false);
		SceneObject.Find("hall3_handle9").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle9").set表示可(false, false);
		SceneObject.Find("hall3_handle10").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle10").set表示可(false, false);
		SceneObject.Find("hall3_handle11").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle11").set表示可(false, false);
		SceneObject.Find("hall3_handle0").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle0").set表示可(false, false);
		SceneObject.Find("hall3_handle1").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle1").set表示可(false, false);
		SceneObject.Find("hall3_handle2").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle2").set表示可(false, false);
		SceneObject.Find("hall3_handle3").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle3").set表示可(false, false);
		SceneObject.Find("hall3_handle4").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle4").set表示可(false, false);
		SceneObject.Find("hall3_handle5").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle5").set表示可(false, false);
		SceneObject.Find("hall3_handle6").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle6").set表示可(false, false);
		SceneObject.Find("hall3_handle7").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle7").set表示可(false, false);
		SceneObject.Find("hall3_handle8").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle8").set表示可(false, false);
		SceneObject.Find("hall3_handle9").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle9").set表示可(false, false);
		SceneObject.Find("hall3_handle10").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle10").set表示可(false, false);
		SceneObject.Find("hall3_handle11").set表示可(true, false);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall3_handle11").set表示可(false, false);
		SceneObject.Find("hall3_handle0").set表示可(true, false);
		yield return new WaitForSeconds(1f);
		// Closes the winch up-view before opening the chandelier up-view.
		基礎.onTap閉じるボタン(null);

		// The chandelier falls through frames 1 to 4 at 0.2 s each. chand4 stays visible
		// afterwards as the flag that onTaphal3_ドア_透明 checks.
		基礎.UpViews.show("hall3_chand4", false);
		yield return new WaitForSeconds(0.2f);
		SceneObject.Find("chand1").set表示可(false, false);
		SceneObject.Find("chand2").set表示可(true, false);
		yield return new WaitForSeconds(0.2f);
		SceneObject.Find("chand2").set表示可(false, false);
		SceneObject.Find("chand3").set表示可(true, false);
		yield return new WaitForSeconds(0.2f);
		SceneObject.Find("chand3").set表示可(false, false);
		SceneObject.Find("chand4").set表示可(true, false);
		GameEnv.se再生("crash");
		yield return new WaitForSeconds(1f);
		基礎.セリフセット("st10＿巻き上げ機にはめたハンドルをタップ");
	}

	/// <summary>
	/// Works only while the handle item is selected. The item is then consumed, frame 0 is shown,
	/// and the active hit area switches from 透明1 to 透明2, so every later tap runs the crank
	/// coroutine instead.
	/// </summary>
	public void onTaphall3_handle_wall_透明1(SceneObject me) {
		if (基礎.itembox.選択中アイテム名 == "アップ_handle") {
			GameEnv.se再生("fit");
			基礎.セリフ閉じる();
			基礎.itembox.deleteitem("アップ_handle");// アイテムを削除
			SceneObject.Find("hall3_handle0").set表示可(true, false);
			SceneObject.Find("hall3_handle_wall_透明1").setアクティブ(false);
			SceneObject.Find("hall3_handle_wall_透明2").setアクティブ(true);
		} else {
			基礎.セリフセット("st10＿ハンドルを選択せずにアップした巻き上げ機をタップ");
		}
	}

	/// <summary>
	/// Whether obj_hal3_chair2 is visible tells whether the chair has been moved. Only then does
	/// the reachable hall3_handle_wall up-view open, where the handle can be fitted; otherwise
	/// hall3_handle_high opens.
	/// </summary>
	public void onTaphal3_透明_巻き上げ(SceneObject me) {
		if (SceneObject.Find("obj_hal3_chair2").get表示可()) {
			基礎.セリフセット("st10椅子を動かした後に広間3の壁の巻き上げ機をタップ");
			基礎.UpViews.show("hall3_handle_wall", false);
		}else {
			基礎.セリフセット("st10椅子を動かす前に広間3の壁の巻き上げ機をタップ");
			基礎.UpViews.show("hall3_handle_high", false);
		}
	}

	/// <summary>
	/// After a 0.3 s animation frame, chair1 is replaced by chair2. chair2 stays visible as the
	/// moved-chair flag read by onTaphal3_透明_巻き上げ.
	/// </summary>
	public IEnumerator onTaphal3_椅子_透明(SceneObject me) {
		基礎.セリフ閉じる();
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("obj_hal3_chair_anm").set表示可(true, false);
		SceneObject.Find("obj_hal3_chair1").set表示可(false, false);
		yield return new WaitForSeconds(0.3f);
		SceneObject.Find("obj_hal3_chair_anm").set表示可(false, false);
		SceneObject.Find("obj_hal3_chair1").set表示可(false, false);
		SceneObject.Find("obj_hal3_chair2").set表示可(true, false);
	}

	/// <summary>
	/// Deactivating hal4_sword stops a second pickup, and showing hal4_sword2 records the pickup
	/// for the ending choice in onTaphal3_ドア_透明.
	/// </summary>
	public void onTaphal4_sword(SceneObject me) {
		GameEnv.se再生("get");
		基礎.itembox.setitem("アップ_sword", "Images/Stage/st10/itm_sword");// アイテムを追加
		SceneObject.Find("hal4_sword").setアクティブ(false);
		SceneObject.Find("hal4_sword2").set表示可(true, false);
		基礎.セリフセット("st10＿玉座の後ろの剣をタップ");
		基礎.UpViews.show("アップ_sword", false);
	}

	public void onTapアイテム_sword(SceneObject me) {
		基礎.セリフセット("st10アイテム欄の剣をアップ");
	}

	/// <summary>
	/// Both eye objects hidden means both deer locks are solved. In that case an inactive
	/// hal4_sword picks the after-sword line and an active one picks the unlocked-only line. Every
	/// branch opens hall4_throne on top.
	/// </summary>
	public void onTaphal4_玉座_透明(SceneObject me) {
		if (!SceneObject.Find("hall4_deer_r_eye").get表示可() && !(SceneObject.Find("hall4_deer_l_eye").get表示可())) {

			if (!SceneObject.Find("hal4_sword").getアクティブ()) {
				基礎.セリフセット("st10剣を入手後玉座をタップ");
				基礎.UpViews.showTop("hall4_throne");
			}else {
				基礎.セリフセット("st10左右の鹿のロックを解除しただけの玉座をタップ");
				基礎.UpViews.showTop("hall4_throne");
			}
		}else {
			基礎.セリフセット("st10鹿のロックを解除せずに広間4の玉座をタップ");
			基礎.UpViews.showTop("hall4_throne");
		}
	}

	/// <summary>
	/// Compares slots 1 to 7 with 1,2,2,1,1,2,2, where 1 is the left antler and 2 the right. On a
	/// match the antler hit areas are disabled and the right eye is hidden.
	/// </summary>
	private IEnumerator st10_右入力成功() {
		if (st10_右配列[1] == 1 &&  st10_右配列[2] == 2 &&  st10_右配列[3] == 2 &&  st10_右配列[4] == 1 &&  st10_右配列[5] == 1 &&  st10_右配列[6] == 2 &&  st10_右配列[7] == 2) {//正解の入力
			GameEnv.se再生("progress");
			yield return new WaitForSeconds(0.1f);
			SceneObject.Find("右鹿_tuno左").setアクティブ(false);
			SceneObject.Find("右鹿_tuno右").setアクティブ(false);
			yield return new WaitForSeconds(1);
			SceneObject.Find("hall4_deer_r_eye").set表示可(false, false);
			yield return new WaitForSeconds(1);

			//ロック1.2が解除されているか
			if (!SceneObject.Find("hall4_deer_r_eye").get表示可() && !(SceneObject.Find("hall4_deer_l_eye").get表示可())) {
				SceneObject.Find("hall4_throne1_左").setアクティブ(false);
				SceneObject.Find("hall4_throne1_右").setアクティブ(false);
				基礎.onTap閉じるボタン(null);
				基礎.UpViews.show("hall4_throne", false);
				yield return new WaitForSeconds(1);
				SceneObject.Find("hall4_throne1").set表示可(false, false);
				SceneObject.Find("hal4_sword").setアクティブ(true);
				yield return new WaitForSeconds(1);
				基礎.セリフセット("st10＿右の鹿のロック解除後左の鹿の角タップ順正解");
			}
		} else {//不正解の入力
			GameEnv.se再生("false");
			// Resets the counter so the next tap writes slot 1 again. The antlers are disabled for
			// 0.3 s while the reset background is shown.
			st10_右入力テキスト0 =0;
			SceneObject.Find("右鹿_tuno左").setアクティブ(false);
			SceneObject.Find("右鹿_tuno右").setアクティブ(false);
			SceneObject.Find("st10_リセット_背景右").set表示可(true, false);
			yield return new WaitForSeconds(0.3f);
			SceneObject.Find("右鹿_tuno左").setアクティブ(true);
			SceneObject.Find("右鹿_tuno右").setアクティブ(true);
			SceneObject.Find("st10_リセット_背景右").set表示可(false, false);
			yield return new WaitForSeconds(0.7f);
			基礎.セリフセット("st10＿左の鹿の角タップ順不正解");
			yield return new WaitForSeconds(1);
			基礎.セリフ閉じる();
		}
	}

	/// <summary>
	/// Each antler tap advances the counter and keeps its slot before the 0.4s press animation,
	/// and records its value in that slot after it, so fast taps each keep their own slot. The tap
	/// that took slot 7 starts the check.
	/// </summary>
	public IEnumerator onTap右鹿_tuno左(SceneObject me) {
		基礎.セリフ閉じる();
		GameEnv.se再生("push");
		st10_右入力テキスト0 = st10_右入力テキスト0 + 1;
		// The slot is copied into a local, so the later write still goes to this tap's slot even
		// if other taps raise the counter during the waits.
		int 入力位置 = st10_右入力テキスト0;
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall4_deer_r_tuno_l2").set表示可(true, false);
		SceneObject.Find("hall4_deer_r_tuno_l").set表示可(false, false);
		yield return new WaitForSeconds(0.3f);
		SceneObject.Find("hall4_deer_r_tuno_l2").set表示可(false, false);
		SceneObject.Find("hall4_deer_r_tuno_l").set表示可(true, false);
		if (入力位置 == 7) {
			st10_右配列[入力位置] = 1;
			// Started as a separate coroutine, so the check runs independently of this tap's
			// handler.
			StartCoroutine(st10_右入力成功());
		}else {
			st10_右配列[入力位置] = 1;
		}
	}

	/// <summary>
	/// Same as the left-antler handler but records 2.
	/// </summary>
	public IEnumerator onTap右鹿_tuno右(SceneObject me) {
		基礎.セリフ閉じる();
		GameEnv.se再生("push");
		st10_右入力テキスト0 = st10_右入力テキスト0 + 1;
		int 入力位置 = st10_右入力テキスト0;
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall4_deer_r_tuno_r2").set表示可(true, false);
		SceneObject.Find("hall4_deer_r_tuno_r").set表示可(false, false);
		yield return new WaitForSeconds(0.3f);
		SceneObject.Find("hall4_deer_r_tuno_r2").set表示可(false, false);
		SceneObject.Find("hall4_deer_r_tuno_r").set表示可(true, false);
		if (入力位置 == 7) {
			st10_右配列[入力位置] = 2;
			StartCoroutine(st10_右入力成功());
		}else {
			st10_右配列[入力位置] = 2;
		}
	}

	/// <summary>
	/// Left deer pattern is 1,2,2,2,1,1,2, i.e. left, right, right, right, left, left, right. The
	/// success and failure steps match the right deer, but act on the left eye and the left antler
	/// objects.
	/// </summary>
	private IEnumerator st10_左入力成功() {
		if (st10_左配列[1] == 1 &&  st10_左配列[2] == 2 &&  st10_左配列[3] == 2 &&  st10_左配列[4] == 2 &&  st10_左配列[5] == 1 &&  st10_左配列[6] == 1 &&  st10_左配列[7] == 2) {//正解の入力
			GameEnv.se再生("progress");
			yield return new WaitForSeconds(0.1f);
			SceneObject.Find("左鹿_tuno左").setアクティブ(false);
			SceneObject.Find("左鹿_tuno右").setアクティブ(false);
			yield return new WaitForSeconds(1);
			SceneObject.Find("hall4_deer_l_eye").set表示可(false, false);
			yield return new WaitForSeconds(1);

			//ロック1.2が解除されているか
			if (!SceneObject.Find("hall4_deer_r_eye").get表示可() && !(SceneObject.Find("hall4_deer_l_eye").get表示可())) {
				SceneObject.Find("hall4_throne1_左").setアクティブ(false);
				SceneObject.Find("hall4_throne1_右").setアクティブ(false);
				基礎.onTap閉じるボタン(null);
				基礎.UpViews.show("hall4_throne", false);
				yield return new WaitForSeconds(1);
				SceneObject.Find("hall4_throne1").set表示可(false, false);
				SceneObject.Find("hal4_sword").setアクティブ(true);
				yield return new WaitForSeconds(1);
				基礎.セリフセット("st10＿右の鹿のロック解除後左の鹿の角タップ順正解");
			}
		} else {//不正解の入力
			GameEnv.se再生("false");
			// Resets the counter so the next attempt starts at slot 1.
			st10_左入力テキスト0 =0;
			SceneObject.Find("左鹿_tuno左").setアクティブ(false);
			SceneObject.Find("左鹿_tuno右").setアクティブ(false);
			SceneObject.Find("st10_リセット_背景左").set表示可(true, false);
			yield return new WaitForSeconds(0.3f);
			SceneObject.Find("左鹿_tuno左").setアクティブ(true);
			SceneObject.Find("左鹿_tuno右").setアクティブ(true);
			SceneObject.Find("st10_リセット_背景左").set表示可(false, false);
			yield return new WaitForSeconds(0.7f);
			基礎.セリフセット("st10＿左の鹿の角タップ順不正解");
			yield return new WaitForSeconds(1);
			基礎.セリフ閉じる();
		}
	}

	/// <summary>
	/// Records 1 for the left deer, with the same slot reservation as the right-deer antler
	/// handlers.
	/// </summary>
	public IEnumerator onTap左鹿_tuno左(SceneObject me) {
		基礎.セリフ閉じる();
		GameEnv.se再生("push");
		st10_左入力テキスト0 = st10_左入力テキスト0 + 1;
		int 入力位置 = st10_左入力テキスト0;
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall4_deer_l_tuno_l2").set表示可(true, false);
		SceneObject.Find("hall4_deer_l_tuno_l").set表示可(false, false);
		yield return new WaitForSeconds(0.3f);
		SceneObject.Find("hall4_deer_l_tuno_l2").set表示可(false, false);
		SceneObject.Find("hall4_deer_l_tuno_l").set表示可(true, false);
		if (入力位置 == 7) {
			st10_左配列[入力位置] = 1;
			StartCoroutine(st10_左入力成功());
		}else {
			st10_左配列[入力位置] = 1;
		}
	}

	/// <summary>
	/// Records 2 for the left deer.
	/// </summary>
	public IEnumerator onTap左鹿_tuno右(SceneObject me) {
		基礎.セリフ閉じる();
		GameEnv.se再生("push");
		st10_左入力テキスト0 = st10_左入力テキスト0 + 1;
		int 入力位置 = st10_左入力テキスト0;
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find("hall4_deer_l_tuno_r2").set表示可(true, false);
		SceneObject.Find("hall4_deer_l_tuno_r").set表示可(false, false);
		yield return new WaitForSeconds(0.3f);
		SceneObject.Find("hall4_deer_l_tuno_r2").set表示可(false, false);
		SceneObject.Find("hall4_deer_l_tuno_r").set表示可(true, false);
		if (入力位置 == 7) {
			st10_左配列[入力位置] = 2;
			StartCoroutine(st10_左入力成功());
		}else {
			st10_左配列[入力位置] = 2;
		}
	}

	/// <summary>
	/// Opening the deer up-view resets the counter, so each visit starts a fresh attempt at slot 1.
	/// </summary>
	public void onTaphal4_鹿左(SceneObject me) {
		st10_左入力テキスト0 = 0;
		基礎.セリフセット("st10広間4の左の鹿をタップ");
		基礎.UpViews.showTop("hall4_deer_l");
	}

	/// <summary>
	/// Resets the right deer's counter when its up-view opens.
	/// </summary>
	public void onTaphal4_鹿右(SceneObject me) {
		st10_右入力テキスト0 = 0;
		基礎.セリフセット("st10広間4の左の鹿をタップ");
		基礎.UpViews.showTop("hall4_deer_r");
	}

	/// <summary>
	/// Opens the left armrest up-view on top; its hit area is removed once both locks are solved.
	/// </summary>
	public void onTaphall4_throne1_左(SceneObject me) {
		基礎.セリフセット("st10＿玉座の左のひじ掛けをタップ");
		基礎.UpViews.showTop("hall4_throne_arm_l");
	}

	public void onTaphall4_throne1_右(SceneObject me) {
		基礎.セリフセット("st10＿玉座の右のひじ掛けをタップ");
		基礎.UpViews.showTop("hall4_throne_arm_r");
	}



	/// <summary>
	/// Branches on whether door_handle_透明 reports itself visible. If so, the dialogue is closed and
	/// the hall2_door up-view opens; otherwise only the after-handle line is shown.
	/// </summary>
	public void onTaphal2_door_透明(SceneObject me) {
		if (SceneObject.Find("door_handle_透明").get表示可()) {
			基礎.セリフ閉じる();
			基礎.UpViews.show("hall2_door", false);
		}else {
			基礎.セリフセット("st10ハンドルを取った後の詰め所への扉をタップ");
		}
	}

	public void onTapdoor_透明(SceneObject me) {
		基礎.セリフセット("st10＿詰所への扉のハンドル以外の場所をタップ");
	}

	/// <summary>
	/// Adds the handle item and disables its hit area so it cannot be taken twice. The handle
	/// images in the up-view and the room are hidden, and the item up-view opens.
	/// </summary>
	public void onTapdoor_handle_透明(SceneObject me) {
		GameEnv.se再生("get");
		基礎.itembox.setitem("アップ_handle", "Images/Stage/st10/itm_handle");// アイテムを追加
		SceneObject.Find("door_handle_透明").setアクティブ(false);
		SceneObject.Find("hall2_door_handle").set表示可(false,false);
		SceneObject.Find("obj_hal2_handle").set表示可(false, false);
		基礎.UpViews.show("アップ_handle", false);
		基礎.セリフセット("st10＿詰所への扉のハンドルをタップ");
	}

	public void onTapアイテム_handle(SceneObject me) {
		基礎.セリフセット("st10アイテム欄のハンドルをアップ");
	}

	/// <summary>
	/// Bound to both the hal2 and hal3 chandelier hit areas.
	/// </summary>
	public void onTaphal2_シャンデリア_透明(SceneObject me) {
		基礎.セリフセット("st10詰所2のシャンデリアをタップ");
		基礎.UpViews.show("hall2_chand1", false);
	}

	/// <summary>
	/// Called as Views.onShow and from the close wrapper. With no up-views open and one of the five
	/// known views, it sets the arrows and records the view. For example, hal3 with a count of 0
	/// turns on right, turns off left and stores "hal3". Any other case returns without recording.
	/// </summary>
	public void 背景変更セットアップ(string view名) {
		if (view名 == "hal2" && Upviews数 ==0) {
			SceneObject.Find("右ボタン").setアクティブ(false);
			SceneObject.Find("左ボタン").setアクティブ(true);
		}else if(view名 == "hal3" && Upviews数 == 0) {
			SceneObject.Find("右ボタン").setアクティブ(true);
			SceneObject.Find("左ボタン").setアクティブ(false);
		}else if(view名 == "hal4" && Upviews数 == 0) {
			SceneObject.Find("右ボタン").setアクティブ(false);
			SceneObject.Find("左ボタン").setアクティブ(false);
		}else if(view名 == "bg_bad" && Upviews数 == 0) {
			SceneObject.Find("右ボタン").setアクティブ(false);
			SceneObject.Find("左ボタン").setアクティブ(false);
		}else if(view名 == "bg_true" && Upviews数 == 0) {
			SceneObject.Find("右ボタン").setアクティブ(false);
			SceneObject.Find("左ボタン").setアクティブ(false);
		}
		else {
			return;
		}
		最後に開いたview = view名;
	}

	/// <summary>
	/// Switching back to the hal2 and hal3 list before showing hal3 brings back movement between
	/// the two halls.
	/// </summary>
	public void onTap移動_hal4_hal3(SceneObject me) {
		基礎.Views.set順序(gameview順序1);// ゲーム画面viewリストセット
		基礎.Views.show("hal3", false);
	}

	/// <summary>
	/// hal4 is shown alone, so 背景変更セットアップ turns off both arrows.
	/// </summary>
	public void onTap移動_hal3_hal4(SceneObject me) {
		基礎.Views.set順序(gameview順序2);// ゲーム画面viewリストセット
		基礎.Views.show("hal4", false);
	}

	/// <summary>
	/// Does the same as the hal3-to-hal4 move, starting from hal2.
	/// </summary>
	public void onTap移動_hal2_hal4(SceneObject me) {
		基礎.Views.set順序(gameview順序2);// ゲーム画面viewリストセット
		基礎.Views.show("hal4", false);
	}



}
