/*
 * Runs one puzzle stage of a point-and-click game: it attaches a gamebase helper and, once that
 * helper calls back, wires each tappable scene object to a handler here. Most handlers set a
 * dialogue key and open a close-up view; some give or use up items in the itembox, such as the
 * tubes poured on the crystals and memo1 heated into memo2 on the stove. The book taps fill a
 * shared counter and order array, and the fourth tap starts st5入力成功, which either opens the exit
 * door or resets the input. The direction buttons follow the active background through 背景変更セットアップ,
 * which is set as Views.onShow and is also called again after the close button. Tapping the
 * unlocked door plays the clear sound, records the stage as cleared and shows the joint screen.
 */
using System.Collections;
using System.Collections.Generic;
using com.galreno;
using com.galreno.adv;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


public class LabLibraryStage : MonoBehaviour
{

	gamebase 基礎;
	/// <summary>
	/// Counts book taps since the last reset. Each tap raises it and uses the new value as its slot
	/// in st5配列, so slots start at 1. It goes back to 0 after a wrong answer and whenever the shelf
	/// close-up is opened.
	/// </summary>
	public int st5入力テキスト0 = 0;
	/// <summary>
	/// Holds the tapped book number for each slot. Slot 0 is never written, and only slots 1 to 4
	/// are read.
	/// </summary>
	int[] st5配列;
	void Awake()
	{
		st5配列 = new int[100];

		// The helper is added at runtime rather than expected on the object.
		基礎 = gameObject.AddComponent<gamebase>(); // gamebaseをアタッチ

		// setup waits for gamebase's own setup callback instead of running directly in Awake.
		基礎.set設定終了(() =>
		{
			setup();

		});
	}


	/// <summary>
	/// The library and the lab each form a two-view pair. The move handlers swap which pair Views
	/// steps through.
	/// </summary>
	List<string> gameview順序1 = new List<string>() { "lib1", "lib2" };
	List<string> gameview順序2 = new List<string>() { "lab1", "lab2" };
	UnityAction とじるボタン処理;

