/*
 * Runs one stage of a tap-driven scene: it binds named scene objects to tap handlers, moves
 * between four groups of views, tracks a crystal item and checks a twelve-position dial lock.
 * Awake adds the gamebase component and defers setup to the callback passed to set設定終了, so every
 * Find and binding waits for that callback. Views.onShow and the replaced close button both lead
 * into 背景変更セットアップ, which shows or hides the left and right arrows and records the last main view.
 * The two dial buttons count presses per side and start st6入力成功 after each press, which marks
 * stage 6 cleared on a matching pair of counts.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using com.galreno.adv;
using com.galreno;
public class Stage6Controller : MonoBehaviour {
	private gamebase 基礎;
	/// <summary>
	/// Number of left dial presses since the lock view was last opened; onTaphal2_door_透明 resets it
	/// to 0.
	/// </summary>
	public int st6入力テキスト1;//st6入力テキスト1
	/// <summary>
	/// Number of right dial presses since the lock view was last opened; reset together with
	/// st6入力テキスト1.
	/// </summary>
	public int st6入力テキスト2;//st6入力テキスト2
	/// <summary>
	/// Sequences passed to Views.set順序 before each move; lib1/lib2 and lab1/lab2 are pairs,
	/// matching the single arrow that 背景変更セットアップ enables for them, while tow and hal2 stand alone
	/// with both arrows hidden.
	/// </summary>
	private List<string>gameview順序1;
	private List<string>gameview順序2;
	private List<string>gameview順序3;
	private List<string>gameview順序4;
	/// <summary>
	/// Close button's click action as it was before setup rebinds it, so onTap閉じるかいぞう can still run
	/// it first.
	/// </summary>
	private UnityEngine.Events.UnityAction とじるボタン処理;
	/// <summary>
	/// Main view whose arrows are restored when the close button is tapped; set to tow in setup and
	/// otherwise changed only by 背景変更セットアップ when it recognises the view and Upviews数 is 0.
	/// </summary>
	public string 最後に開いたview;
	/// <summary>
	/// Assigned only in onTap閉じるかいぞう, so until the close button is first tapped it keeps the
	/// field's initial value.
	/// </summary>
	public int Upviews数;//Upviewsの数
	/// <summary>
	/// The lists are built here, so they already exist when setup and the move handlers pass them
	/// to set順序.
	/// </summary>
	public Stage6Controller()
	{
		this.gameview順序1= new List<string>(){"lib1","lib2",};
		this.gameview順序2= new List<string>(){"lab1","lab2",};
		this.gameview順序3= new List<string>(){"tow",};
		this.gameview順序4= new List<string>(){"hal2",};
	}
	void Awake(){
		// setup goes into the callback given to set設定終了, so scene lookups and bindings run when
		// that callback fires rather than directly in Awake.
		基礎 = this.gameObject.AddComponent<gamebase>();
		基礎.set設定終了(()=>{
			setup ();
		});
	}
	// Use this for initialization
	public void setup () {
		GameStat.set値("ステージ","6");//ステージ名
		// The stage opens in tow with its one-view list; the arrows are hidden and 最後に開いたview set
		// by hand because onShow is not attached until further down, so this first show does not
		// reach 背景変更セットアップ.
		基礎.Views.set順序(gameview順序3);//順序を記録
		基礎.Views.show("tow", false);

		SceneObject.Find("右ボタン").setアクティブ(false);
		SceneObject.Find("左ボタン").setアクティブ(false);
		最後に開いたview="tow";
		SceneObject.Find ("lab2_光_透明").onClick (onTaplab2_光_透明);
		SceneObject.Find ("lab1_顕微鏡_透明").onClick (onTaplab1_顕微鏡_透明);
		SceneObject.Find ("移動_lib1_lab1").onClick (onTap移動_lib1_lab1);
		SceneObject.Find ("移動_lab1_lib1").onClick (onTap移動_lab1_lib1);
		SceneObject.Find ("移動_lib1_tow").onClick (onTap移動_lib1_tow);
		SceneObject.Find ("移動_tow_lib1").onClick (onTap移動_tow_lib1);
		// A second exit from tow shares the handler of 移動_tow_lib1.
		SceneObject.Find ("移動2_tow_lib1").onClick (onTap移動_tow_lib1);
		SceneObject.Find ("移動_tow_hal2").onClick (onTap移動_tow_hal2);
		SceneObject.Find ("移動_hal2_tow").onClick (onTap移動_hal2_tow);
		SceneObject.Find ("tow_st6_obj_crystal").onClick (onTaptow_st6_obj_crystal);
		SceneObject.Find ("アイテム_crystal").onClick (onTapアイテム_crystal);
		SceneObject.Find ("tow_ツボ_透明").onClick (onTaptow_ツボ_透明);
		SceneObject.Find ("tow_vase_透明1").onClick (onTaptow_vase_透明1);
		SceneObject.Find ("tow_vase_透明2").onClick (onTaptow_vase_透明2);
		SceneObject.Find ("tow_vase_透明3").onClick (onTaptow_vase_透明3);
		SceneObject.Find ("tow_vase_透明4").onClick (onTaptow_vase_透明4);
		SceneObject.Find ("lib2_ツボ_透明").onClick (onTaplib2_ツボ_透明);
		SceneObject.Find ("lib2_vase_透明1").onClick (onTaplib2_vase_透明1);
		SceneObject.Find ("lib2_vase_透明2").onClick (onTaplib2_vase_透明2);
		SceneObject.Find ("lib2_vase_透明3").onClick (onTaplib2_vase_透明3);
		SceneObject.Find ("lib2_vase_透明4").onClick (onTaplib2_vase_透明4);
		SceneObject.Find ("lab2_vase_透明1").onClick (onTaplab2_vase_透明1);
		SceneObject.Find ("lab2_vase_透明2").onClick (onTaplab2_vase_透明2);
		SceneObject.Find ("lab2_vase_透明3").onClick (onTaplab2_vase_透明3);
		SceneObject.Find ("lab2_vase_透明4").onClick (onTaplab2_vase_透明4);
		SceneObject.Find ("hal2_ツボ_透明").onClick (onTaphal2_ツボ_透明);
		SceneObject.Find ("hal2_vase_透明1").onClick (onTaphal2_vase_透明1);
		SceneObject.Find ("hal2_vase_透明2").onClick (onTaphal2_vase_透明2);
		SceneObject.Find ("hal2_vase_透明3").onClick (onTaphal2_vase_透明3);
		SceneObject.Find ("hal2_vase_透明4").onClick (onTaphal2_vase_透明4);
		SceneObject.Find ("lab1_共通_scope1_透明").onClick (onTaplab1_共通_scope1_透明);
		SceneObject.Find ("lab2_ツボ_透明").onClick (onTaplab2_ツボ_透明);
		SceneObject.Find ("hal2_ドア_透明").onClick (onTaphal2_ドア_透明);
		SceneObject.Find ("hal2_door_透明").onClick (onTaphal2_door_透明);

		// The dial buttons use onClickCoroutine because their handlers wait 0.1 s between the
		// press sound and the dial change.
		SceneObject.Find ("hal2_door_btnR").onClickCoroutine(onTaphal2_door_btnR);
		SceneObject.Find ("hal2_door_btnL").onClickCoroutine(onTaphal2_door_btnL);

		StartCoroutine(基礎.クリア状態通知("6"));
		基礎.フッターヘッダー表示();
		基礎.セリフセット("st6開始");
		// Attached after the initial show, so only later view changes pass through 背景変更セットアップ.
		基礎.Views.onShow= (name)=>{
			背景変更セットアップ(name);
		};
		// The existing action must be read before onClick below replaces the binding, or
		// onTap閉じるかいぞう would have no original action to invoke.
		とじるボタン処理 = SceneObject.Find("閉じるボタン").getOnClick();
		SceneObject.Find ("閉じるボタン").onClick (onTap閉じるかいぞう);
	}
	public void onTap閉じるかいぞう(SceneObject me)
	{
		// The original close action runs first and only then is the overlay count read, so
		// 背景変更セットアップ sees the count taken after that action; while it is above 0 the arrows and
		// 最後に開いたview are left unchanged.
		とじるボタン処理.Invoke ();
		Upviews数= 基礎.UpViews.views数;
		背景変更セットアップ (最後に開いたview);

	}
	public void onTaplab1_顕微鏡_透明(SceneObject me)
	{
		基礎.セリフセット ("st5研究室1の望遠鏡をタップ");
		基礎.UpViews.show("lab1_共通_scope", false);
	}
	/// <summary>
	/// Runs after every dial move and checks the press totals, not the dial position; only 7 left
	/// with 6 right, or 13 left with 9 right, pass, and any other pair ends the coroutine at once.
	/// Order does not matter: six right presses followed by seven left reach (7, 6) on the
	/// thirteenth press. On a match the sequence takes 4.6 s (0.1 + 1.5 + 1.5 + 1.5): sound, both
	/// dial buttons deactivated so no further presses arrive, the close handler, a dialog line,
	/// then the clear sound, クリアステージ set to 6 and ジョイント表示.
	/// </summary>
	private IEnumerator st6入力成功()
	{
		if (st6入力テキスト1 == 7
			&& st6入力テキスト2 == 6) {
			GameEnv.se再生 ("progress");
			yield return new WaitForSeconds (0.1f);
			SceneObject.Find ("hal2_door_btnR").setアクティブ( false);
			SceneObject.Find ("hal2_door_btnL").setアクティブ (false);
			yield return new WaitForSeconds (1.5f);
			基礎.onTap閉じるボタン (null);
			//dialog
			yield return new WaitForSeconds (1.5f);
			基礎.セリフセット ("st6＿ロックの解除された詰所への扉をタップ");
			//完成
			yield return new WaitForSeconds (1.5f);
			GameEnv.se再生 ("clear");
			GameStat.set値 ("クリアステージ", "6");
			基礎.ジョイント表示();
			yield break;
		}
		// Counts only grow, so after overshooting the first pair, for example at (8, 6), this pair
		// is the only one still reachable without reopening the lock.
		if (st6入力テキスト1 == 13
			&& st6入力テキスト2 == 9) {
			GameEnv.se再生 ("progress");
			yield return new WaitForSeconds (0.1f);
			SceneObject.Find ("hal2_door_btnR").setアクティブ( false);
			SceneObject.Find ("hal2_door_btnL").setアクティブ (false);
			yield return new WaitForSeconds (1.5f);
			基礎.onTap閉じるボタン (null);
			//dialog
			yield return new WaitForSeconds (1.5f);
			基礎.セリフセット ("st6＿ロックの解除された詰所への扉をタップ");
			//完成
			yield return new WaitForSeconds (1.5f);
			GameEnv.se再生 ("clear");
			GameStat.set値 ("クリアステージ", "6");
			基礎.ジョイント表示();
			yield break;
		}
	}
	/// <summary>
	/// Steps the dial down: the images are tested in the order 0, 11, 10 … 1, and the visible one
	/// is hidden while the next lower one is shown, with 0 wrapping to 11. Each branch ends in
	/// yield break; without it the following test would find the image just shown and keep
	/// stepping. The count rises before the wait, and if no lock image is visible nothing changes
	/// and st6入力成功 is not started.
	/// </summary>
	public IEnumerator onTaphal2_door_btnL(SceneObject me) {
		st6入力テキスト1++;
		GameEnv.se再生 ("push");
		yield return new WaitForSeconds (0.1f);
		if (SceneObject.Find ("st6_lock_0").get表示可 ()) {
			SceneObject.Find ("st6_lock_0").set表示可 (false);
			SceneObject.Find ("st6_lock_11").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_11").get表示可()) {
			SceneObject.Find ("st6_lock_11").set表示可 (false);
			SceneObject.Find ("st6_lock_10").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_10").get表示可()) {
			SceneObject.Find ("st6_lock_10").set表示可 (false);
			SceneObject.Find ("st6_lock_9").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_9").get表示可()) {
			SceneObject.Find ("st6_lock_9").set表示可 (false);
			SceneObject.Find ("st6_lock_8").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_8").get表示可()) {
			SceneObject.Find ("st6_lock_8").set表示可 (false);
			SceneObject.Find ("st6_lock_7").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_7").get表示可()) {
			SceneObject.Find ("st6_lock_7").set表示可 (false);
			SceneObject.Find ("st6_lock_6").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_6").get表示可()) {
			SceneObject.Find ("st6_lock_6").set表示可 (false);
			SceneObject.Find ("st6_lock_5").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_5").get表示可()) {
			SceneObject.Find ("st6_lock_5").set表示可 (false);
			SceneObject.Find ("st6_lock_4").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_4").get表示可()) { 
			SceneObject.Find ("st6_lock_4").set表示可 (false);
			SceneObject.Find ("st6_lock_3").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_3").get表示可()) {
			SceneObject.Find ("st6_lock_3").set表示可 (false);
			SceneObject.Find ("st6_lock_2").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_2").get表示可()) {
			SceneObject.Find ("st6_lock_2").set表示可 (false);
			SceneObject.Find ("st6_lock_1").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_1").get表示可()) {
			SceneObject.Find ("st6_lock_1").set表示可 (false);
			SceneObject.Find ("st6_lock_0").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
	}
	/// <summary>
	/// Mirror of the left button, stepping 0 → 1 → … → 11 and wrapping 11 back to 0 while counting
	/// into st6入力テキスト2; for example, a press on lock_11 shows lock_0.
	/// </summary>
	public IEnumerator onTaphal2_door_btnR(SceneObject me) {
		//success判定は-押した時点でセットしておく
		st6入力テキスト2++;
		GameEnv.se再生 ("push");
		yield return new WaitForSeconds (0.1f);
		if (SceneObject.Find ("st6_lock_0").get表示可 ()) {
			SceneObject.Find ("st6_lock_0").set表示可 (false);
			SceneObject.Find ("st6_lock_1").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_1").get表示可()) {
			SceneObject.Find ("st6_lock_1").set表示可 (false);
			SceneObject.Find ("st6_lock_2").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_2").get表示可()) {
			SceneObject.Find ("st6_lock_2").set表示可 (false);
			SceneObject.Find ("st6_lock_3").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_3").get表示可()) {
			SceneObject.Find ("st6_lock_3").set表示可 (false);
			SceneObject.Find ("st6_lock_4").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_4").get表示可()) {
			SceneObject.Find ("st6_lock_4").set表示可 (false);
			SceneObject.Find ("st6_lock_5").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_5").get表示可()) { 
			SceneObject.Find ("st6_lock_5").set表示可 (false);
			SceneObject.Find ("st6_lock_6").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_6").get表示可()) {
			SceneObject.Find ("st6_lock_6").set表示可 (false);
			SceneObject.Find ("st6_lock_7").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_7").get表示可()) {
			SceneObject.Find ("st6_lock_7").set表示可 (false);
			SceneObject.Find ("st6_lock_8").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_8").get表示可()) {
			SceneObject.Find ("st6_lock_8").set表示可 (false);
			SceneObject.Find ("st6_lock_9").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_9").get表示可()) {
			SceneObject.Find ("st6_lock_9").set表示可 (false);
			SceneObject.Find ("st6_lock_10").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_10").get表示可()) {
			SceneObject.Find ("st6_lock_10").set表示可 (false);
			SceneObject.Find ("st6_lock_11").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
		if (SceneObject.Find ("st6_lock_11").get表示可()) {
			SceneObject.Find ("st6_lock_11").set表示可 (false);
			SceneObject.Find ("st6_lock_0").set表示可 (true);
			StartCoroutine (st6入力成功 ());
			yield break;
		}
	}
	/// <summary>
	/// Opening the lock view resets it, with only lock_0 visible and both counts at zero, so each
	/// visit starts a fresh attempt at the accepted press pairs.
	/// </summary>
	public void onTaphal2_door_透明(SceneObject me) {
		SceneObject.Find ("st6_lock_0").set表示可(true);
		SceneObject.Find ("st6_lock_1").set表示可(false);
		SceneObject.Find ("st6_lock_2").set表示可(false);
		SceneObject.Find ("st6_lock_3").set表示可(false);
		SceneObject.Find ("st6_lock_4").set表示可(false);
		SceneObject.Find ("st6_lock_5").set表示可(false);
		SceneObject.Find ("st6_lock_6").set表示可(false);
		SceneObject.Find ("st6_lock_7").set表示可(false);
		SceneObject.Find ("st6_lock_8").set表示可(false);
		SceneObject.Find ("st6_lock_9").set表示可(false);
		SceneObject.Find ("st6_lock_10").set表示可(false);
		SceneObject.Find ("st6_lock_11").set表示可(false);
		st6入力テキスト1=0;
		st6入力テキスト2=0;
		基礎.セリフ閉じる();
		基礎.UpViews.showTop ("hal2_door_lock");
	}
	public void onTaphal2_ドア_透明(SceneObject me)
	{
		基礎.セリフセット ("st6詰め所への扉をタップ");
		基礎.UpViews.showTop ("hal2_door");
	}
	public void onTaphal2_ツボ_透明(SceneObject me)
	{
		基礎.セリフセット ("st54つ並んだツボをタップ");
		基礎.UpViews.showTop ("hal2_vase_st6");
	}
	/// <summary>
	/// Each numbered vase handler here and for lab2, lib2 and tow closes any dialog and shows that
	/// room's matching close-up on top.
	/// </summary>
	public void onTaphal2_vase_透明1(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.showTop ("hal2_vase_bot1");
	}
	public void onTaphal2_vase_透明2(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.showTop ("hal2_vase_bot2");
	}
	public void onTaphal2_vase_透明3(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.showTop ("hal2_vase_bot3");
	}
	public void onTaphal2_vase_透明4(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.showTop ("hal2_vase_bot4");
	}
	public void onTaplab2_vase_透明1(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.showTop ("lab2_vase_bot1");
	}
	public void onTaplab2_vase_透明2(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.showTop ("lab2_vase_bot2");
	}
	public void onTaplab2_vase_透明3(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.showTop ("lab2_vase_bot3");
	}
	public void onTaplab2_vase_透明4(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.showTop ("lab2_vase_bot4");
	}
	public void onTaplab2_ツボ_透明(SceneObject me)
	{
		基礎.セリフセット ("st54つ並んだツボをタップ");
		基礎.UpViews.showTop ("lab2_vase_st6");
	}
	/// <summary>
	/// The dialog depends on lib1_light1, which onTaplab1_共通_scope1_透明 hides once the crystal is
	/// placed; both branches show the same lib1_light close-up.
	/// </summary>
	public void onTaplab2_光_透明(SceneObject me)
	{
		if (SceneObject.Find ("lib1_light1").get表示可 ()) {
			基礎.セリフセット ("st5研究室2の光が当たっている柱をタップ");
			基礎.UpViews.show("lib1_light", false);
		} else {
			基礎.セリフセット ("st6水晶玉をセット後光が当たっている柱をタップ");
			基礎.UpViews.show("lib1_light", false);
		}
	}
	public void onTaplab1_共通_scope1_透明(SceneObject me)
	{
		// Works only while the crystal is the selected item: it is removed, the scope hotspot is
		// deactivated so this cannot fire again, and the light images are hidden, which switches
		// the dialog in onTaplab2_光_透明.
		if(基礎.itembox.選択中アイテム名=="アップ_crystal"){
			GameEnv.se再生 ("progress");
			基礎.itembox.deleteitem ("アップ_crystal");
			SceneObject.Find ("lab1_共通_scope1_透明").setアクティブ (false);
			SceneObject.Find ("lab1_共通_scope1").set表示可 (false);
			SceneObject.Find ("lib1_light1").set表示可 (false);
			SceneObject.Find ("lab1_光").set表示可 (false);
			基礎.セリフセット ("st6＿望遠鏡の覗き口に水晶玉をはめる");
		} else {
			基礎.セリフセット ("st5＿アップした望遠鏡の覗き口をタップ");
		}
	}
	public void onTaplib2_vase_透明1(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.showTop ("lib2_vase_bot1");
	}
	public void onTaplib2_vase_透明2(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.showTop ("lib2_vase_bot2");
	}
	public void onTaplib2_vase_透明3(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.showTop ("lib2_vase_bot3");
	}
	public void onTaplib2_vase_透明4(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.showTop ("lib2_vase_bot4");
	}
	public void onTaplib2_ツボ_透明(SceneObject me)
	{
		基礎.セリフセット ("st54つ並んだツボをタップ");
		基礎.UpViews.showTop ("lib2_vase_st6");
	}
	public void onTaptow_vase_透明1(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.showTop ("tow_vase_bot1");
	}
	public void onTaptow_vase_透明2(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.showTop ("tow_vase_bot2");
	}
	public void onTaptow_vase_透明3(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.showTop ("tow_vase_bot3");
	}
	public void onTaptow_vase_透明4(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.showTop ("tow_vase_bot4");
	}
	public void onTaptow_ツボ_透明(SceneObject me)
	{
		基礎.セリフセット ("st6塔の出口の4つ並んだツボをタップ");
		基礎.UpViews.showTop ("tow_vase");
	}
	/// <summary>
	/// Adds アップ_crystal with its image path to the item box, then deactivates the floor object so
	/// it cannot be collected twice.
	/// </summary>
	public void onTaptow_st6_obj_crystal(SceneObject me)
	{
		GameEnv.se再生 ("get");
		基礎.itembox.setitem ("アップ_crystal","Images/Stage/st6/itm_crystal");
		//空にする(消す)
		SceneObject.Find ("tow_st6_obj_crystal").setアクティブ (false);
		基礎.セリフセット ("st6塔の出口に落ちている水晶玉をタップ");
		基礎.UpViews.show ("アップ_crystal", false);
	}
	/// <summary>
	/// Tapping the crystal in the item bar only sets a dialog line.
	/// </summary>
	public void onTapアイテム_crystal(SceneObject me)
	{
		基礎.セリフセット ("st6アイテム欄の水晶玉をアップ");
	}
	/// <summary>
	/// Enables arrows by position within the two-view pairs: the first view (lib1, lab1) gets only
	/// the right arrow, the second (lib2, lab2) only the left, and tow and hal2 neither. Every
	/// branch needs Upviews数 at 0; otherwise, or for any other view name, it returns before
	/// 最後に開いたview changes. Example: onShow with lab2 and Upviews数 0 shows the left arrow and
	/// records lab2.
	/// </summary>
	public void 背景変更セットアップ(string view名){
		if(view名 == "lib1"&&Upviews数==0){
			SceneObject.Find("右ボタン").setアクティブ(true);
			SceneObject.Find("左ボタン").setアクティブ(false);
		}else if(view名 == "lib2"&&Upviews数==0){
			SceneObject.Find("右ボタン").setアクティブ(false);
			SceneObject.Find("左ボタン").setアクティブ(true);
		}else if(view名 == "lab1"&&Upviews数==0){
			SceneObject.Find("右ボタン").setアクティブ(true);
			SceneObject.Find("左ボタン").setアクティブ(false);
		}else if(view名 == "lab2"&&Upviews数==0){
			SceneObject.Find("右ボタン").setアクティブ(false);
			SceneObject.Find("左ボタン").setアクティブ(true);
		}else if(view名 == "tow"&&Upviews数==0){
			SceneObject.Find("右ボタン").setアクティブ(false);
			SceneObject.Find("左ボタン").setアクティブ(false);
		}else if(view名 == "hal2"&&Upviews数==0){
			SceneObject.Find("右ボタン").setアクティブ(false);
			SceneObject.Find("左ボタン").setアクティブ(false);
		}else{
			return;
		}
		最後に開いたview=view名;

	}
	/// <summary>
	/// Each move handler sets the sequence list holding the destination before showing it, so the
	/// pair the arrows step through matches the room.
	/// </summary>
	public void onTap移動_lib1_lab1(SceneObject me){
		基礎.Views.set順序(gameview順序2);
		基礎.Views.show("lab1",false);
	}
	public void onTap移動_lab1_lib1(SceneObject me){
		基礎.Views.set順序(gameview順序1);
		基礎.Views.show("lib1",false);
	}
	public void onTap移動_lib1_tow(SceneObject me){
		基礎.Views.set順序(gameview順序3);
		基礎.Views.show("tow",false);
	}
	public void onTap移動_tow_lib1(SceneObject me){
		基礎.Views.set順序(gameview順序1);
		基礎.Views.show("lib1",false);
	}
	public void onTap移動_tow_hal2(SceneObject me){
		基礎.Views.set順序(gameview順序4);
		基礎.Views.show("hal2",false);
	}
	public void onTap移動_hal2_tow(SceneObject me){
		基礎.Views.set順序(gameview順序3);
		基礎.Views.show("tow",false);
	}
}
