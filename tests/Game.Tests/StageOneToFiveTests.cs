/*
 * Plays stages 1 to 5 through item pickups, item use on locks and code entries; Wait gives timed
 * animations and the clear sequence their seconds before AssertCleared checks the saved stage and
 * the joint waiting panel. TapQuickly enters the right codes one frame apart without settling, so
 * a count left over from the wrong entry would break them.
 */
using com.galreno.adv;
using com.galreno.adv.ui;
using UnityEngine;
using Xunit;

// Stages 1 to 5: each stage's solution, played with taps as its script checks it, ends in
// クリアステージ N and the joint screen; a wrong entry on each code lock is rejected and resets the
// entry, so the right code, tapped quickly, still works from a fresh count.
public class StageOneToFiveTests
{
	/// <summary>
	/// The first cell holds the newest pick, so this names the item just taken.
	/// </summary>
	static string FirstItem ()
	{
		return ItemBox.Find ("アイテムボックス").boxCells[0].アイテム名;
	}

	internal static void AssertCleared (string stage)
	{
		Assert.Equal (stage, GameStat.get値 ("クリアステージ"));
		Assert.True (Game.Showing ("ジョイント待ちview"));
	}

	[Fact]
	public void Stage1_fork_key_door_and_shield_lead_to_the_hole_and_the_clear ()
	{
		using (var game = new Game ().Play ("st1")) {
			// The hole takes no tap until the shield has been used.
			Assert.False (Engine.Tap ("pir2_hole_tate_穴"), "the hole took a tap before the shield");
			// Takes the fork, selects it in cell 1 and tries it on the door, which must stay shut.
			game.Tap ("st1_地下牢1_透明_fork", "pir1_plate_fork", "アイテム枠1", "st1_地下牢1_透明_扉", "pir1_door_透明");
			Assert.Equal ("アップ_fork", FirstItem ());
			Assert.False (Game.Obj ("移動_pri1_pri2").getアクティブ (), "the fork opened the door");

			game.Tap ("st1_地下牢1_透明_床", "pir1_out_key");
			Assert.Equal ("アップ_key", FirstItem ());
			// The key, selected from cell 1, opens the door and turns off its tap area.
			game.Tap ("アイテム枠1", "pir1_door_透明");
			Assert.False (Game.Obj ("st1_地下牢1_透明_扉").getアクティブ ());

			game.Tap ("移動_pri1_pri2", "st1_地下牢2_obj_tate", "pir2_hole_tate", "st1_地下牢2_透明_穴").Wait (2);
			AssertCleared ("1");
		}
	}

	[Fact]
	public void Stage2_coffin_dial_2153_gives_the_scroll_and_door_code_15234154_clears_after_a_wrong_entry ()
	{
		using (var game = new Game ().Play ("st2")) {
			// 2-1-5-2 is one turn short: the coffin stays shut.
			game.Tap ("ダイヤル01_ボタン", "ダイヤル01_ボタン", "ダイヤル02_ボタン");
			for (int i = 0; i < 5; i++) game.Tap ("ダイヤル03_ボタン");
			game.Tap ("ダイヤル04_ボタン", "ダイヤル04_ボタン");
			Assert.False (Game.Obj ("conffin_top").get表示可 (), "the coffin opened on 2-1-5-2");

			game.Tap ("ダイヤル04_ボタン").Wait (2);
			Assert.True (Game.Obj ("conffin_top").get表示可 ());
			game.Tap ("conffin_top_open", "アイテム_memo1");
			Assert.Equal ("アップ_memo2", FirstItem ());

			// One wrong press in the last slot: rejected and the count starts again.
			game.Tap ("sok1_door1_透明", "st2_btn1", "st2_btn5", "st2_btn2", "st2_btn3", "st2_btn4", "st2_btn1", "st2_btn5", "st2_btn5").Wait (0.3f);
			Assert.True (game.Logged ("[sound] false"));
			Assert.Null (GameStat.get値 ("クリアステージ"));
			// The reset background is gone again once the reset ends.
			Assert.False (Game.Obj ("st2_リセット背景").get表示可 ());

			game.TapQuickly ("st2_btn1", "st2_btn5", "st2_btn2", "st2_btn3", "st2_btn4", "st2_btn1", "st2_btn5", "st2_btn4").Wait (5);
			AssertCleared ("2");
		}
	}