	public string 最後に開いたview;
	/// <summary>
	/// Holds the number of open close-up views. It is refreshed only when the close button is
	/// pressed, and 背景変更セットアップ changes the buttons only while it is 0.
	/// </summary>
	public int Upviews数;
	public void setup()
	{
		GameStat.set値("ステージ", "5");
		// The stage starts on lib1, the first view of its pair, so only the right button is shown,
		// the same as the lib1 branch of 背景変更セットアップ.
		基礎.Views.set順序(gameview順序1);
		基礎.Views.show("lib1", false);
		SceneObject.Find("右ボタン").setアクティブ(true);
		SceneObject.Find("左ボタン").setアクティブ(false);
		最後に開いたview = "lib1";

		SceneObject.Find("lib2_ツボ_透明").onClick(onTaplib2_ツボ_透明);
		SceneObject.Find("lab2_ツボ_透明").onClick(onTaplab2_ツボ_透明);
		SceneObject.Find("lab2_光_透明").onClick(onTaplab2_光_透明);
		SceneObject.Find("lab1_顕微鏡_透明").onClick(onTaplab1_顕微鏡_透明);
		SceneObject.Find("lab1_共通_scope1_透明").onClick(onTaplab1_共通_scope1_透明);
		SceneObject.Find("移動_lib1_lab1").onClick(onTap移動_lib1_lab1);
		SceneObject.Find("移動2_lib1_lab1").onClick(onTap移動_lib1_lab1);
		SceneObject.Find("移動_lab1_lib1").onClick(onTap移動_lab1_lib1);
		SceneObject.Find("lib2_テーブル_透明").onClick(onTaplib2_テーブル_透明);
		SceneObject.Find("アイテム_memo1").onClick(onTapアイテム_memo1);
		SceneObject.Find("アイテム_memo2").onClick(onTapアイテム_memo2);
		SceneObject.Find("lib1_table_memo").onClick(onTaplib1_table_memo);
		SceneObject.Find("lab2_ストーブ_透明").onClick(onTaplab2_ストーブ_透明);
		// The stove, book and second door handlers are coroutines because they wait between their
		// visual steps.
		SceneObject.Find("lab2_stove_透明").onClickCoroutine(onTaplab2_stove_透明);
		SceneObject.Find("アイテム_tube_blue").onClick(onTapアイテム_tube_blue);
		SceneObject.Find("アイテム_tube_green").onClick(onTapアイテム_tube_green);
		SceneObject.Find("アイテム_tube_red").onClick(onTapアイテム_tube_red);
		SceneObject.Find("アイテム_tube_violet").onClick(onTapアイテム_tube_violet);
		SceneObject.Find("lab2_棚_透明").onClick(onTaplab2_棚_透明);
		SceneObject.Find("lab2_tuble1").onClick(onTaplab2_tuble1);
		SceneObject.Find("lab1_テーブル_透明").onClick(onTaplab1_テーブル_透明);

		SceneObject.Find("crystal_blue_透明").onClick(onTapcrystal_blue_透明);
		SceneObject.Find("crystal_red_透明").onClick(onTapcrystal_red_透明);
		SceneObject.Find("crystal_green_透明").onClick(onTapcrystal_green_透明);
		SceneObject.Find("crystal_violet_透明").onClick(onTapcrystal_violet_透明);
		SceneObject.Find("blue_透明").onClick(onTapblue_透明);
		SceneObject.Find("green_透明").onClick(onTapgreen_透明);
		SceneObject.Find("red_透明").onClick(onTapred_透明);
		SceneObject.Find("violet_透明").onClick(onTapviolet_透明);


		SceneObject.Find("lib1_本棚_透明").onClick(onTaplib1_本棚_透明);
		SceneObject.Find("lib1_shelf_透明").onClick(onTaplib1_shelf_透明);
		SceneObject.Find("book_tap1_透明").onClickCoroutine(onTapbook_tap1_透明);
		SceneObject.Find("book_tap2_透明").onClickCoroutine(onTapbook_tap2_透明);
		SceneObject.Find("book_tap3_透明").onClickCoroutine(onTapbook_tap3_透明);
		SceneObject.Find("book_tap4_透明").onClickCoroutine(onTapbook_tap4_透明);
		SceneObject.Find("lib1_塔の下_透明").onClick(onTaplib1_塔の下_透明);
		SceneObject.Find("lib1_exit_透明1").onClick(onTaplib1_exit_透明1);
		SceneObject.Find("lib1_exit_透明2").onClickCoroutine(onTaplib1_exit_透明2);







		StartCoroutine(基礎.クリア状態通知("5"));

		基礎.フッターヘッダー表示();
		基礎.セリフセット("st5開始");

		// Each view change calls back with a string, which 背景変更セットアップ compares with the four
		// background names.
		基礎.Views.onShow = 背景変更セットアップ;


		とじるボタン処理 = SceneObject.Find("閉じるボタン").getOnClick();//変数に既存の処理を取得
		SceneObject.Find("閉じるボタン").onClick(onTap閉じるかいぞう);//既存の処理を上書きし新規処理を設定（新規処理の中で元の処理を呼ぶ）

	}

	//上位画面を閉じるボタンを押した時、どの画面が開いていたかで方向ボタンの制御をするための関数
	public void onTap閉じるかいぞう(SceneObject me)
	{
		// The original close behaviour runs first, so the count read next is taken after the
		// close.
		とじるボタン処理();
		//背景処理が呼ばれない可能性が高いので、何か開いていたかをカウントしてから
		//カウントが0であった場合は、変更前のview名を使ってセットアップ
		Upviews数 = 基礎.UpViews.views数;

		// The last recorded background name is replayed here. While any close-up is still open,
		// the count is above 0 and the call changes nothing.
		背景変更セットアップ(最後に開いたview);
	}

	public void onTaplib2_ツボ_透明(SceneObject me)
	{
		基礎.セリフセット("st54つ並んだツボをタップ");
		基礎.UpViews.show("lib2_vase");

	}
	public void onTaplab2_ツボ_透明(SceneObject me)
	{
		基礎.セリフセット("st54つ並んだツボをタップ");
		基礎.UpViews.show("lab2_vase");

	}
	public void onTaplab2_光_透明(SceneObject me)
	{
		基礎.セリフセット("st5研究室2の光が当たっている柱をタップ");
		基礎.UpViews.show("lib1_light");
	}
	public void onTaplab1_顕微鏡_透明(SceneObject me)
	{
		基礎.セリフセット("st5研究室1の望遠鏡をタップ");
		基礎.UpViews.show("lab1_共通_scope");
	}
	public void onTaplab1_共通_scope1_透明(SceneObject me)
	{
		基礎.セリフセット("st5＿アップした望遠鏡の覗き口をタップ");
	}

