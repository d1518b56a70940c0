/*
 * Runs stage two of the game. It waits for the gamebase component it adds in Awake to finish its
 * own setup, then starts on the cry1 view, wires each named hotspot and button to a handler, and
 * tracks the background view that was last shown. Four six-face dials on the coffin are checked by
 * ST2入力成功 after each turn; solving them opens the lid and hands out scroll items. A five-button
 * panel behind the storeroom door records an eight-press sequence in st2配列, and st2入力成功 checks it
 * and marks the stage cleared. Move hotspots switch between pri1, pri2, cry1 and sok1, and
 * 背景変更セットアップ runs on each view change and after the close button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.galreno;
using com.galreno.adv;


public class StageTwoController : MonoBehaviour {

	//変数用
	private gamebase 基礎;

	/// <summary>
	/// Count of presses on the five-button panel so far, and so the slot the next press writes. It
	/// is reset to 0 when the lock view opens and after a wrong sequence.
	/// </summary>
	public int st2入力テキスト0;
	/// <summary>
	/// Pressed button numbers by slot: slots 1 to 8 hold one sequence, and slot 0 is never written
	/// or read. Old values are not cleared, but each slot from 1 to 8 is rewritten before the check
	/// at slot 8 runs.
	/// </summary>
	private int[] st2配列;

	/// <summary>
	/// Each order list holds a single view name, so set順序 gets a one-view order for pri1, pri2,
	/// cry1 and sok1 respectively.
	/// </summary>
	private List<string> gameview順序1;
	private List<string> gameview順序2;
	private List<string> gameview順序3;
	private List<string> gameview順序4;

	/// <summary>
	/// The close button's handler as it was before setup replaced it; onTap閉じるかいぞう invokes it
	/// first, then does this stage's bookkeeping.
	/// </summary>
	private UnityEngine.Events.UnityAction とじるボタン処理;
	/// <summary>
	/// Background view that 背景変更セットアップ last accepted; the close wrapper replays it so the arrow
	/// buttons are set for the view underneath.
	/// </summary>
	public string 最後に開いたview;

	/// <summary>
	/// Number of up views still open, read from 基礎.UpViews only when the close wrapper runs. It
	/// starts at 0, so every view shown before the first close counts as having no up view open.
	/// </summary>
	public int Upviews数;

	/// <summary>
	/// Allocates the slot array and the four one-entry view orders before Awake, so they exist by
	/// the time setup runs.
	/// </summary>
	public StageTwoController() {
		st2配列 = new int[20];
		gameview順序1 = new List<string>{ "pri1" };
		gameview順序2 = new List<string>{ "pri2" };
		gameview順序3 = new List<string>{ "cry1" };
		gameview順序4 = new List<string>{ "sok1" };
	}
	
	//ゲーム開始
	private void Awake() {
		//最初に基礎を取得
		基礎 = this.gameObject.AddComponent<gamebase> ();
		//最初のセットアップ完了後にこの下の処理を行う
		基礎.set設定終了 (() => {
			// setup uses 基礎.Views, UpViews and itembox, so it runs only from the callback gamebase
			// fires once its own setup is done.
			setup ();
		});
	}
	
	// Use this for initialization
	public void setup ()
	{
		// Records the current stage as 2 in the shared game state.
		GameStat.set値 ("ステージ", "2");
		
		//最初に表示したい画像を指定
		基礎.Views.set順序 (gameview順序3);
		// cry1 is the entry view: its one-entry order is set before showing it, the same pairing
		// the move handlers into cry1 use.
		基礎.Views.show ("cry1", false);
		
		// The arrow buttons stay off in this stage; movement is only through the 移動_ hotspots, and
		// 背景変更セットアップ turns the arrows off again on each accepted view change.
		SceneObject.Find ("右ボタン").setアクティブ (false);
		SceneObject.Find ("左ボタン").setアクティブ (false);
		
		// Set by hand here because onShow is hooked up only further down, after the first show
		// call has already happened.
		最後に開いたview = "cry1";
		//コード漏れチェック用==================コード漏れチェック用
		SceneObject.Find ("移動_pri1_pri2").onClick(onTap移動_pri1_pri2);
		SceneObject.Find ("移動_pri2_pri1").onClick(onTap移動_pri2_pri1);
		SceneObject.Find ("移動_pri2_cry1").onClick(onTap移動_pri2_cry1);
		SceneObject.Find ("移動_cry1_pri2").onClick(onTap移動_cry1_pri2);
		SceneObject.Find ("移動_cry1_sok1").onClick(onTap移動_cry1_sok1);
		SceneObject.Find ("移動_sok1_cry1").onClick(onTap移動_sok1_cry1);
		SceneObject.Find ("st2まで_地下牢1_透明_落書き").onClick(onTapst2まで_地下牢1_透明_落書き);
		SceneObject.Find ("st4まで_霊安1_宝箱").onClick(onTapst4まで_霊安1_宝箱);
		SceneObject.Find ("st3まで_倉庫1_宝箱").onClick(onTapst3まで_倉庫1_宝箱);
		SceneObject.Find ("st2_霊安1_剣").onClick(onTapst2_霊安1_剣);
		SceneObject.Find ("conffin_top_open").onClick(onTapconffin_top_open);
		SceneObject.Find ("アイテム_memo1").onClick(onTapアイテム_memo1);
		SceneObject.Find ("アイテム_memo2").onClick(onTapアイテム_memo2);
		SceneObject.Find ("st2_倉庫1_扉").onClick(onTapst2_倉庫1_扉);
		SceneObject.Find ("sok1_door1_透明").onClick(onTapsok1_door1_透明);
		SceneObject.Find ("st2_conffin_01").onClick(onTapst2_conffin_01);
		SceneObject.Find ("st2_conffin_02").onClick(onTapst2_conffin_02);
		SceneObject.Find ("st2_conffin_03").onClick(onTapst2_conffin_03);
		SceneObject.Find ("st2_conffin_04").onClick(onTapst2_conffin_04);
		// Dial and panel buttons take coroutine handlers because those handlers pause between
		// visual steps.
		SceneObject.Find ("ダイヤル01_ボタン").onClickCoroutine(onTapダイヤル01_ボタン);
		SceneObject.Find ("ダイヤル02_ボタン").onClickCoroutine(onTapダイヤル02_ボタン);
		SceneObject.Find ("ダイヤル03_ボタン").onClickCoroutine(onTapダイヤル03_ボタン);
		SceneObject.Find ("ダイヤル04_ボタン").onClickCoroutine(onTapダイヤル04_ボタン);
		SceneObject.Find ("st2_btn1").onClickCoroutine(onTapst2_btn1);
		SceneObject.Find ("st2_btn2").onClickCoroutine(onTapst2_btn2);
		SceneObject.Find ("st2_btn3").onClickCoroutine(onTapst2_btn3);
		SceneObject.Find ("st2_btn4").onClickCoroutine(onTapst2_btn4);
		SceneObject.Find ("st2_btn5").onClickCoroutine(onTapst2_btn5);
		//コード漏れチェック用==================コード漏れチェック用
		
		基礎.フッターヘッダー表示 ();
		
		//最初のセリフはここで設定
		基礎.セリフセット ("st2開始");
		//最初のセリフはここで設定
		
		StartCoroutine (基礎.クリア状態通知("2"));
		
		//ビューが変更されたタイミングの処理
		基礎.Views.onShow = 背景変更セットアップ;
		
		// The old handler has to be read before onClick replaces it, or the wrapper would lose the
		// base close behaviour.
		とじるボタン処理 = SceneObject.Find ("閉じるボタン").getOnClick ();
		SceneObject.Find ("閉じるボタン").onClick (onTap閉じるかいぞう);
	}
	//閉じるがタップされた時
	public void onTap閉じるかいぞう(SceneObject me){
		// The base close runs first so that views数 read next reflects the up views left after
		// closing.
		とじるボタン処理.Invoke ();
		Upviews数 = 基礎.UpViews.views数;
		// Replays the last background view; once no up views remain this hides the arrows again
		// and keeps 最後に開いたview as it was.
		背景変更セットアップ (最後に開いたview);
	}
		

	//st2まで_地下牢1_透明_落書き　(SceneObject me){
	public void onTapst2まで_地下牢1_透明_落書き(SceneObject me){
		基礎.セリフセット ("st1壁の落書きをタップ");
		基礎.UpViews.show ("pir1_rakugaki", false);
	}

	//st4まで_霊安1_宝箱　(SceneObject me){
	public void onTapst4まで_霊安1_宝箱(SceneObject me){
		基礎.セリフセット ("st2霊廟の宝箱をタップ");
		基礎.UpViews.show ("cry1_box", false);
	}
	
	//st3まで_倉庫1_宝箱　(SceneObject me){
	public void onTapst3まで_倉庫1_宝箱(SceneObject me){
		基礎.セリフセット ("st2倉庫の宝箱をタップ");
		基礎.UpViews.show ("sok1_box", false);
	}
	
	//st2_倉庫1_扉　(SceneObject me){
	public void onTapst2_倉庫1_扉(SceneObject me){
		基礎.セリフセット ("st2詰め所への扉をタップ");
		基礎.UpViews.showTop ("sok1_door1");
	}
	
	//sok1_door1_透明 (SceneObject me){
	public void onTapsok1_door1_透明(SceneObject me){
		// Opening the lock view starts a fresh sequence, so the next press writes slot 1.
		st2入力テキスト0 = 0;
		基礎.セリフ閉じる ();
		基礎.UpViews.showTop ("sok1_door1_lock");
	}
	
	//入力成功表示
	IEnumerator st2入力成功(){
		// The expected sequence for slots 1 to 8 is 1,5,2,3,4,1,5,4. For example, presses
		// 1,5,2,3,4,1,5,3 match up to slot 7, fail at slot 8 and take the else branch.
		if(st2配列[1]==1 && st2配列[2]==5 && st2配列[3]==2 && st2配列[4]==3 && st2配列[5]==4 && st2配列[6]==1 && st2配列[7]==5 && st2配列[8]==4){
			GameEnv.se再生 ("unlock");
			yield return new WaitForSeconds(0.1f);
			
			// The buttons are switched off before the pauses, so no further press can write slots
			// while the success steps play out.
			SceneObject.Find ("st2_btn1").setアクティブ (false);
			SceneObject.Find ("st2_btn2").setアクティブ (false);
			SceneObject.Find ("st2_btn3").setアクティブ (false);
			SceneObject.Find ("st2_btn4").setアクティブ (false);
			SceneObject.Find ("st2_btn5").setアクティブ (false);
		
			
			yield return new WaitForSeconds(1.5f);
			
			
			// Passing null closes the open up view through the base handler without a tapped
			// object.
			基礎.onTap閉じるボタン (null);
			yield return new WaitForSeconds(1f);
			
			基礎.セリフセット ("st2＿扉のロック順番正解『15234154』");
			yield return new WaitForSeconds(2f);
			
			GameEnv.se再生 ("clear");
			
			// The cleared stage is recorded before the joint is shown.
			GameStat.set値 ("クリアステージ", "2");
			基礎.ジョイント表示();
		}
		else{
			GameEnv.se再生 ("false");
			// The counter goes back to 0 at once, so the first press after the reset writes slot 1
			// again.
			st2入力テキスト0 = 0;
			
			SceneObject.Find ("st2_btn1").setアクティブ (false);
			SceneObject.Find ("st2_btn2").setアクティブ (false);
			SceneObject.Find ("st2_btn3").setアクティブ (false);
			SceneObject.Find ("st2_btn4").setアクティブ (false);
			SceneObject.Find ("st2_btn5").setアクティブ (false);

			// For 0.3 seconds the buttons are off and the reset background is shown; then both are
			// reversed and the dialogue is closed.
			SceneObject.Find ("st2_リセット背景").set表示可(true,false);
			yield return new WaitForSeconds(0.3f);
			
			SceneObject.Find ("st2_btn1").setアクティブ (true);
			SceneObject.Find ("st2_btn2").setアクティブ (true);
			SceneObject.Find ("st2_btn3").setアクティブ (true);
			SceneObject.Find ("st2_btn4").setアクティブ (true);
			SceneObject.Find ("st2_btn5").setアクティブ (true);
			SceneObject.Find ("st2_リセット背景").set表示可(false,false);
			基礎.セリフ閉じる ();
		}
	}

	//アイテム_memo1　(SceneObject me){
	public void onTapアイテム_memo1(SceneObject me){
		GameEnv.se再生 ("progress");
		// Swaps the memo1 item for memo2 in the item box, then shows the memo2 up view.
		基礎.itembox.deleteitem("アップ_memo1");
		基礎.itembox.setitem("アップ_memo2","Images/Stage/st2/itm_memo_2");
		基礎.UpViews.show ("アップ_memo2", false);
		基礎.セリフセット ("st2＿アップした巻き物を更にタップ");
	}
	
	//アイテム_memo2　(SceneObject me){
	public void onTapアイテム_memo2(SceneObject me){
		基礎.セリフセット ("st2アイテム欄の巻物2をアップ");
	}
	
	//conffin_top_open
	public void onTapconffin_top_open(SceneObject me){
		GameEnv.se再生 ("get");
		// Gives memo1, then hides the open-lid hotspot so the item is handed out once; ST2入力成功 is
		// what activates that hotspot.
		基礎.itembox.setitem("アップ_memo1","Images/Stage/st2/itm_memo_1");
		
		SceneObject.Find ("conffin_top_open").setアクティブ (false);
		基礎.UpViews.show ("アップ_memo1", false);
		基礎.セリフセット ("st2＿出てきた巻物をタップ");
	}
	
	//st2_霊安1_剣　(SceneObject me){
	public void onTapst2_霊安1_剣(SceneObject me){
		// conffin_top becomes visible only when ST2入力成功 accepts the dials, so this picks the
		// solved or unsolved coffin dialogue and view.
		if(SceneObject.Find ("conffin_top").get表示可 ()){
			基礎.セリフセット ("st2巻物を取得後に剣だけが乗った棺をタップ");
			基礎.UpViews.show ("cry1_conffin", false);
		}
		else{
			基礎.セリフセット ("st2剣だけが乗った棺をタップ");
			基礎.UpViews.showTop ("cry1_conffin");
		}
	}
	
	//st2_conffin_01　(SceneObject me){
	public void onTapst2_conffin_01(SceneObject me){
		基礎.セリフ閉じる ();
		基礎.UpViews.showTop ("cry1_conffin_01");
		
	}
	//st2_conffin_02　(SceneObject me){
	public void onTapst2_conffin_02(SceneObject me){
		基礎.セリフ閉じる ();
		基礎.UpViews.showTop ("cry1_conffin_02");
	}
	//st2_conffin_03　(SceneObject me){
	public void onTapst2_conffin_03(SceneObject me){
		基礎.セリフ閉じる ();
		基礎.UpViews.showTop ("cry1_conffin_03");
	}
	//st2_conffin_04　(SceneObject me){
	public void onTapst2_conffin_04(SceneObject me){
		基礎.セリフ閉じる ();
		基礎.UpViews.showTop ("cry1_conffin_04");
	}
		

	//ダイヤル01_ボタン　(SceneObject me){
	public IEnumerator onTapダイヤル01_ボタン(SceneObject me){
		GameEnv.se再生 ("push");
		// Each dial shows one of six faces, 0 to 5: a press hides the visible face and shows the
		// next, wrapping 5 back to 0, and the check runs after every turn. If no face is visible,
		// nothing changes and the coroutine only waits 0.1 seconds.
		if(SceneObject.Find ("ダイヤル01_0").get表示可 ()==true){
			SceneObject.Find ("ダイヤル01_0").set表示可 (false);
			SceneObject.Find ("ダイヤル01_1").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else if(SceneObject.Find ("ダイヤル01_1").get表示可 ()==true){
			SceneObject.Find ("ダイヤル01_1").set表示可 (false);
			SceneObject.Find ("ダイヤル01_2").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else if(SceneObject.Find ("ダイヤル01_2").get表示可 ()==true){
			SceneObject.Find ("ダイヤル01_2").set表示可 (false);
			SceneObject.Find ("ダイヤル01_3").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else if(SceneObject.Find ("ダイヤル01_3").get表示可 ()==true){
			SceneObject.Find ("ダイヤル01_3").set表示可 (false);
			SceneObject.Find ("ダイヤル01_4").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else if(SceneObject.Find ("ダイヤル01_4").get表示可 ()==true){
			SceneObject.Find ("ダイヤル01_4").set表示可 (false);
			SceneObject.Find ("ダイヤル01_5").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else if(SceneObject.Find ("ダイヤル01_5").get表示可 ()==true){
			SceneObject.Find ("ダイヤル01_5").set表示可 (false);
			SceneObject.Find ("ダイヤル01_0").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else {
			yield return new WaitForSeconds(0.1f);
		}
	}

	//ダイヤル02_ボタン　(SceneObject me){
	public IEnumerator onTapダイヤル02_ボタン(SceneObject me){
		GameEnv.se再生 ("push");
		// Same six-face cycle as dial 01, on the 02 faces.
		if(SceneObject.Find ("ダイヤル02_0").get表示可 ()==true){
			SceneObject.Find ("ダイヤル02_0").set表示可 (false);
			SceneObject.Find ("ダイヤル02_1").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else if(SceneObject.Find ("ダイヤル02_1").get表示可 ()==true){
			SceneObject.Find ("ダイヤル02_1").set表示可 (false);
			SceneObject.Find ("ダイヤル02_2").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else if(SceneObject.Find ("ダイヤル02_2").get表示可 ()==true){
			SceneObject.Find ("ダイヤル02_2").set表示可 (false);
			SceneObject.Find ("ダイヤル02_3").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else if(SceneObject.Find ("ダイヤル02_3").get表示可 ()==true){
			SceneObject.Find ("ダイヤル02_3").set表示可 (false);
			SceneObject.Find ("ダイヤル02_4").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else if(SceneObject.Find ("ダイヤル02_4").get表示可 ()==true){
			SceneObject.Find ("ダイヤル02_4").set表示可 (false);
			SceneObject.Find ("ダイヤル02_5").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else if(SceneObject.Find ("ダイヤル02_5").get表示可 ()==true){
			SceneObject.Find ("ダイヤル02_5").set表示可 (false);
			SceneObject.Find ("ダイヤル02_0").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else {
			yield return new WaitForSeconds(0.1f);
		}
	}

	//ダイヤル03_ボタン　(SceneObject me){
	public IEnumerator onTapダイヤル03_ボタン(SceneObject me){
		GameEnv.se再生 ("push");
		// Same six-face cycle as dial 01, on the 03 faces.
		if(SceneObject.Find ("ダイヤル03_0").get表示可 ()==true){
			SceneObject.Find ("ダイヤル03_0").set表示可 (false);
			SceneObject.Find ("ダイヤル03_1").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else if(SceneObject.Find ("ダイヤル03_1").get表示可 ()==true){
			SceneObject.Find ("ダイヤル03_1").set表示可 (false);
			SceneObject.Find ("ダイヤル03_2").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else if(SceneObject.Find ("ダイヤル03_2").get表示可 ()==true){
			SceneObject.Find ("ダイヤル03_2").set表示可 (false);
			SceneObject.Find ("ダイヤル03_3").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else if(SceneObject.Find ("ダイヤル03_3").get表示可 ()==true){
			SceneObject.Find ("ダイヤル03_3").set表示可 (false);
			SceneObject.Find ("ダイヤル03_4").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else if(SceneObject.Find ("ダイヤル03_4").get表示可 ()==true){
			SceneObject.Find ("ダイヤル03_4").set表示可 (false);
			SceneObject.Find ("ダイヤル03_5").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else if(SceneObject.Find ("ダイヤル03_5").get表示可 ()==true){
			SceneObject.Find ("ダイヤル03_5").set表示可 (false);
			SceneObject.Find ("ダイヤル03_0").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else {
			yield return new WaitForSeconds(0.1f);
		}
	}

	//ダイヤル04_ボタン　(SceneObject me){
	public IEnumerator onTapダイヤル04_ボタン(SceneObject me){
		GameEnv.se再生 ("push");
		// Same six-face cycle as dial 01, on the 04 faces.
		if(SceneObject.Find ("ダイヤル04_0").get表示可 ()==true){
			SceneObject.Find ("ダイヤル04_0").set表示可 (false);
			SceneObject.Find ("ダイヤル04_1").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else if(SceneObject.Find ("ダイヤル04_1").get表示可 ()==true){
			SceneObject.Find ("ダイヤル04_1").set表示可 (false);
			SceneObject.Find ("ダイヤル04_2").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else if(SceneObject.Find ("ダイヤル04_2").get表示可 ()==true){
			SceneObject.Find ("ダイヤル04_2").set表示可 (false);
			SceneObject.Find ("ダイヤル04_3").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else if(SceneObject.Find ("ダイヤル04_3").get表示可 ()==true){
			SceneObject.Find ("ダイヤル04_3").set表示可 (false);
			SceneObject.Find ("ダイヤル04_4").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else if(SceneObject.Find ("ダイヤル04_4").get表示可 ()==true){
			SceneObject.Find ("ダイヤル04_4").set表示可 (false);
			SceneObject.Find ("ダイヤル04_5").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else if(SceneObject.Find ("ダイヤル04_5").get表示可 ()==true){
			SceneObject.Find ("ダイヤル04_5").set表示可 (false);
			SceneObject.Find ("ダイヤル04_0").set表示可 (true);
			StartCoroutine (ST2入力成功 ());
		} else {
			yield return new WaitForSeconds(0.1f);
		}
	}
	

	/// <summary>
	/// Started after every dial turn; it does nothing unless the dials show the solution below.
	/// </summary>
	IEnumerator ST2入力成功(){
		// Accepts only dial 01 on face 2, 02 on 1, 03 on 5 and 04 on 3; any other combination
		// leaves everything as it is.
		if(SceneObject.Find ("ダイヤル01_2").get表示可 ()==true &&
		   SceneObject.Find ("ダイヤル02_1").get表示可 ()==true && 
		   SceneObject.Find ("ダイヤル03_5").get表示可 ()==true && 
		   SceneObject.Find ("ダイヤル04_3").get表示可 ()==true
			){
			
			// Deactivates the dials and the four coffin hotspots so the solved dials can no longer
			// be turned.
			SceneObject.Find ("ダイヤル01_ボタン").setアクティブ (false);
			SceneObject.Find ("ダイヤル02_ボタン").setアクティブ (false);
			SceneObject.Find ("ダイヤル03_ボタン").setアクティブ (false);
			SceneObject.Find ("ダイヤル04_ボタン").setアクティブ (false);
			SceneObject.Find ("st2_conffin_01").setアクティブ (false);
			SceneObject.Find ("st2_conffin_02").setアクティブ (false);
			SceneObject.Find ("st2_conffin_03").setアクティブ (false);
			SceneObject.Find ("st2_conffin_04").setアクティブ (false);
			
			// Every face is set explicitly so exactly one per dial, the solution face, stays
			// visible.
			SceneObject.Find ("ダイヤル01_0").set表示可 (false);
			SceneObject.Find ("ダイヤル01_1").set表示可 (false);
			SceneObject.Find ("ダイヤル01_2").set表示可 (true);
			SceneObject.Find ("ダイヤル01_3").set表示可 (false);
			SceneObject.Find ("ダイヤル01_4").set表示可 (false);
			SceneObject.Find ("ダイヤル01_5").set表示可 (false);
			SceneObject.Find ("ダイヤル02_0").set表示可 (false);
			SceneObject.Find ("ダイヤル02_1").set表示可 (true);
			SceneObject.Find ("ダイヤル02_2").set表示可 (false);
			SceneObject.Find ("ダイヤル02_3").set表示可 (false);
			SceneObject.Find ("ダイヤル02_4").set表示可 (false);
			SceneObject.Find ("ダイヤル02_5").set表示可 (false);
			SceneObject.Find ("ダイヤル03_0").set表示可 (false);
			SceneObject.Find ("ダイヤル03_1").set表示可 (false);
			SceneObject.Find ("ダイヤル03_2").set表示可 (false);
			SceneObject.Find ("ダイヤル03_3").set表示可 (false);
			SceneObject.Find ("ダイヤル03_4").set表示可 (false);
			SceneObject.Find ("ダイヤル03_5").set表示可 (true);
			SceneObject.Find ("ダイヤル04_0").set表示可 (false);
			SceneObject.Find ("ダイヤル04_1").set表示可 (false);
			SceneObject.Find ("ダイヤル04_2").set表示可 (false);
			SceneObject.Find ("ダイヤル04_3").set表示可 (true);
			SceneObject.Find ("ダイヤル04_4").set表示可 (false);
			SceneObject.Find ("ダイヤル04_5").set表示可 (false);
			
			
			
			// Waits 0.5 seconds, closes the up view, waits 1.5 seconds, then reveals the lid and
			// activates its hotspot for onTapconffin_top_open.
			yield return new WaitForSeconds(0.5f);
			
			
			基礎.onTap閉じるボタン (null);
			yield return new WaitForSeconds(1.5f);
			GameEnv.se再生 ("progress");
			SceneObject.Find ("conffin_top").set表示可(true);
			SceneObject.Find ("conffin_top_open").setアクティブ (true);
		}
		
	}


	//st2_btn1　(SceneObject me){
	public IEnumerator onTapst2_btn1(SceneObject me){
		GameEnv.se再生 ("goto");
		基礎.セリフ閉じる ();
		// The counter is raised and its slot kept before the 0.1s flash, and the value is stored
		// after it. A second press during the flash therefore writes the next slot.
		st2入力テキスト0 = st2入力テキスト0 + 1;
		int 入力位置 = st2入力テキスト0;
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find ("st2半透明1").set表示可 (true);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find ("st2半透明1").set表示可 (false);
		
		// Slot 8 ends a sequence, so only that press starts the check, and the digit is stored
		// first so st2入力成功 sees all eight. Example: after seven presses the counter is 7; the
		// eighth raises it to 8, stores 1 in slot 8 and starts the check.
		if (入力位置 == 8) {
			st2配列 [入力位置] = 1;
			StartCoroutine(st2入力成功());
		} else {
			st2配列 [入力位置] = 1;
		}
		
	}
	
	//st2_btn2　(SceneObject me){
	public IEnumerator onTapst2_btn2(SceneObject me){
		GameEnv.se再生 ("goto");
		基礎.セリフ閉じる ();
		// Same slot handling as st2_btn1, recording 2.
		st2入力テキスト0 = st2入力テキスト0 + 1;
		int 入力位置 = st2入力テキスト0;
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find ("st2半透明2").set表示可 (true);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find ("st2半透明2").set表示可 (false);
		if (入力位置 == 8) {
			st2配列 [入力位置] = 2;
			StartCoroutine(st2入力成功());
		} else {
			st2配列 [入力位置] = 2;
		}
		
	}
	
	//st2_btn3　(SceneObject me){
	public IEnumerator onTapst2_btn3(SceneObject me){
		GameEnv.se再生 ("goto");
		基礎.セリフ閉じる ();
		// Same slot handling as st2_btn1, recording 3.
		st2入力テキスト0 = st2入力テキスト0 + 1;
		int 入力位置 = st2入力テキスト0;
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find ("st2半透明3").set表示可 (true);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find ("st2半透明3").set表示可 (false);
		if (入力位置 == 8) {
			st2配列 [入力位置] = 3;
			StartCoroutine(st2入力成功());
		} else {
			st2配列 [入力位置] = 3;
		}
		
	}
	
	//st2_btn4　(SceneObject me){
	public IEnumerator onTapst2_btn4(SceneObject me){
		GameEnv.se再生 ("goto");
		基礎.セリフ閉じる ();
		// Same slot handling as st2_btn1, recording 4.
		st2入力テキスト0 = st2入力テキスト0 + 1;
		int 入力位置 = st2入力テキスト0;
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find ("st2半透明4").set表示可 (true);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find ("st2半透明4").set表示可 (false);
		if (入力位置 == 8) {
			st2配列 [入力位置] = 4;
			StartCoroutine(st2入力成功());
		} else {
			st2配列 [入力位置] = 4;
		}
		
	}
	
	//st2_btn5　(SceneObject me){
	public IEnumerator onTapst2_btn5(SceneObject me){
		GameEnv.se再生 ("goto");
		基礎.セリフ閉じる ();
		// Same slot handling as st2_btn1, recording 5.
		st2入力テキスト0 = st2入力テキスト0 + 1;
		int 入力位置 = st2入力テキスト0;
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find ("st2半透明5").set表示可 (true);
		yield return new WaitForSeconds(0.1f);
		SceneObject.Find ("st2半透明5").set表示可 (false);
		if (入力位置 == 8) {
			st2配列 [入力位置] = 5;
			StartCoroutine(st2入力成功());
		} else {
			st2配列 [入力位置] = 5;
		}
		
	}
	

	//画面のかいてん
	
	public void onTap移動_pri1_pri2(SceneObject me){
		// The target's one-view order is set before it is shown, as in setup; each move handler
		// below follows the same two steps.
		基礎.Views.set順序 (gameview順序2);
		基礎.Views.show ("pri2", false);
	}
	public void onTap移動_pri2_pri1(SceneObject me){
		基礎.Views.set順序 (gameview順序1);
		基礎.Views.show ("pri1", false);
	}
	
	public void onTap移動_pri2_cry1(SceneObject me){
		基礎.Views.set順序 (gameview順序3);
		基礎.Views.show ("cry1", false);
	}
	public void onTap移動_cry1_pri2(SceneObject me){
		基礎.Views.set順序 (gameview順序2);
		基礎.Views.show ("pri2", false);
	}
	
	public void onTap移動_cry1_sok1(SceneObject me){
		基礎.Views.set順序 (gameview順序4);
		基礎.Views.show ("sok1", false);
	}
	public void onTap移動_sok1_cry1(SceneObject me){
		基礎.Views.set順序 (gameview順序3);
		基礎.Views.show ("cry1", false);
	}


	
	/// <summary>
	/// Hooked to Views.onShow and replayed by the close wrapper. It acts only on the four stage
	/// views while Upviews数 is 0, hiding both arrows and remembering the view. Example: with
	/// Upviews数 at 1 and view名 cry1, it returns early and 最後に開いたview keeps its old value.
	/// </summary>
	public void 背景変更セットアップ(string view名){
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
		} else {
			// Any other view name, or any call while up views are still counted as open, leaves
			// the arrows and the remembered view untouched.
			return;
		}
		// Reached only from one of the four accepted cases above.
		最後に開いたview = view名;
	}
	
}
