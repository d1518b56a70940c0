/*
 * Drives one stage of a point-and-click scene. On Awake it attaches a gamebase, and once that
 * reports setup done it opens the sok2 view, binds the tappable SceneObjects to handlers here and
 * wraps the close button. Handlers move between background views by installing a view-group list
 * and showing a view, open close-up views with a dialogue line, and hand out or use up inventory
 * items. Two puzzles keep their state in this component's fields: nine tiles that must each show
 * their own position number, and three digit dials that complete the stage when they read 7, 6, 2.
 * Arrow-button visibility is worked out from the shown view name and the up-view count, which only
 * the wrapped close button refreshes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using com.galreno;
using com.galreno.adv;

public class Stage8Controller : MonoBehaviour
{
    /// <summary>
    /// Added in Awake; the view, up-view, item box and dialogue calls in this class go through it.
    /// </summary>
    private gamebase 基礎;
	
	/// <summary>
	/// Current value (1 to 9) of each of the nine tile buttons; the puzzle is solved when tile n
	/// holds n, so from these starting values tile 1 needs 5 taps (5→6→7→8→9→1).
	/// </summary>
	public int 選択中のST8入力1 = 5;
	public int 選択中のST8入力2 = 7;
	public int 選択中のST8入力3 = 3;
	public int 選択中のST8入力4 = 4;
	public int 選択中のST8入力5 = 6;
	public int 選択中のST8入力6 = 1;
	public int 選択中のST8入力7 = 2;
	public int 選択中のST8入力8 = 8;
	public int 選択中のST8入力9 = 9;
    
	/// <summary>
	/// Labels for the three dials, indexed by dial position 0 to 9, so it needs at least ten
	/// entries; the success check compares the shown text, not the index.
	/// </summary>
	public string[] 数字パネルの中;
	
	public Text ST8_2入力テキスト1;
	
	public Text ST8_2入力テキスト2;
	
	public Text ST8_2入力テキスト3;
	
	/// <summary>
	/// Dial positions for the three ST8_2 dials; they start at 0, so the first tap shows entry 1.
	/// </summary>
	public int 選択中のST8_2入力1;
	
	public int 選択中のST8_2入力2;
	
	public int 選択中のST8_2入力3;

	/// <summary>
	/// View groups passed to Views.set順序 before each move; the two-view groups (lib, lab, cry) are
	/// the ones that get left/right arrows in 背景変更セットアップ, and single-view groups get none.
	/// </summary>
	List<string> gameview順序1 = new List<string>(){"lib1","lib2"};
	List<string> gameview順序2 = new List<string>(){"lab1","lab2"};
	List<string> gameview順序3 = new List<string>(){"tow"};
	List<string> gameview順序4 = new List<string>(){"hal2"};
	List<string> gameview順序5 = new List<string>(){"sat2"};
	List<string> gameview順序6 = new List<string>(){"kit"};
	List<string> gameview順序7 = new List<string>(){"sok2"};
	List<string> gameview順序8 = new List<string>(){"cry1","cry2"};
	
	/// <summary>
	/// Close-button handler read from the scene in setup before it is replaced, so onTap閉じるかいぞう can
	/// still run it.
	/// </summary>
	UnityAction とじるボタン処理;
	
	/// <summary>
	/// Last base view whose arrow state was applied; it is replayed when an up-view closes.
	/// </summary>
	public string 最後に開いたview;
	
	/// <summary>
	/// Snapshot of the up-view count, updated only in onTap閉じるかいぞう; 背景変更セットアップ does nothing while
	/// it is nonzero.
	/// </summary>
	public int Upviews数;

	void Awake()
	{
		// The gamebase is added at runtime and setup waits for its completion callback, so the
		// SceneObject lookups in setup run only after the base reports it is ready.
		基礎 = gameObject.AddComponent<gamebase>();
		基礎.set設定終了(() => {
			setup();
		});
	}
	
	public void setup()
	{
		// Records stage 8 in the shared game state, then starts in sok2 with its one-view group
		// and both arrows hidden, which is what 背景変更セットアップ would set for sok2.
		GameStat.set値("ステージ", "8");
		
		//ビューの制   限設定を行う
		基礎.Views.set順序(gameview順序7);
		
		//初期表示
		基礎.Views.show("sok2", false);
		SceneObject.Find("右ボタン").setアクティブ(false);
		SceneObject.Find("左ボタン").setアクティブ(false);
		最後に開いたview = "sok2";

		//ここはビューごとに設置

		//sok2関連
		SceneObject.Find("sok2_共通_木箱_透明").onClick(onTapsok2_共通_木箱_透明);
		
		SceneObject.Find("移動_sat2_hal2").onClick(onTap移動_sat2_hal2);
		
		SceneObject.Find("移動_sat2_kit").onClick(onTap移動_sat2_kit);
		
		SceneObject.Find("移動_kit_sat2").onClick(onTap移動_kit_sat2);
		
		SceneObject.Find("移動_sok2_sat2").onClick(onTap移動_sok2_sat2);
		
		SceneObject.Find("移動_sat2_sok2").onClick(onTap移動_sat2_sok2);
		
		// A second arrow object leads to the same sok2 move handler.
		SceneObject.Find("移動_sat2_sok2_2").onClick(onTap移動_sat2_sok2);
		
		SceneObject.Find("移動_sok2_cry2").onClick(onTap移動_sok2_cry2);
		
		SceneObject.Find("移動_cry2_sok2").onClick(onTap移動_cry2_sok2);
		
		SceneObject.Find("cry2_模様1_透明").onClick(onTapcry2_模様1_透明);
		
		SceneObject.Find("cry2_模様2_透明").onClick(onTapcry2_模様2_透明);
		
		SceneObject.Find("cry1_模様3_透明").onClick(onTapcry1_模様3_透明);
		
		SceneObject.Find("cry1_模様4_透明").onClick(onTapcry1_模様4_透明);
		
		SceneObject.Find("kit_共通_ぶた").onClick(onTapkit_共通_ぶた);
		
		SceneObject.Find("sok2_obj_oil").onClick(onTapsok2_obj_oil);
		
		SceneObject.Find("sok2_lanp1").onClick(onTapsok2_lanp1);
		
		SceneObject.Find("アイテム_oillamp").onClick(onTapアイテム_oillamp);
		
		// The pig tap, the tiles and the dials use onClickCoroutine because their handlers wait
		// between effects.
		SceneObject.Find("kit_pig_透明").onClickCoroutine(onTapkit_pig_透明);
		
		SceneObject.Find("kit_共通_ぶた2").onClick(onTapkit_共通_ぶた2);
		
		SceneObject.Find("kit_pig_透明2").onClick(onTapkit_pig_透明2);
		
		SceneObject.Find("sat_puzzle_透明").onClick(onTapsat_puzzle_透明);
		
		SceneObject.Find("kit_puzzle_plate").onClick(onTapkit_puzzle_plate);
		
		SceneObject.Find("アイテム_plate").onClick(onTapアイテム_plate);
		
		SceneObject.Find("sok2_ドア_透明").onClick(onTapsok2_ドア_透明);
		
		SceneObject.Find("sok2_door_透明").onClick(onTapsok2_door_透明);
		
		SceneObject.Find("puzBtn1").onClickCoroutine(onTappuzBtn1);
		
		SceneObject.Find("puzBtn2").onClickCoroutine(onTappuzBtn2);
		
		SceneObject.Find("puzBtn3").onClickCoroutine(onTappuzBtn3);
		
		SceneObject.Find("puzBtn4").onClickCoroutine(onTappuzBtn4);

		SceneObject.Find("puzBtn5").onClickCoroutine(onTappuzBtn5);

		SceneObject.Find("puzBtn6").onClickCoroutine(onTappuzBtn6);

		SceneObject.Find("puzBtn7").onClickCoroutine(onTappuzBtn7);

		SceneObject.Find("puzBtn8").onClickCoroutine(onTappuzBtn8);

		SceneObject.Find("puzBtn9").onClickCoroutine(onTappuzBtn9);

		SceneObject.Find("btn透明1").onClickCoroutine(onTapbtn透明1);

		SceneObject.Find("btn透明2").onClickCoroutine(onTapbtn透明2);

		SceneObject.Find("btn透明3").onClickCoroutine(onTapbtn透明3);


		StartCoroutine(基礎.クリア状態通知("8"));

		//フッターとヘッダーを表示しておく。
		基礎.フッターヘッダー表示();

		基礎.セリフセット("st8開始");

		// Assigned after the first show, so the arrows for sok2 are set by hand above and this
		// callback handles later view changes.
		基礎.Views.onShow = 背景変更セットアップ;
		
		//閉じるボタンを整える
		とじるボタン処理 = SceneObject.Find("閉じるボタン").getOnClick();
		// Replaced only after getOnClick above has captured the original handler; swapping these
		// two lines would lose the original close behaviour.
		SceneObject.Find("閉じるボタン").onClick(onTap閉じるかいぞう);
		
	}

	/// <summary>
	/// Runs the captured close before reading UpViews.views数, so the count is taken after the
	/// close; if an up-view is still open the count is nonzero and 背景変更セットアップ returns early,
	/// leaving the arrows as they are.
	/// </summary>
	public void onTap閉じるかいぞう(SceneObject me)
	{
		とじるボタン処理();
		Upviews数 = 基礎.UpViews.views数;
		背景変更セットアップ(最後に開いたview);
	}

	

	/// <summary>
	/// These tap handlers each set a dialogue key and open a close-up over the current background.
	/// </summary>
	public void onTapsok2_共通_木箱_透明(SceneObject me)
	{
		基礎.セリフセット("st8倉庫2の箱をタップ");
		
		基礎.UpViews.show("sok2_chest", false);
	}
	/// <summary>
	/// The four coffin symbol taps share one dialogue key and differ only in the close-up they
	/// open.
	/// </summary>
	public void onTapcry2_模様1_透明(SceneObject me)
	{
		基礎.セリフセット("st8霊廟の棺1をタップ");
		
		基礎.UpViews.show("cry2_symbol1", false);
	}
	
	public void onTapcry2_模様2_透明(SceneObject me)
	{
		基礎.セリフセット("st8霊廟の棺1をタップ");
		
		基礎.UpViews.show("cry2_symbol2", false);
	}
	
	public void onTapcry1_模様3_透明(SceneObject me)
	{
		基礎.セリフセット("st8霊廟の棺1をタップ");
		
		基礎.UpViews.show("cry1_symbol3", false);
	}
	
	public void onTapcry1_模様4_透明(SceneObject me)
	{
		基礎.セリフセット("st8霊廟の棺1をタップ");
		
		基礎.UpViews.show("cry1_symbol4", false);
	}
	//ゲームクリア（日付クリアのクリアチェックで使えるタグ　：　クリアステージ８
	public IEnumerator onTapst8_抜け穴_透明(SceneObject me)
	{
		// Plays the line, waits two seconds, then stores stage 8 under クリアステージ in GameStat and
		// shows the joint screen.
		基礎.セリフセット("st8＿アップした抜け穴を更にタップ");
		
		yield return new WaitForSeconds(2f);
		
		GameEnv.se再生("clear");
		
		GameStat.set値("クリアステージ", "8");
		
		基礎.ジョイント表示();

	}
	
	//ST8_2入力成功時の処理
	IEnumerator ST8_2入力成功()
	{
		// Started after every dial tap and does nothing unless the three texts read 7, 6, 2; the
		// check runs at once with no wait before it, so only the tap that completes the code
		// passes it.
		if(ST8_2入力テキスト1.text == "7"
		&& ST8_2入力テキスト2.text == "6"
		&& ST8_2入力テキスト3.text == "2")
		{

			// Deactivating the dials first stops further taps from changing the code during the
			// waits below.
			SceneObject.Find("btn透明1").setアクティブ(false);
			SceneObject.Find("btn透明2").setアクティブ(false);
			SceneObject.Find("btn透明3").setアクティブ(false);
			
			ST8_2入力テキスト1.text = "7";
			ST8_2入力テキスト2.text = "6";
			ST8_2入力テキスト3.text = "2";
			
			GameEnv.se再生("unlock");
			
			yield return new WaitForSeconds(1f);
			
			// Closes the up-view through the base handler with a null sender, bypassing the
			// onTap閉じるかいぞう wrapper.
			基礎.onTap閉じるボタン(null);
			
			yield return new WaitForSeconds(1.5f);

			基礎.セリフセット("st8＿ロックの数字正解『762』");
			
			yield return new WaitForSeconds(1.5f);
			
			GameEnv.se再生("clear");
			
			// Same clear marker as the hole tap above, so either path stores stage 8 as cleared.
			GameStat.set値("クリアステージ", "8");
			
			基礎.ジョイント表示();

		}
	}
	
	//sok2用入力　模様1
	public IEnumerator onTapbtn透明1(SceneObject me)
	{
		// Flashes Dsp半透明1 for 0.1 s as press feedback before advancing the dial.
		GameEnv.se再生("push");
		
		基礎.セリフ閉じる();
		
		yield return new WaitForSeconds(0.1f);
		
		SceneObject.Find("Dsp半透明1").set表示可(true);
		
		yield return new WaitForSeconds(0.1f);
		
		SceneObject.Find("Dsp半透明1").set表示可(false);
		
		// Positions wrap from 9 to 0, otherwise step by one: from the starting 0 the first tap
		// shows 数字パネルの中[1], and ten taps bring the dial back to 0.
		if(選択中のST8_2入力1 == 9)
		{
			
			選択中のST8_2入力1 = 0;
			
			ST8_2入力テキスト1.text = 数字パネルの中[選択中のST8_2入力1];
		}else
		{
			選択中のST8_2入力1 = 選択中のST8_2入力1 +1;
			
			ST8_2入力テキスト1.text = 数字パネルの中[選択中のST8_2入力1];
		}
		
		// Checked after every tap, including a wrap.
		StartCoroutine(ST8_2入力成功());
	}
	
	/// <summary>
	/// Same as dial 1 for the second dial, with its own flash object, position field and text.
	/// </summary>
	public IEnumerator onTapbtn透明2(SceneObject me)
	{
		GameEnv.se再生("push");
		
		基礎.セリフ閉じる();
		
		yield return new WaitForSeconds(0.1f);
		
		SceneObject.Find("Dsp半透明2").set表示可(true);
		
		yield return new WaitForSeconds(0.1f);
		
		SceneObject.Find("Dsp半透明2").set表示可(false);
		
		if(選択中のST8_2入力2 == 9)
		{
			選択中のST8_2入力2 = 0;
			
			ST8_2入力テキスト2.text = 数字パネルの中[選択中のST8_2入力2];
		}else
		{
			選択中のST8_2入力2 = 選択中のST8_2入力2 +1;
			
			ST8_2入力テキスト2.text = 数字パネルの中[選択中のST8_2入力2];
		}
		
		StartCoroutine(ST8_2入力成功());
	}
	
	/// <summary>
	/// Same as dial 1 for the third dial.
	/// </summary>
	public IEnumerator onTapbtn透明3(SceneObject me)
	{
		GameEnv.se再生("push");
		
		基礎.セリフ閉じる();
		
		yield return new WaitForSeconds(0.1f);
		
		SceneObject.Find("Dsp半透明3").set表示可(true);
		
		yield return new WaitForSeconds(0.1f);
		
		SceneObject.Find("Dsp半透明3").set表示可(false);
		
		if(選択中のST8_2入力3 == 9)
		{
			選択中のST8_2入力3 = 0;
			
			ST8_2入力テキスト3.text = 数字パネルの中[選択中のST8_2入力3];
		}else
		{
			選択中のST8_2入力3 = 選択中のST8_2入力3 +1;
			
			ST8_2入力テキスト3.text = 数字パネルの中[選択中のST8_2入力3];
		}
		
		StartCoroutine(ST8_2入力成功());
	}
	
	//Sok2　ドア透明の処理
	public void onTapsok2_door_透明(SceneObject me)
	{
		// Clears any open dialogue line and opens the lock close-up with showTop.
		基礎.セリフ閉じる();
		基礎.UpViews.showTop("sok2_door_lock");
	}	
	
	public void onTapsok2_ドア_透明(SceneObject me)
	{
		// Shows the door close-up along with the locked-door line.
		基礎.セリフセット("st8霊廟への扉ロック解除前に霊廟への通路をタップ");
		
		基礎.UpViews.showTop("sok2_door");
	}
	
	//sok2 ドア透明処理　ここまで
	
	//kit_puzzle_plate　透明の処理
	public void onTapkit_puzzle_plate(SceneObject me)
	{
		// Adds the plate to the item box and deactivates the pillar object so it can be taken only
		// once; onTapsat_puzzle_透明 then finds it inactive with sat2_obj_puzzle hidden and picks
		// the after-pickup line.
		GameEnv.se再生("get");
		
		基礎.itembox.setitem("アップ_plate", "Images/Stage/st8/itm_plate");
		
		SceneObject.Find("kit_puzzle_plate").setアクティブ(false);
		
		基礎.セリフセット("st8＿柱にはめ込まれた板をタップ");
		
		基礎.UpViews.show("アップ_plate", false);
	}	
	
	public void onTapアイテム_plate(SceneObject me)
	{
		基礎.セリフセット("st8アイテム欄の板をアップ");
	}
	//kit_puzzle_plate　透明処理ここまで
	
	IEnumerator st8入力成功()
	{
		// Tile puzzle check, started after every tile tap; it succeeds only when tile n shows n
		// for all nine.
		if(選択中のST8入力1 == 1
		&& 選択中のST8入力2 == 2
		&& 選択中のST8入力3 == 3
		&& 選択中のST8入力4 == 4
		&& 選択中のST8入力5 == 5
		&& 選択中のST8入力6 == 6
		&& 選択中のST8入力7 == 7
		&& 選択中のST8入力8 == 8
		&& 選択中のST8入力9 == 9)
		{
			GameEnv.se再生("progress");
			
			yield return new WaitForSeconds(1.5f);
			
			// On success the tiles are disabled, the plate reward is activated and sat2_obj_puzzle
			// is hidden; onTapsat_puzzle_透明 reads these two object states later.
			SceneObject.Find("waku").set表示可(false);
			
			SceneObject.Find("puzBtn1").setアクティブ(false);
			
			SceneObject.Find("puzBtn2").setアクティブ(false);
			
			SceneObject.Find("puzBtn3").setアクティブ(false);
			
			SceneObject.Find("puzBtn4").setアクティブ(false);

			SceneObject.Find("puzBtn5").setアクティブ(false);

			SceneObject.Find("puzBtn6").setアクティブ(false);

			SceneObject.Find("puzBtn7").setアクティブ(false);

			SceneObject.Find("puzBtn8").setアクティブ(false);

			SceneObject.Find("puzBtn9").setアクティブ(false);
			
			SceneObject.Find("kit_puzzle_plate").setアクティブ(true);
			
			SceneObject.Find("sat2_obj_puzzle").set表示可(false);

			yield return new WaitForSeconds(1.5f);
			
			基礎.セリフセット("st8＿パズルの模様正解");
		}
	}
	
	public IEnumerator onTappuzBtn1(SceneObject me)
	{
		基礎.セリフ閉じる();
		
		yield return new WaitForSeconds(0.1f);
		
		GameEnv.se再生("push");
		
		// Tiles cycle 1 to 9: a 9 is reset to 0 and the increment below makes it 1, so a tile
		// never shows 0; the image name is built from the new value, such as up_puzzle_1.
		if(選択中のST8入力1 == 9)
		{
			選択中のST8入力1 = 0;
		}
		
		選択中のST8入力1 = 選択中のST8入力1 +1;
		
		SceneObject.Find("puzBtn1").set画像("Images/Stage/st8/up_puzzle_" +  選択中のST8入力1);
		
		StartCoroutine(st8入力成功());
		
	}
	
	/// <summary>
	/// Tiles 2 to 9 repeat tile 1's steps with their own field and button name.
	/// </summary>
	public IEnumerator onTappuzBtn2(SceneObject me)
	{
		基礎.セリフ閉じる();
		
		yield return new WaitForSeconds(0.1f);
		
		GameEnv.se再生("push");
		
		if(選択中のST8入力2 == 9)
		{
			選択中のST8入力2 = 0;
		}
		
		選択中のST8入力2 = 選択中のST8入力2 +1;
		
		SceneObject.Find("puzBtn2").set画像("Images/Stage/st8/up_puzzle_" +  選択中のST8入力2);
		
		StartCoroutine(st8入力成功());
		
	}
	
	public IEnumerator onTappuzBtn3(SceneObject me)
	{
		基礎.セリフ閉じる();
		
		yield return new WaitForSeconds(0.1f);
		
		GameEnv.se再生("push");

		if(選択中のST8入力3 == 9)
		{
			選択中のST8入力3 = 0;
		}

		選択中のST8入力3 = 選択中のST8入力3 +1;

		SceneObject.Find("puzBtn3").set画像("Images/Stage/st8/up_puzzle_" +  選択中のST8入力3);

		StartCoroutine(st8入力成功());

	}
	public IEnumerator onTappuzBtn4(SceneObject me)
	{
		基礎.セリフ閉じる();

		yield return new WaitForSeconds(0.1f);

		GameEnv.se再生("push");

		if(選択中のST8入力4 == 9)
		{
			選択中のST8入力4 = 0;
		}

		選択中のST8入力4 = 選択中のST8入力4 +1;

		SceneObject.Find("puzBtn4").set画像("Images/Stage/st8/up_puzzle_" +  選択中のST8入力4);

		StartCoroutine(st8入力成功());

	}

	public IEnumerator onTappuzBtn5(SceneObject me)
	{
		基礎.セリフ閉じる();

		yield return new WaitForSeconds(0.1f);

		GameEnv.se再生("push");

		if(選択中のST8入力5 == 9)
		{
			選択中のST8入力5 = 0;
		}

		選択中のST8入力5 = 選択中のST8入力5 +1;

		SceneObject.Find("puzBtn5").set画像("Images/Stage/st8/up_puzzle_" +  選択中のST8入力5);

		StartCoroutine(st8入力成功());

	}

	public IEnumerator onTappuzBtn6(SceneObject me)
	{
		基礎.セリフ閉じる();

		yield return new WaitForSeconds(0.1f);

		GameEnv.se再生("push");

		if(選択中のST8入力6 == 9)
		{
			選択中のST8入力6 = 0;
		}

		選択中のST8入力6 = 選択中のST8入力6 +1;

		SceneObject.Find("puzBtn6").set画像("Images/Stage/st8/up_puzzle_" +  選択中のST8入力6);

		StartCoroutine(st8入力成功());

	}

	public IEnumerator onTappuzBtn7(SceneObject me)
	{
		基礎.セリフ閉じる();

		yield return new WaitForSeconds(0.1f);

		GameEnv.se再生("push");

		if(選択中のST8入力7 == 9)
		{
			選択中のST8入力7 = 0;
		}

		選択中のST8入力7 = 選択中のST8入力7 +1;

		SceneObject.Find("puzBtn7").set画像("Images/Stage/st8/up_puzzle_" +  選択中のST8入力7);

		StartCoroutine(st8入力成功());

	}

	public IEnumerator onTappuzBtn8(SceneObject me)
	{
		基礎.セリフ閉じる();

		yield return new WaitForSeconds(0.1f);

		GameEnv.se再生("push");

		if(選択中のST8入力8 == 9)
		{
			選択中のST8入力8 = 0;
		}

		選択中のST8入力8 = 選択中のST8入力8 +1;

		SceneObject.Find("puzBtn8").set画像("Images/Stage/st8/up_puzzle_" +  選択中のST8入力8);

		StartCoroutine(st8入力成功());

	}

	public IEnumerator onTappuzBtn9(SceneObject me)
	{
		基礎.セリフ閉じる();

		yield return new WaitForSeconds(0.1f);

		GameEnv.se再生("push");

		if(選択中のST8入力9 == 9)
		{
			選択中のST8入力9 = 0;
		}

		選択中のST8入力9 = 選択中のST8入力9 +1;

		SceneObject.Find("puzBtn9").set画像("Images/Stage/st8/up_puzzle_" +  選択中のST8入力9);

		StartCoroutine(st8入力成功());

	}
	//Kit　パズル透明処理　詰め所２
	public void onTapsat_puzzle_透明 (SceneObject me)
	{
		// Picks a line by puzzle state: an active plate means solved but not yet taken; a hidden
		// puzzle object with the plate gone means it was taken; otherwise the puzzle is unsolved.
		// Each branch opens the same kit_puzzle close-up.
		if(SceneObject.Find("kit_puzzle_plate").getアクティブ())
		{
			基礎.セリフセット("st8パズルに正解しただけの詰め所2の柱をタップ");
			
			基礎.UpViews.show("kit_puzzle",false);
		}else if(!SceneObject.Find("sat2_obj_puzzle").get表示可())
		{
			基礎.セリフセット("st8木の板を入手後に詰所2の柱をタップ");
			
			基礎.UpViews.show("kit_puzzle",false);
		}else
		{
			基礎.セリフセット("st8詰所2の柱のパズルをタップ");
			
			基礎.UpViews.show("kit_puzzle",false);
		}
	}
	//Kit　ぶた焼き透明処理　ここから
	public void onTapkit_pig_透明2 (SceneObject me)
	{
		// While either pig sprite is visible, the tap hides all four pig images; once both are
		// hidden, the tap opens the hint close-up instead.
		if(!SceneObject.Find("kit_pig1").get表示可()
		&& !SceneObject.Find("kit_pig2").get表示可())
		{
			基礎.セリフ閉じる();
			
			基礎.UpViews.showTop("kit_pig_hint");
		}else
		{
			基礎.セリフセット("st8＿火が付いた状態で豚をタップ");
			
			SceneObject.Find("kit_pig1").set表示可(false);
			
			SceneObject.Find("kit_pig2").set表示可(false);
			
			SceneObject.Find("obj_kit_pig1").set表示可(false);
			
			SceneObject.Find("obj_kit_pig2").set表示可(false);
		}
		
	}
	
	public void onTapkit_共通_ぶた2(SceneObject me)
	{
		// When both pig sprites are visible it sets the just-lit line, otherwise it only closes
		// the dialogue; kit_pig_st8 opens either way.
		if(SceneObject.Find("kit_pig1").get表示可()
		&& SceneObject.Find("kit_pig2").get表示可())
		{
			基礎.セリフセット("st8火を付けただけの豚をタップ");
			
		}else
		{
			基礎.セリフ閉じる();
		}
		基礎.UpViews.showTop("kit_pig_st8");
	}
	
	public IEnumerator onTapkit_pig_透明 (SceneObject me)
	{
		// Works only with the oil lamp selected; the item is removed before the animation so it
		// cannot be used twice.
		if(基礎.itembox.選択中アイテム名 == "アップ_oillamp")
		{
			基礎.セリフ閉じる();
			
			基礎.itembox.deleteitem("アップ_oillamp");
			
			yield return new WaitForSeconds(0.5f);
			
			SceneObject.Find("kit_pig_oill").set表示可(true);
			
			yield return new WaitForSeconds(0.8f);
			
			SceneObject.Find("kit_pig_oill").set表示可(false);
			
			yield return new WaitForSeconds(0.8f);
			
			SceneObject.Find("kit_pig2").set表示可(true);
			
			SceneObject.Find("obj_kit_pig2").set表示可(true);
			
			yield return new WaitForSeconds(0.8f);
			
			GameEnv.se再生("progress");
			
			基礎.セリフセット("st8＿薪にオイルをかける");
			
			// Swaps both tap targets to their second versions, so later taps go to onTapkit_共通_ぶた2
			// and onTapkit_pig_透明2.
			SceneObject.Find("kit_共通_ぶた").setアクティブ(false);
			SceneObject.Find("kit_共通_ぶた2").setアクティブ(true);

			SceneObject.Find("kit_pig_透明").setアクティブ(false);
			SceneObject.Find("kit_pig_透明2").setアクティブ(true);
		}else
		{
			基礎.セリフセット("st8＿オイルランプを選択せずに豚をタップ");
		}
	}
	
	public void onTapkit_共通_ぶた(SceneObject me)
	{
		基礎.セリフセット("st8豚の丸焼きをタップ");
		
		基礎.UpViews.show("kit_pig_st8" ,false);
	}
	//アイテム取得　オイルランプ
	public void onTapsok2_obj_oil(SceneObject me)
	{
		基礎.セリフセット("st8倉庫2の壁のオイルランプをタップ");
		
		基礎.UpViews.show("sok2_lanp",false);
	}
	
	public void onTapsok2_lanp1(SceneObject me)
	{
		GameEnv.se再生("get");
		
		基礎.itembox.setitem("アップ_oillamp", "Images/Stage/st8/itm_oillamp");
		
		// Deactivates both the close-up lamp and the wall object so the lamp can be taken only
		// once.
		SceneObject.Find("sok2_lanp1").setアクティブ(false);
		
		SceneObject.Find("sok2_obj_oil").setアクティブ(false);
		
		
		基礎.セリフセット("st8＿アップした壁のオイルランプをタップ");
		
		基礎.UpViews.show("アップ_oillamp", false);
	}
	
	
	public void onTapアイテム_oillamp(SceneObject me)
	{
		基礎.セリフセット("st8アイテム欄のオイルランプをアップ");
	}
	
	
	//移動関連                                                                                                                         
	
	//背景変更時の処理 
	public void 背景変更セットアップ(string view名)
	{
		// Runs on each view change and after a close. With no up-view open, the first view of a
		// two-view group (lib1, lab1, cry1) gets only the right arrow, the second (lib2, lab2,
		// cry2) only the left, and single views get none. Any other name, or a nonzero Upviews数,
		// returns before 最後に開いたview is updated.
		if(view名 == "lib1" && Upviews数 == 0)
		{
			SceneObject.Find("右ボタン").setアクティブ(true);
			
			SceneObject.Find("左ボタン").setアクティブ(false);
			
		}else if(view名 == "lib2" && Upviews数 == 0)
		{
			SceneObject.Find("右ボタン").setアクティブ(false);
			
			SceneObject.Find("左ボタン").setアクティブ(true);
			
		}else if(view名 == "lab1" && Upviews数 == 0)
		{
			SceneObject.Find("右ボタン").setアクティブ(true);
			
			SceneObject.Find("左ボタン").setアクティブ(false);
			
		}else if(view名 == "lab2" && Upviews数 == 0)
		{
			SceneObject.Find("右ボタン").setアクティブ(false);
			
			SceneObject.Find("左ボタン").setアクティブ(true);
			
		}else if(view名 == "tow" && Upviews数 == 0)
		{
			SceneObject.Find("右ボタン").setアクティブ(false);
			
			SceneObject.Find("左ボタン").setアクティブ(false);
			
		}else if(view名 == "hal2" && Upviews数 == 0)
		{
			SceneObject.Find("右ボタン").setアクティブ(false);
			
			SceneObject.Find("左ボタン").setアクティブ(false);
			
		}else if(view名 == "sat2" && Upviews数 == 0)
		{
			SceneObject.Find("右ボタン").setアクティブ(false);
			
			SceneObject.Find("左ボタン").setアクティブ(false);
			
		}else if(view名 == "kit" && Upviews数 == 0)
		{
			SceneObject.Find("右ボタン").setアクティブ(false);
			
			SceneObject.Find("左ボタン").setアクティブ(false);
			
		}else if(view名 == "sok2" && Upviews数 == 0)
		{
			SceneObject.Find("右ボタン").setアクティブ(false);
			
			SceneObject.Find("左ボタン").setアクティブ(false);
			
		}else if(view名 == "cry2" && Upviews数 == 0)
		{
			SceneObject.Find("右ボタン").setアクティブ(false);
			
			SceneObject.Find("左ボタン").setアクティブ(true);
			
		}else if(view名 == "cry1" && Upviews数 == 0)
		{
			SceneObject.Find("右ボタン").setアクティブ(true);
			
			SceneObject.Find("左ボタン").setアクティブ(false);
			
		}else
		{
			return;
		}
		最後に開いたview = view名;
	}
	
	public void onTap移動_lib1_lab1(SceneObject me)
	{
		// Each move installs the destination's group list before showing it, so the view order is
		// already the destination's group when show triggers onShow.
		基礎.Views.set順序(gameview順序2);
		
		基礎.Views.show("lab1", false);
	}
	
	public void onTap移動_lab1_lib1(SceneObject me)
	{
		基礎.Views.set順序(gameview順序1);
		
		基礎.Views.show("lib1", false);
	}
	
	public void onTap移動_lib1_tow(SceneObject me)
	{
		
		基礎.Views.set順序(gameview順序3);
		
		基礎.Views.show("tow", false);
	}
	
	public void onTap移動_tow_lib1(SceneObject me)
	{
		基礎.Views.set順序(gameview順序1);
		
		基礎.Views.show("lib1", false);
	}
	
	public void onTap移動_tow_hal2(SceneObject me)
	{
		
		基礎.Views.set順序(gameview順序4);
		
		基礎.Views.show("hal2", false);
	}
	
	public void onTap移動_hal2_tow(SceneObject me)
	{
		基礎.Views.set順序(gameview順序3);
		
		基礎.Views.show("tow", false);
	}
	
	public void onTap移動_sat2_hal2(SceneObject me)
	{
		// Only shows a line; the view does not change.
		基礎.セリフセット("st7詰所2の背景バックの矢印をタップ");
	}
	
	public void onTap移動_hal2_sat2(SceneObject me)
	{
		
		基礎.Views.set順序(gameview順序5);
		
		基礎.Views.show("sat2", false);
	}
	
	public void onTap移動_sat2_kit(SceneObject me)
	{
		
		基礎.Views.set順序(gameview順序6);
		
		基礎.Views.show("kit", false);
	}
	
	public void onTap移動_kit_sat2(SceneObject me)
	{
		基礎.Views.set順序(gameview順序5);
		
		基礎.Views.show("sat2", false);
	}
	
	
	public void onTap移動_sok2_sat2(SceneObject me)
	{
		基礎.Views.set順序(gameview順序5);
		
		基礎.Views.show("sat2", false);
	}
	
	public void onTap移動_sat2_sok2(SceneObject me)
	{
		基礎.Views.set順序(gameview順序7);
		
		基礎.Views.show("sok2", false);
	}
	
	
	public void onTap移動_cry2_sok2(SceneObject me)
	{
		基礎.Views.set順序(gameview順序7);
		
		基礎.Views.show("sok2", false);
	}
	
	public void onTap移動_sok2_cry2(SceneObject me)
	{
		基礎.Views.set順序(gameview順序8);
		
		基礎.Views.show("cry2", false);
	}
}