	/// <summary>
	/// st5入力成功 moves the door tap from lib1_exit_透明1 to this object when the order is correct.
	/// </summary>
	public IEnumerator onTaplib1_exit_透明2(SceneObject me)
	{
		基礎.セリフセット("st5ロックの解除された塔の下への扉をタップ");
		// The door line stays on screen for 1.5 s before the clear sound plays and the stage is
		// recorded.
		yield return new WaitForSeconds(1.5f);
		GameEnv.se再生("clear");
		GameStat.set値("クリアステージ", "5");

		基礎.ジョイント表示();
	}


	public void onTaplib1_塔の下_透明(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.show("lib1_exit");

	}
	public void onTaplib1_exit_透明1(SceneObject me)
	{
		基礎.セリフセット("st5＿アップした塔の下への扉をタップ");

	}

	/// <summary>
	/// Checks the four slots against the order 3, 2, 1, 4. For example, tapping books 3, 2, 1, 4
	/// fills slots 1 to 4 with those numbers and passes, while 3, 2, 4, 1 fails at slot 3.
	/// </summary>
	IEnumerator st5入力成功()
	{
		//正解パターン
		if (st5配列[1] == 3 && st5配列[2] == 2 && st5配列[3] == 1 && st5配列[4] == 4)
		{
			yield return new WaitForSeconds(0.1f);
			// The book taps are turned off for the success sequence, so no further input reaches
			// the counter.
			SceneObject.Find("book_tap1_透明").setアクティブ(false);
			SceneObject.Find("book_tap2_透明").setアクティブ(false);
			SceneObject.Find("book_tap3_透明").setアクティブ(false);
			SceneObject.Find("book_tap4_透明").setアクティブ(false);

			yield return new WaitForSeconds(1.5f);
			// Closes the shelf close-up and opens the exit close-up. It then steps through the
			// lib1_exit1, 2 and 3 frames, hiding each one before showing the next.
			基礎.onTap閉じるボタン(null);

			yield return new WaitForSeconds(1.5f);
			基礎.UpViews.show("lib1_exit");


			yield return new WaitForSeconds(1f);
			SceneObject.Find("lib1_exit1").set表示可(false, false);
			SceneObject.Find("lib1_exit2").set表示可(true, false);

			yield return new WaitForSeconds(1f);
			SceneObject.Find("lib1_exit2").set表示可(false, false);
			SceneObject.Find("lib1_exit3").set表示可(true, false);
			yield return new WaitForSeconds(1f);
			SceneObject.Find("lib1_exit3").set表示可(false, false);

			yield return new WaitForSeconds(1f);
			GameEnv.se再生("progress");
			基礎.セリフセット("st5＿本のタップ順正解『3214』");
			// Swaps the door tap targets: 透明1 only shows a line, while 透明2 finishes the stage.
			SceneObject.Find("lib1_exit_透明1").setアクティブ(false);
			SceneObject.Find("lib1_exit_透明2").setアクティブ(true);
		}

		//間違えたパターン
		else
		{
			GameEnv.se再生("false");




			// The counter is cleared before the books are turned back on, so the next tap gets
			// slot 1. The old slot values stay in the array until they are overwritten.
			st5入力テキスト0 = 0;
			SceneObject.Find("book_tap1_透明").setアクティブ(false);
			SceneObject.Find("book_tap2_透明").setアクティブ(false);
			SceneObject.Find("book_tap3_透明").setアクティブ(false);
			SceneObject.Find("book_tap4_透明").setアクティブ(false);



			// The reset background shows for 0.3 s while the book taps are off.
			SceneObject.Find("st5_リセット_背景").set表示可(true, false);

			yield return new WaitForSeconds(0.3f);

			SceneObject.Find("book_tap1_透明").setアクティブ(true);
			SceneObject.Find("book_tap2_透明").setアクティブ(true);
			SceneObject.Find("book_tap3_透明").setアクティブ(true);
			SceneObject.Find("book_tap4_透明").setアクティブ(true);

			SceneObject.Find("st5_リセット_背景").set表示可(false, false);
			基礎.セリフ閉じる();
		}



	}



