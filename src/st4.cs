/*
 * Runs one stage of a tap-driven adventure scene. Awake adds a gamebase component and hands it a
 * callback, so setup waits until that component reports its settings are done; setup then binds
 * the scene's tap targets to the handlers below. Each move handler gives Views a one-entry order
 * list and shows that view. Puzzle handlers check the item selected in the item box, remove it,
 * play timed coroutine sequences and grant the next item: knife, coins, key, door. 背景変更セットアップ and
 * the replaced close button keep 最後に開いたview and Upviews数 in step.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections;
using System;

using System.Collections.Generic;

using com.galreno;
using com.galreno.adv;

public class st4 : MonoBehaviour {

	/// <summary>
	/// Created in Awake. Views, up-views, dialogue and the item box are all reached through it.
	/// </summary>
	private gamebase 基礎;

	/// <summary>
	/// Coins put into the chest hole. It starts at 0, each accepted coin adds 1, and st4入力成功 acts
	/// only when it is exactly 3.
	/// </summary>
	public int st4入力テキスト0;
	/// <summary>
	/// Step for onTapタップ. It starts at 1, and values 1 to 3 each pick one action.
	/// </summary>
	public int 選択中のST0入力1 = 1;

	/// <summary>
	/// Each list holds only the name of the view shown after it, and is passed to Views.set順序 just
	/// before Views.show.
	/// </summary>
	private List<string> gameview順序 = new List<string> { "bg1" };
	private List<string> gameview順序1 = new List<string> { "pri1" };
	private List<string> gameview順序2 = new List<string> { "pri2" };
	private List<string> gameview順序3 = new List<string> { "cry1" };
	private List<string> gameview順序4 = new List<string> { "sok1" };
	private List<string> gameview順序5 = new List<string> { "sta1" };
	private List<string> gameview順序6 = new List<string> { "hal1" };
	/// <summary>
	/// The close button's handler as it was before setup replaced it, so onTap閉じるかいぞう can still run
	/// it.
	/// </summary>
	private UnityAction とじるボタン処理;

	public string 最後に開いたview;
	/// <summary>
	/// Open up-view count, refreshed only in onTap閉じるかいぞう. 背景変更セットアップ records a view only while
	/// this is 0.
	/// </summary>
	public int Upviews数;

	void Awake () {

		基礎 = gameObject.AddComponent<gamebase>();

		// setup is not called directly in Awake; it runs only when gamebase invokes this callback.
		基礎.set設定終了(() => {

			setup();

		});
		
	}


	public void setup() {

		GameStat.set値 ("ステージ", "4");
		基礎.Views.set順序 (gameview順序6);
		基礎.Views.show("hal1");
		// The side arrow buttons stay off; rooms are changed only through the 移動_ targets.
		SceneObject.Find("右ボタン").setアクティブ(false);
		SceneObject.Find("左ボタン").setアクティブ(false);

		// Matches the view shown above, because onShow is hooked only later in setup.
		最後に開いたview = "hal1";
//pri1
		SceneObject.Find ("移動_pri1_pri2").onClick (onTap移動_pri1_pri2);
//pri2
		SceneObject.Find ("移動_pri2_pri1").onClick (onTap移動_pri2_pri1);
		SceneObject.Find ("移動_pri2_cry1").onClick (onTap移動_pri2_cry1);
//cry1
		SceneObject.Find ("移動_cry1_pri2").onClick (onTap移動_cry1_pri2);
		SceneObject.Find ("移動_cry1_sok1").onClick (onTap移動_cry1_sok1);
		// Handlers that wait between steps are coroutines, so they are bound with
		// onClickCoroutine.
		SceneObject.Find ("cry1_box_coin_透明").onClickCoroutine (onTapcry1_box_coin_透明);
		SceneObject.Find ("st4まで_霊安1_宝箱").onClick (onTapst4まで_霊安1_宝箱);
		SceneObject.Find ("cry1_box_key").onClick (onTapcry1_box_key);

//sok1
		SceneObject.Find ("移動_sok1_cry1").onClick (onTap移動_sok1_cry1);
		SceneObject.Find ("移動_sok1_sta1").onClick (onTap移動_sok1_sta1);
//sta1
		SceneObject.Find ("移動_sta1_sok1").onClick (onTap移動_sta1_sok1);
//hal1
		SceneObject.Find ("移動_hal1_sta1").onClick (onTap移動_hal1_sta1);
		SceneObject.Find ("移動_sta1_hal1").onClick (onTap移動_sta1_hal1);
		SceneObject.Find ("st4まで_詰所1_宝箱").onClick (onTapst4まで_詰所1_宝箱);
		SceneObject.Find ("st4まで_sat1_box_透明").onClick (onTapst4まで_sat1_box_透明);
		SceneObject.Find ("hal1_ツボ_透明").onClick (onTaphal1_ツボ_透明);
		SceneObject.Find ("hal1_vase_透明").onClick (onTaphal1_vase_透明);
		SceneObject.Find ("hal1_vase_coin").onClick (onTaphal1_vase_coin);
		// All three coin slots share one handler.
		SceneObject.Find ("アイテム_coin1").onClick (onTapアイテム_coin);
		SceneObject.Find ("アイテム_coin2").onClick (onTapアイテム_coin);
		SceneObject.Find ("アイテム_coin3").onClick (onTapアイテム_coin);
		SceneObject.Find ("アイテム_key").onClick (onTapアイテム_key);
		SceneObject.Find ("hal1_シカ_透明").onClick (onTaphal1_シカ_透明);
		SceneObject.Find ("hal1_shika_coin").onClick (onTaphal1_shika_coin);
		SceneObject.Find ("hal1_テーブル_透明").onClick (onTaphal1_テーブル_透明);
		SceneObject.Find ("hal1_table_knife").onClick (onTaphal1_table_knife);
		SceneObject.Find ("アイテム_knife").onClick (onTapアイテム_knife);

		SceneObject.Find ("sat1_cmm_box_透明").onClickCoroutine (onTapsat1_cmm_box_透明);
		SceneObject.Find ("hal1_ドア_透明").onClick (onTaphal1_ドア_透明);
		SceneObject.Find ("hal1_door_透明").onClick (onTaphal1_door_透明);
		SceneObject.Find ("hal1_door_lock_透明").onClickCoroutine (onTaphal1_door_lock_透明);
//Clear画面に移行
		SceneObject.Find("タップ").onClick(onTapタップ);

		基礎.フッターヘッダー表示();
		基礎.セリフセット ("st4開始");
		StartCoroutine(基礎.クリア状態通知 ("4"));
		基礎.Views.onShow = 背景変更セットアップ;

		// Read before the next line replaces the handler. If the order were swapped, the stored
		// value would no longer be the original handler.
		とじるボタン処理 = SceneObject.Find ("閉じるボタン").getOnClick ();
		SceneObject.Find ("閉じるボタン").onClick (onTap閉じるかいぞう);

	}

	public void onTap閉じるかいぞう (SceneObject me)
	{
		// Runs the original close first, so the count read next reflects the up-view that was just
		// closed.
		とじるボタン処理 ();
		Upviews数 = 基礎.UpViews.views数;
		// With Upviews数 at 0 this reapplies the arrow state for the last view. Otherwise
		// 背景変更セットアップ returns without change.
		背景変更セットアップ (最後に開いたview);

	}


public void onTapst2まで_地下牢1_透明_落書き(SceneObject me)
	{
		基礎.セリフセット ("st1壁の落書きをタップ");

		基礎.UpViews.show ("pir1_rakugaki");
	}

	public void onTapst4まで_詰所1_宝箱(SceneObject me)
	{
		基礎.セリフセット ("st3詰所の椅子の上の木箱をタップ");

		基礎.UpViews.showTop ("sat1_cmm_box_top");
	}

	public void onTapタップ(SceneObject me)
	{
		// The step is increased only after all three checks, so one tap matches at most one
		// branch. Tap 1 swaps txt1 for txt2, tap 2 swaps txt2 for txt3, and tap 3 removes the
		// target and records stage 4 as cleared.
		if(選択中のST0入力1 == 1)
		{
			SceneObject.Find ("txt1").set表示可 (false);
			SceneObject.Find ("txt2").set表示可 (true);

		}
		if(選択中のST0入力1 == 2)
		{
			SceneObject.Find ("txt2").set表示可 (false);
			SceneObject.Find ("txt3").set表示可 (true);

		}
		if(選択中のST0入力1 == 3)
		{
			SceneObject.Find("タップ").setアクティブ(false);
			GameEnv.se再生("clear");
			GameStat.set値("クリアステージ", "4");
			基礎.ジョイント表示();
		}



		選択中のST0入力1 = 選択中のST0入力1 + 1;


	}

	/// <summary>
	/// The key is removed before the waits, so the same tap cannot use it twice. The two closes,
	/// one second apart, take down the lock close-up and then the door close-up and reread the
	/// open up-view count before the stage switches to bg1.
	/// </summary>
	public IEnumerator onTaphal1_door_lock_透明(SceneObject me)
	{
		// Closed before either branch, so the lock hint below replaces any open line.
		基礎.セリフ閉じる ();

		if(基礎.itembox.選択中アイテム名 == "アップ_key")
		{
			基礎.itembox.deleteitem("アップ_key");

			GameEnv.se再生 ("unlock");
			// The two closes and the final switch to bg1 come 1 s, 2 s and 3.5 s after the unlock
			// sound.
			yield return new WaitForSeconds (1f);
			onTap閉じるかいぞう (null);
			yield return new WaitForSeconds (1f);
			onTap閉じるかいぞう (null);
			yield return new WaitForSeconds (1.5f);

			基礎.Views.set順序 (gameview順序);
			基礎.Views.show("bg1");


		}else{

			GameEnv.se再生 ("lock");

			基礎.セリフセット ("st4＿鍵を選択せずに鍵穴をタップ");
		}


	}

	public void onTaphal1_door_透明(SceneObject me)
	{
		基礎.セリフセット ("st4＿アップした扉の鍵部分をタップ");

		基礎.UpViews.showTop ("hal1_door_lock");

	}

	public void onTaphal1_ドア_透明(SceneObject me)
	{
		基礎.セリフ閉じる ();

		基礎.UpViews.showTop ("hal1_door");

	}
	public void onTapst4まで_霊安1_宝箱(SceneObject me)
	{
		// The key target is deactivated only when the key is picked up, so its state tells whether
		// the chest has already been emptied.
		if(SceneObject.Find("cry1_box_key").getアクティブ()){
			基礎.セリフセット ("st2霊廟の宝箱をタップ");

			基礎.UpViews.show ("cry1_st4_box");

		}else{

			基礎.セリフセット ("st4鍵を入手後霊廟の宝箱をタップ");

			基礎.UpViews.show ("cry1_box_open");
		}
		



	}

	public void onTapcry1_box_key(SceneObject me)
	{
		GameEnv.se再生 ("get");

		// This item name is the one onTaphal1_door_lock_透明 checks. Deactivating the target stops a
		// second pickup.
		基礎.itembox.setitem("アップ_key","Images/Stage/st4/itm_key");
		SceneObject.Find("cry1_box_key").setアクティブ(false);
		基礎.セリフセット ("st4＿宝箱の中の鍵をタップ");

		基礎.UpViews.show ("アップ_key");
	}
	public void onTapst4まで_sat1_box_透明(SceneObject me)
	{
		// Both branches open the same up-view; only the line differs. sat1_cmm_box_coin is hidden
		// once the knife has been used.
		if(SceneObject.Find("sat1_cmm_box_coin").get表示可()){
			基礎.セリフセット ("st3＿木箱の下部分をタップ");

			基礎.UpViews.showTop ("sat1_cmm_box_under");

		}else{

			基礎.セリフセット ("st4箱の下のコインを入手後詰所の木箱をタップ");

			基礎.UpViews.showTop ("sat1_cmm_box_under");
		}
		
	}

	private IEnumerator st4入力成功 ()
	{
		// Started after each accepted coin, but only the third reaches this branch, so counts 1
		// and 2 do nothing.
		if (st4入力テキスト0 == 3) {

			GameEnv.se再生 ("open");
			yield return new WaitForSeconds (1.5f);

			// Closes through gamebase, not onTap閉じるかいぞう, so Upviews数 is not refreshed here.
			基礎.onTap閉じるボタン (null);
			基礎.UpViews.show ("cry1_box_open");

			yield return new WaitForSeconds (1f);
			基礎.セリフセット ("st4＿宝箱に3枚目のコインを入れる");
		}
	}

	//宝箱内の穴
	public IEnumerator onTapcry1_box_coin_透明(SceneObject me)
	{

		基礎.セリフ閉じる ();

		// The three coin branches differ only in the item name, so the coins are accepted in any
		// order. Each coin is removed before the waits.
		if(基礎.itembox.選択中アイテム名 == "アップ_coin1")
		{
			基礎.itembox.deleteitem("アップ_coin1");

			yield return new WaitForSeconds (0.5f);
			SceneObject.Find ("cry1_box_coin_anm1").set表示可 (true);
			yield return new WaitForSeconds (0.5f);
			SceneObject.Find ("cry1_box_coin_anm1").set表示可 (false);
			GameEnv.se再生 ("coin");
			st4入力テキスト0 = st4入力テキスト0 + 1;
			StartCoroutine(st4入力成功 ());

		}else if(基礎.itembox.選択中アイテム名 == "アップ_coin2") {
			基礎.itembox.deleteitem("アップ_coin2");

			yield return new WaitForSeconds (0.5f);
			SceneObject.Find ("cry1_box_coin_anm1").set表示可 (true);
			yield return new WaitForSeconds (0.5f);
			SceneObject.Find ("cry1_box_coin_anm1").set表示可 (false);
			GameEnv.se再生 ("coin");
			st4入力テキスト0 = st4入力テキスト0 + 1;
			StartCoroutine(st4入力成功 ());

		}else if(基礎.itembox.選択中アイテム名 == "アップ_coin3") {
			基礎.itembox.deleteitem("アップ_coin3");

			yield return new WaitForSeconds (0.5f);
			SceneObject.Find ("cry1_box_coin_anm1").set表示可 (true);
			yield return new WaitForSeconds (0.5f);
			SceneObject.Find ("cry1_box_coin_anm1").set表示可 (false);
			GameEnv.se再生 ("coin");
			st4入力テキスト0 = st4入力テキスト0 + 1;
			StartCoroutine(st4入力成功 ());

		}else {
			// After one or two coins the hint asks for the missing ones, 0.1 s later. At 0 or 3
			// and above the general hint is shown.
			if (st4入力テキスト0 > 0 && st4入力テキスト0 < 3) {
				yield return new WaitForSeconds (0.1f);
				基礎.セリフセット ("st4＿3枚目のコイン未投入でコインを選択せずに宝箱の穴部分をタップ");
			}else{
				基礎.セリフセット ("st4＿コインを選択せずに宝箱の穴部分をタップ");
			}

		}

	}


	//木箱をタップ
	public IEnumerator onTapsat1_cmm_box_透明(SceneObject me)
	{
		基礎.セリフ閉じる ();

		if(基礎.itembox.選択中アイテム名 == "アップ_knife")
		{
			// The knife is removed and the tap target deactivated at once, so the roughly 2.4 s
			// sequence cannot start twice.
			基礎.itembox.deleteitem("アップ_knife");
			SceneObject.Find("sat1_cmm_box_透明").setアクティブ(false);

			yield return new WaitForSeconds (0.5f);

			SceneObject.Find ("sat1_cmm_box_anm1").set表示可 (true);
			yield return new WaitForSeconds (0.5f);
			SceneObject.Find ("sat1_cmm_box_anm1").set表示可 (false);
			SceneObject.Find ("sat1_cmm_box_anm2").set表示可 (true);
			yield return new WaitForSeconds (0.5f);
			SceneObject.Find ("sat1_cmm_box_anm1").set表示可 (false);
			SceneObject.Find ("sat1_cmm_box_anm2").set表示可 (false);

			yield return new WaitForSeconds (0.9f);
			GameEnv.se再生 ("get");

			// Grants the third coin and hides its image. That switches the line in
			// onTapst4まで_sat1_box_透明.
			基礎.itembox.setitem("アップ_coin3","Images/Stage/st4/itm_coin");
			SceneObject.Find("sat1_cmm_box_coin").set表示可 (false);

			基礎.セリフセット ("st4＿箱の下の隙間にナイフを使う");

			基礎.UpViews.show ("アップ_coin3");


		}else{

			基礎.セリフセット ("st4＿ナイフを使わずに箱の下の隙間をタップ");

		}
		

	}
	public void onTaphal1_テーブル_透明(SceneObject me)
	{
		基礎.セリフ閉じる ();

		基礎.UpViews.show("hal1_table");

	}

	//テーブルの上のナイフ
	public void onTaphal1_table_knife(SceneObject me)
	{
		GameEnv.se再生 ("get");

		// The knife item name must match the check in onTapsat1_cmm_box_透明.
		基礎.itembox.setitem("アップ_knife","Images/Stage/st4/itm_knife");
		SceneObject.Find("hal1_table_knife").setアクティブ(false);
		基礎.セリフセット ("st4＿テーブルの上のナイフをタップ");

		基礎.UpViews.show ("アップ_knife");


	}

	//鹿のコイン
	public void onTaphal1_shika_coin(SceneObject me)
	{
		GameEnv.se再生 ("get");

		基礎.itembox.setitem("アップ_coin2","Images/Stage/st4/itm_coin");
		// Deactivating the coin target switches onTaphal1_シカ_透明 to its after-pickup line.
		SceneObject.Find("hal1_shika_coin").setアクティブ(false);
		基礎.セリフセット ("st4＿鹿の目にはまったコインをタップ");

		基礎.UpViews.show ("アップ_coin2");


	}

	public void onTaphal1_シカ_透明(SceneObject me)
	{
		if(SceneObject.Find("hal1_shika_coin").getアクティブ()){

			基礎.セリフセット ("st4広間の鹿をタップ");

		}else{

			基礎.セリフセット ("st4鹿のコインを入手後鹿をタップ");

		}

		基礎.UpViews.show("hal1_shiika");

	}

	public void onTaphal1_ツボ_透明(SceneObject me)
	{
		// While the lid target or the coin target is still active, the vase is not yet emptied, so
		// only the dialogue is closed.
		if(SceneObject.Find("hal1_vase_coin").getアクティブ()
			||SceneObject.Find("hal1_vase_透明").getアクティブ())
		{
			基礎.セリフ閉じる ();

		}else{

			基礎.セリフセット ("st4ツボの中のコインを入手後ツボをタップ");
		}

		基礎.UpViews.showTop("hal1_vase");

	}

	public void onTaphal1_vase_透明(SceneObject me)
	{
		// Opening the lid makes the coin tappable and disables the lid target, so the lid can be
		// opened only once.
		SceneObject.Find("hal1_vase_close").set表示可 (false);
		SceneObject.Find("hal1_vase_coin").setアクティブ (true);
		SceneObject.Find("hal1_vase_透明").setアクティブ (false);

		基礎.セリフセット ("st4＿アップしたツボの蓋をタップ");

	}

	public void onTaphal1_vase_coin(SceneObject me)
	{
		GameEnv.se再生 ("get");

		基礎.itembox.setitem("アップ_coin1","Images/Stage/st4/itm_coin");
		SceneObject.Find("hal1_vase_coin").setアクティブ(false);
		基礎.セリフセット ("st4＿ツボの中のコインをタップ");

		基礎.UpViews.show ("アップ_coin1");
	}
	public void onTapアイテム_coin(SceneObject me)
	{
		基礎.セリフセット ("st4アイテム欄のコイン1をアップ");
	}


	public void onTapアイテム_knife(SceneObject me)
	{
		基礎.セリフセット ("st4アイテム欄のナイフをアップ");
	}

	public void onTapアイテム_key(SceneObject me)
	{
		基礎.セリフセット ("st4アイテム欄の鍵をアップ");
	}


	/// <summary>
	/// The rooms form a chain: pri1, pri2, cry1, sok1, sta1, hal1.
	/// </summary>
	public void onTap移動_pri1_pri2(SceneObject me)
	{
		基礎.Views.set順序 (gameview順序2);
		基礎.Views.show("pri2");
	}


	public void onTap移動_pri2_pri1(SceneObject me)
	{
		基礎.Views.set順序 (gameview順序1);
		基礎.Views.show("pri1");
	}

	public void onTap移動_pri2_cry1(SceneObject me)
	{
		基礎.Views.set順序 (gameview順序3);
		基礎.Views.show("cry1");
	}


	public void onTap移動_cry1_pri2 (SceneObject me)
	{
		基礎.Views.set順序 (gameview順序2);
		基礎.Views.show("pri2");
	}


	public void onTap移動_cry1_sok1 (SceneObject me)
	{
		基礎.Views.set順序 (gameview順序4);
		基礎.Views.show("sok1");
	}

	public void onTap移動_sok1_cry1 (SceneObject me)
	{
		基礎.Views.set順序 (gameview順序3);
		基礎.Views.show("cry1");
	}
	public void onTap移動_sok1_sta1 (SceneObject me)
	{
		基礎.Views.set順序 (gameview順序5);
		基礎.Views.show("sta1");
	}

	public void onTap移動_sta1_sok1 (SceneObject me)
	{
		基礎.Views.set順序 (gameview順序4);
		基礎.Views.show("sok1");
	}
	public void onTap移動_hal1_sta1 (SceneObject me)
	{
		基礎.Views.set順序 (gameview順序5);
		基礎.Views.show("sta1");
	}



	public void onTap移動_sta1_hal1 (SceneObject me)
	{
		基礎.Views.set順序 (gameview順序6);
		基礎.Views.show("hal1");
	}



	public void 背景変更セットアップ (string view名)
	{
		// Every listed view takes the same path when no up-view is open. For example, if a close
		// left Upviews数 at 1, a later show of cry1 returns early and 最後に開いたview keeps its old
		// value.
		if (view名 == "pri1" && Upviews数 == 0) {

			SceneObject.Find ("右ボタン").setアクティブ (false);
			SceneObject.Find ("左ボタン").setアクティブ (false);

		} else if (view名 == "pri2" && Upviews数 == 0) {

			SceneObject.Find ("右ボタン").setアクティブ (false);
			SceneObject.Find ("左ボタン").setアクティブ (false);

		} else if (view名 == "cry1" && Upviews数 == 0) {

			SceneObject.Find ("右ボタン").setアクティブ (false);
			SceneObject.Find ("左ボタン").setアクティブ (false);

		} else if (view名 == "sok1" && Upviews数 == 0) {

			SceneObject.Find ("右ボタン").setアクティブ (false);
			SceneObject.Find ("左ボタン").setアクティブ (false);

		} else if (view名 == "sta1" && Upviews数 == 0) {

			SceneObject.Find ("右ボタン").setアクティブ (false);
			SceneObject.Find ("左ボタン").setアクティブ (false);

		} else if (view名 == "hal1" && Upviews数 == 0) {

			SceneObject.Find ("右ボタン").setアクティブ (false);
			SceneObject.Find ("左ボタン").setアクティブ (false);

		} else if (view名 == "bg1" && Upviews数 == 0) {

			SceneObject.Find ("右ボタン").setアクティブ (false);
			SceneObject.Find ("左ボタン").setアクティブ (false);

		} else {

			// Unlisted view names also end here unrecorded.
			return;

		}

		最後に開いたview = view名;

	}
}