	[Fact]
	public void Stage3_box_code_21121212_after_a_wrong_entry_gives_the_rod_that_opens_the_door ()
	{
		using (var game = new Game ().Play ("st3")) {
			// Entered 21121211, the last digit wrong against 21121212.
			game.Tap ("st3_倉庫1_宝箱", "sok1_st3_透明", "st3_btn2", "st3_btn1", "st3_btn1", "st3_btn2", "st3_btn1", "st3_btn2", "st3_btn1", "st3_btn1").Wait (0.3f);
			Assert.True (game.Logged ("[sound] false"));
			Assert.False (Game.Showing ("sok1_st3_box_open"), "the box opened on 21121211");
			Assert.False (Game.Obj ("st3_リセット背景").get表示可 ());

			game.TapQuickly ("st3_btn2", "st3_btn1", "st3_btn1", "st3_btn2", "st3_btn1", "st3_btn2", "st3_btn1", "st3_btn2").Wait (3);
			Assert.True (Game.Showing ("sok1_st3_box_open"));

			game.Tap ("sok1_st3_parts");
			Assert.Equal ("アップ_handle_parts", FirstItem ());
			// The parts go into the door lock; Wait(9) covers the opening and the clear sequence.
			game.Tap ("sta1_ドア_透明", "sat1_door_lock_透明", "アイテム枠1", "sat1_door_lock_base_透明").Wait (9);
			AssertCleared ("3");
		}
	}

	[Fact]
	public void Stage4_coin_box_opens_on_the_third_coin_only_and_its_key_leads_to_the_clear ()
	{
		using (var game = new Game ().Play ("st4")) {
			// Coins come from the vase and the deer, and the knife opens the box that gives the
			// third coin.
			game.Tap ("hal1_ツボ_透明", "hal1_vase_透明", "hal1_vase_coin", "hal1_シカ_透明", "hal1_shika_coin");
			game.Tap ("hal1_テーブル_透明", "hal1_table_knife", "アイテム枠1", "sat1_cmm_box_透明").Wait (3);
			Assert.Equal ("アップ_coin3", FirstItem ());

			// Two coins and a tap with no coin selected do not open it.
			game.Tap ("アイテム枠1", "cry1_box_coin_透明", "アイテム枠1", "cry1_box_coin_透明", "cry1_box_coin_透明").Wait (1);
			Assert.False (Game.Showing ("cry1_box_open"), "the box opened before the third coin");

			game.Tap ("アイテム枠1", "cry1_box_coin_透明").Wait (3);
			Assert.True (Game.Showing ("cry1_box_open"));

			// The story page takes no tap until the key has opened the door.
			Assert.False (Engine.Tap ("タップ"), "the story page took a tap before the door opened");
			game.Tap ("cry1_box_key", "hal1_ドア_透明", "hal1_door_透明", "アイテム枠1", "hal1_door_lock_透明").Wait (4);
			Assert.True (Game.Showing ("bg1"));
			// The clear is saved only on the third tap of the story page.
			game.Tap ("タップ", "タップ");
			Assert.Null (GameStat.get値 ("クリアステージ"));
			game.Tap ("タップ");
			AssertCleared ("4");
		}
	}

	[Fact]
	public void Stage5_book_order_3214_after_a_wrong_order_opens_the_exit_that_clears ()
	{
		using (var game = new Game ().Play ("st5")) {
			// Books in order 3-2-1-3 against 3214 are rejected with the wrong-entry sound.
			game.Tap ("lib1_本棚_透明", "lib1_shelf_透明", "book_tap3_透明", "book_tap2_透明", "book_tap1_透明", "book_tap3_透明").Wait (0.3f);
			Assert.True (game.Logged ("[sound] false"));
			Assert.False (Game.Obj ("lib1_exit_透明2").getアクティブ (), "the exit opened on 3213");
			Assert.False (Game.Obj ("st5_リセット_背景").get表示可 ());

			game.TapQuickly ("book_tap3_透明", "book_tap2_透明", "book_tap1_透明", "book_tap4_透明").Wait (7);
			Assert.True (Game.Obj ("lib1_exit_透明2").getアクティブ ());

			game.Tap ("lib1_exit_透明2").Wait (1.5f);
			AssertCleared ("5");
		}
	}
}