	/// <summary>
	/// The four book handlers differ only in the number they store and the image they flash. Each
	/// waits 0.2 s, then shows its book image for 0.2 s.
	/// </summary>
	public IEnumerator onTapbook_tap1_透明(SceneObject me)
	{
		GameEnv.se再生("goto");
		
		基礎.セリフ閉じる();
		// The counter is raised and the slot kept before the first yield. Quick repeated taps
		// therefore each get their own slot, even while an earlier flash coroutine is still waiting.
		st5入力テキスト0 += 1;
		int 入力位置 = st5入力テキスト0;

		//順番を記録


		yield return new WaitForSeconds(0.2f);
		SceneObject.Find("book_tap1").set表示可(true, false);

		yield return new WaitForSeconds(0.2f);
		SceneObject.Find("book_tap1").set表示可(false, false);

		//四冊目以正解判定
		if (入力位置 == 4)
		{
			
			// The fourth slot is written before the check starts. Earlier taps wait the same 0.4
			// s, so their slots are already filled when st5入力成功 reads them.
			st5配列[入力位置] = 1;
			StartCoroutine(st5入力成功());
		}

		//3冊以下
		else
		{
			st5配列[入力位置] = 1;
		}


	}

	public IEnumerator onTapbook_tap2_透明(SceneObject me)
	{
		GameEnv.se再生("goto");
		
		基礎.セリフ閉じる();
		st5入力テキスト0 += 1;
		int 入力位置 = st5入力テキスト0;

		//順番を記録


		yield return new WaitForSeconds(0.2f);
		SceneObject.Find("book_tap2").set表示可(true, false);

		yield return new WaitForSeconds(0.2f);
		SceneObject.Find("book_tap2").set表示可(false, false);

		//四冊目以正解判定
		if (入力位置 == 4)
		{
			
			st5配列[入力位置] = 2;
			StartCoroutine(st5入力成功());
		}

		//3冊以下
		else
		{
			st5配列[入力位置] = 2;
		}


	}
	public IEnumerator onTapbook_tap3_透明(SceneObject me)
	{
		GameEnv.se再生("goto");
		
		基礎.セリフ閉じる();
		st5入力テキスト0 += 1;
		int 入力位置 = st5入力テキスト0;

		//順番を記録

		yield return new WaitForSeconds(0.2f);
		SceneObject.Find("book_tap3").set表示可(true, false);

		yield return new WaitForSeconds(0.2f);
		SceneObject.Find("book_tap3").set表示可(false, false);

		//四冊目以正解判定
		if (入力位置 == 4)
		{
			
			st5配列[入力位置] = 3;
			StartCoroutine(st5入力成功());
		}

		//3冊以下
		else
		{
			st5配列[入力位置] = 3;
		}


	}
	public IEnumerator onTapbook_tap4_透明(SceneObject me)
	{
		GameEnv.se再生("goto");
		
		基礎.セリフ閉じる();
		st5入力テキスト0 += 1;
		int 入力位置 = st5入力テキスト0;

		//順番を記録

		yield return new WaitForSeconds(0.2f);
		SceneObject.Find("book_tap4").set表示可(true, false);

		yield return new WaitForSeconds(0.2f);
		SceneObject.Find("book_tap4").set表示可(false, false);

		//四冊目以正解判定
		if (入力位置 == 4)
		{

			st5配列[入力位置] = 4;
			StartCoroutine(st5入力成功());
		}

		//3冊以下
		else
		{
			st5配列[入力位置] = 4;
		}


	}

	//-----------その他-----------------------



	public void onTaplib1_shelf_透明(SceneObject me)
	{
		// Opening the shelf close-up restarts the order from slot 1.
		st5入力テキスト0 = 0;
		基礎.セリフセット("st5＿アップした本棚を更にタップ");
		基礎.UpViews.showTop("lib1_book");


	}
	public void onTaplib1_本棚_透明(SceneObject me)
	{
		
		基礎.セリフセット("st5書斎1の本棚をタップ");
		基礎.UpViews.showTop("lib1_shelf");
	}
	public void onTapblue_透明(SceneObject me)
	{
		// Pouring works only when the matching tube is the selected item. That tube is removed and
		// the crystal's changed image is shown; any other selection only shows a line.
		if (基礎.itembox.選択中アイテム名 == "アップ_tube_blue")
		{
			GameEnv.se再生("progress");
			基礎.itembox.deleteitem("アップ_tube_blue");
			SceneObject.Find("crystal_blue2").set表示可(true, false);
			基礎.セリフセット("st5＿＿＿＿青い鉱石に青い液体をかける");
		}
		else
		{
			基礎.セリフセット("st5＿＿何も持たずにアップした青い鉱石をタップ");
		}
	}
	public void onTapgreen_透明(SceneObject me)
	{
		if (基礎.itembox.選択中アイテム名 == "アップ_tube_green")
		{
			GameEnv.se再生("progress");
			基礎.itembox.deleteitem("アップ_tube_green");
			SceneObject.Find("crystal_green2").set表示可(true, false);
			基礎.セリフセット("st5＿＿＿＿緑の鉱石に緑の液体をかける");
		}
		else
		{
			基礎.セリフセット("st5＿＿何も持たずにアップした緑の鉱石をタップ");
		}
	}
	public void onTapred_透明(SceneObject me)
	{
		if (基礎.itembox.選択中アイテム名 == "アップ_tube_red")
		{
			GameEnv.se再生("progress");
			基礎.itembox.deleteitem("アップ_tube_red");
			SceneObject.Find("crystal_red2").set表示可(true, false);
			基礎.セリフセット("st5＿＿＿＿赤い鉱石に赤い液体をかける");
		}
		else
		{
			基礎.セリフセット("st5＿＿何も持たずにアップした赤い鉱石をタップ");
		}
	}
	public void onTapviolet_透明(SceneObject me)
	{
		if (基礎.itembox.選択中アイテム名 == "アップ_tube_violet")
		{
			GameEnv.se再生("progress");
			基礎.itembox.deleteitem("アップ_tube_violet");
			SceneObject.Find("crystal_violet2").set表示可(true, false);
			基礎.セリフセット("st5＿＿＿＿紫の鉱石に紫の液体をかける");
		}
		else
		{
			基礎.セリフセット("st5＿＿何も持たずにアップした紫の鉱石をタップ");
		}
	}
	public void onTapcrystal_blue_透明(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.showTop("lab1_crystal_blue");
	}
	public void onTapcrystal_green_透明(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.showTop("lab1_crystal_green");
	}
	public void onTapcrystal_red_透明(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.showTop("lab1_crystal_red");
	}
	public void onTapcrystal_violet_透明(SceneObject me)
	{
		基礎.セリフ閉じる();
		基礎.UpViews.showTop("lab1_crystal_violet");
	}
	public void onTaplab1_テーブル_透明(SceneObject me)
	{
		基礎.セリフセット("st5研究室1のテーブルをタップ");
		基礎.UpViews.showTop("lab1_table");
	}
	public void onTaplab2_棚_透明(SceneObject me)
	{
		// The line depends on whether the tube pickup is still active; onTaplab2_tuble1 turns it
		// off.
		if (SceneObject.Find("lab2_tuble1").getアクティブ())
		{
			基礎.セリフセット("st5研究室2の棚をタップ");
		}
		else
		{
			基礎.セリフセット("st5試験管を入手後研究室2の棚をタップ");
		}
		基礎.UpViews.showTop("lab2_tuble");
	}
	/// <summary>
	/// One tap gives all four tubes and turns the pickup off, so it cannot be taken twice.
	/// </summary>
	public void onTaplab2_tuble1(SceneObject me)
	{
		GameEnv.se再生("get");
		基礎.itembox.setitem("アップ_tube_blue", "Images/Stage/st5/itm_tube_blue");
		基礎.itembox.setitem("アップ_tube_green", "Images/Stage/st5/itm_tube_green");
		基礎.itembox.setitem("アップ_tube_red", "Images/Stage/st5/itm_tube_red");
		基礎.itembox.setitem("アップ_tube_violet", "Images/Stage/st5/itm_tube_violet");
		SceneObject.Find("lab2_tuble1").setアクティブ(false);
		SceneObject.Find("lab2_obj_tuble").set表示可(false, false);
		基礎.セリフセット("st5＿アップした試験管をタップ");


		基礎.UpViews.showTop("アップ_tube_4");
	}

	//ストーブの上にメモを持たずにタップ時にメモをあぶると反応させない

	public IEnumerator onTaplab2_stove_透明(SceneObject me)
	{

		基礎.セリフ閉じる();
		// Only a selected memo1 starts the heating. The stove tap is turned off, so this runs
		// once, and memo2 is added after about 2.3 s of animation.
		if (基礎.itembox.選択中アイテム名 == "アップ_memo1")
		{
			基礎.itembox.deleteitem("アップ_memo1");
			SceneObject.Find("lab2_stove_透明").setアクティブ(false);
			yield return new WaitForSeconds(0.3f);

			SceneObject.Find("lab2_stove_memo").set表示可(true, false);
			yield return new WaitForSeconds(1.5f);
			SceneObject.Find("lab2_stove_memo").set表示可(false, false);


			yield return new WaitForSeconds(0.5f);
			GameEnv.se再生("progress");
			基礎.itembox.setitem("アップ_memo2", "Images/Stage/st5/itm_memo_2");

			基礎.セリフセット("st5＿メモをストーブであぶる");




			基礎.UpViews.showTop("アップ_memo2");
		}
		else
		{
			基礎.セリフセット("st5＿メモを持たずにストーブの上をタップ");
		}
	}







	public void onTaplab2_ストーブ_透明(SceneObject me)
	{
		
		基礎.セリフセット("st5研究室2のストーブをタップ");
		基礎.UpViews.showTop("lab2_stove");
	}




	public void onTaplib2_テーブル_透明(SceneObject me)
	{
		// lib1_table_memo stays active until onTaplib1_table_memo takes it. The check only picks
		// the line; both branches open the same close-up.
		if (SceneObject.Find("lib1_table_memo").getアクティブ())
		{
			基礎.セリフ閉じる();
			基礎.UpViews.showTop("lib1_table");
		}
		else
		{
			基礎.セリフセット("st5メモを取得後書斎2の机をタップ");
			基礎.UpViews.showTop("lib1_table");
		}
	}




	public void onTapアイテム_memo1(SceneObject me)
	{

		基礎.セリフセット("st5アイテム欄のメモ1をアップ");

	}
	public void onTapアイテム_memo2(SceneObject me)
	{
		
		基礎.セリフセット("st5アイテム欄のメモ2をアップ");
	}
	public void onTapアイテム_tube_blue(SceneObject me)
	{
		
		基礎.セリフセット("st5アイテム欄の青い試験管をアップ");
	}
	public void onTapアイテム_tube_green(SceneObject me)
	{
		
		基礎.セリフセット("st5アイテム欄の緑の試験管をアップ");
	}
	public void onTapアイテム_tube_red(SceneObject me)
	{
		
		基礎.セリフセット("st5アイテム欄の赤い試験管をアップ");
	}
	public void onTapアイテム_tube_violet(SceneObject me)
	{
		
		基礎.セリフセット("st5アイテム欄の紫の試験管をアップ");
	}
	public void onTaplib1_table_memo(SceneObject me)
	{
		GameEnv.se再生("get");
		// Taking the memo also hides its object in the lib2 scene and turns its tap off, so it
		// cannot be taken again.
		基礎.itembox.setitem("アップ_memo1", "Images/Stage/st5/itm_memo_1");
		SceneObject.Find("lib1_table_memo").setアクティブ(false);
		SceneObject.Find("lib2_obj_memo1").set表示可(false, false);
		基礎.セリフセット("st5＿机の上のメモをタップ");
		基礎.UpViews.showTop("アップ_memo1");
	}


	/// <summary>
	/// Sets the direction buttons when no close-up is open. The first view of each pair (lib1,
	/// lab1) shows only the right button, and the second (lib2, lab2) shows only the left. Any
	/// other name, or an open close-up, returns early without updating 最後に開いたview.
	/// </summary>
	public void 背景変更セットアップ(string view名)
	{
		if (view名 == "lib1" && Upviews数==0)
		{
			SceneObject.Find("右ボタン").setアクティブ(true);
			SceneObject.Find("左ボタン").setアクティブ(false);
		}
		else if (view名 == "lib2" && Upviews数 == 0)
		{
			SceneObject.Find("右ボタン").setアクティブ(false);
			SceneObject.Find("左ボタン").setアクティブ(true);
		}

		else if (view名 == "lab1" && Upviews数 == 0)
		{
			SceneObject.Find("右ボタン").setアクティブ(true);
			SceneObject.Find("左ボタン").setアクティブ(false);
		}

		else if (view名 == "lab2" && Upviews数 == 0)
		{
			SceneObject.Find("右ボタン").setアクティブ(false);
			SceneObject.Find("左ボタン").setアクティブ(true);
		}
		else
		{
			return;
		}
		最後に開いたview = view名;
	}



	public void onTap移動_lib1_lab1(SceneObject me)
	{
		// The order is swapped before show, so Views steps within the lab pair. Both move buttons
		// in lib1 use this handler.
		基礎.Views.set順序(gameview順序2);
		基礎.Views.show("lab1");
	}
	public void onTap移動_lab1_lib1(SceneObject me)
	{
		基礎.Views.set順序(gameview順序1);
		基礎.Views.show("lib1");
	}
}
