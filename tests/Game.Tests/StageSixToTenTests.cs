/*
 * Drives stages 6 to 10 through the Game harness by naming the objects to tap in order, then
 * checks visibility flags, shown screens, logged lines and the GameStat value under クリアステージ. The
 * static helpers only build the tap-name arrays that Tap and TapQuickly take, so each test is a
 * list of taps and asserts. Each test makes its own Game inside a using block, so no test leans on
 * another's state. Clearing is checked by reading GameStat, which stays null until the stage's
 * last step.
 */
using System.Linq;
using com.galreno.adv;
using UnityEngine;
using Xunit;

// Stages 6 to 10: each stage's solution, as its script checks it, ends in クリアステージ N and the
// joint screen (stage 10: the all-clear); a wrong entry on each code lock is not taken and the lock
// starts afresh, and the right code takes quick taps.
public class StageSixToTenTests
{
	/// <summary>
	/// Repeats one tap name n times, for buttons that count presses; n of zero gives an empty
	/// array.
	/// </summary>
	static string[] Times (int n, string name)
	{
		return Enumerable.Repeat (name, n).ToArray ();
	}

	/// <summary>
	/// Joins a prefix to each key, so Seq("st7_lock_btn", 2, 5) gives st7_lock_btn2 then
	/// st7_lock_btn5.
	/// </summary>
	static string[] Seq (string prefix, params int[] keys)
	{
		return keys.Select (k => prefix + k).ToArray ();
	}

	/// <summary>A deer's antler taps: 1 is its left antler, 2 its right.</summary>
	static string[] Antlers (string deer, params int[] order)
	{
		// Maps each order number to an antler name; any value but 1 counts as the right antler, so
		// ("右鹿", 1, 2) gives 右鹿_tuno左 then 右鹿_tuno右.
		return order.Select (k => deer + "_tuno" + (k == 1 ? "左" : "右")).ToArray ();
	}

	static string Cleared ()
	{
		// Null means no stage has been recorded as cleared in this run.
		return GameStat.get値 ("クリアステージ");
	}

	[Fact]
	public void Stage6_door_dial_takes_7_left_6_right_after_reopening_resets_a_wrong_count ()
	{
		using (var game = new Game ().Play ("st6")) {
			game.Tap ("移動_tow_hal2", "hal2_ドア_透明", "hal2_door_透明");
			// Seven left presses and then five right presses, plus one more left press, gives a
			// wrong count, so the stage is not cleared.
			game.Tap (Times (7, "hal2_door_btnL")).Tap (Times (5, "hal2_door_btnR")).Tap ("hal2_door_btnL");
			Assert.Null (Cleared ());

			// Reopening the dial shows st6_lock_0 again and hides st6_lock_3, so the count starts
			// afresh and seven left then six right clears.
			game.Tap ("hal2_door_透明");
			Assert.True (Game.Obj ("st6_lock_0").get表示可 ());
			Assert.False (Game.Obj ("st6_lock_3").get表示可 ());
			game.Tap (Times (7, "hal2_door_btnL")).Tap (Times (6, "hal2_door_btnR"));

			StageOneToFiveTests.AssertCleared ("6");
		}
	}

	[Fact]
	public void Stage7_door_lock_resets_after_a_wrong_code_then_takes_25245314 ()
	{
		using (var game = new Game ().Play ("st7")) {
			game.Tap ("sat2_階段_透明", "sat2_door_透明");
			// This code differs from the right one only in its last digit, 5 instead of 4; it logs
			// a failed sound and leaves the first button active.
			game.Tap (Seq ("st7_lock_btn", 2, 5, 2, 4, 5, 3, 1, 5));
			Assert.True (game.Logged ("[sound] false"));
			Assert.Null (Cleared ());
			Assert.True (Game.Obj ("st7_lock_btn1").getアクティブ ());

			game.TapQuickly (Seq ("st7_lock_btn", 2, 5, 2, 4, 5, 3, 1, 4));

			StageOneToFiveTests.AssertCleared ("7");
		}
	}

	[Fact]
	public void Stage8_door_lock_opens_on_762_only_and_its_digits_wrap_from_9_to_0 ()
	{
		using (var game = new Game ().Play ("st8")) {
			game.Tap ("sok2_ドア_透明", "sok2_door_透明");
			game.Tap (Times (3, "btn透明3")).Tap (Times (7, "btn透明1")).Tap (Times (6, "btn透明2"));
			// Digit 3 was pressed three times, so it reads 763 and not yet 762.
			Assert.Equal ("763", Game.Text ("ST8_2入力テキスト1") + Game.Text ("ST8_2入力テキスト2") + Game.Text ("ST8_2入力テキスト3"));
			Assert.Null (Cleared ());

			// Nine more presses take digit 3 from 3 through 9 and round past 0 to 2, since 3 + 9 =
			// 12 wraps to 2.
			game.Tap (Times (9, "btn透明3"));

			Assert.Equal ("2", Game.Text ("ST8_2入力テキスト3"));
			StageOneToFiveTests.AssertCleared ("8");
		}
	}

	[Fact]
	public void Stage8_crypt_symbols_open_their_close_ups_and_cry2_leads_back_to_sok2 ()
	{
		using (var game = new Game ().Play ("st8")) {
			game.Tap ("移動_sok2_cry2", "cry2_模様1_透明");
			Assert.True (Game.Showing ("cry2_symbol1"));

			// The left and right buttons move between cry1 and cry2, so a symbol in each room can
			// be checked.
			game.Tap ("閉じるボタン", "左ボタン", "cry1_模様4_透明");
			Assert.True (Game.Showing ("cry1_symbol4"));

			game.Tap ("閉じるボタン", "右ボタン", "移動_cry2_sok2");
			Assert.True (Game.Showing ("sok2"));
		}
	}

	[Fact]
	public void Stage9_bar_lock_opens_on_2431_only_then_the_sixth_story_tap_clears ()
	{
		using (var game = new Game ().Play ("st9")) {
			game.Tap ("移動_cry2_pri3", "pri3_lock_透明");
			game.Tap ("lock_up4", "lock_up1").Tap (Times (3, "lock_up2")).Tap (Times (2, "lock_up3"));
			Assert.False (Game.Showing ("bg1"));

			// Until this lowering of bar 4, bg1 stays hidden; once it shows, lock_up1 is no longer
			// active.
			game.Tap ("lock_dwon4");
			Assert.True (Game.Showing ("bg1"));
			Assert.False (Game.Obj ("lock_up1").getアクティブ ());

			// Five story taps are not enough; the sixth records the clear.
			game.Tap (Times (5, "タップ"));
			Assert.Null (Cleared ());
			game.Tap ("タップ");

			StageOneToFiveTests.AssertCleared ("9");
		}
	}

	[Fact]
	public void Stage10_true_ending_winch_both_deer_after_a_wrong_order_and_the_sword_ends_in_the_all_clear ()
	{
		using (var game = new Game ().Play ("st10")) {
			// The handle, the chair and the winch drop the chandelier.
			game.Tap ("hal2_door_透明", "door_handle_透明", "hal3_椅子_透明", "hal3_透明_巻き上げ", "アイテム枠1", "hall3_handle_wall_透明1", "hall3_handle_wall_透明2");
			Assert.True (Game.Obj ("chand4").get表示可 ());

			// Each deer: a wrong order resets its count, then the right order opens it.
			game.Tap ("移動_hal2_hal4", "hal4_鹿右").Tap (Antlers ("右鹿", 1, 1, 1, 1, 1, 1, 1));
			Assert.True (Game.Obj ("hall4_deer_r_eye").get表示可 ());
			game.TapQuickly (Antlers ("右鹿", 1, 2, 2, 1, 1, 2, 2));
			Assert.False (Game.Obj ("hall4_deer_r_eye").get表示可 ());
			// Opening the right deer alone leaves the sword inactive.
			Assert.False (Game.Obj ("hal4_sword").getアクティブ ());

			game.Tap ("hal4_鹿左").Tap (Antlers ("左鹿", 2, 2, 2, 2, 2, 2, 2));
			Assert.True (Game.Obj ("hall4_deer_l_eye").get表示可 ());
			game.TapQuickly (Antlers ("左鹿", 1, 2, 2, 2, 1, 1, 2));
			Assert.False (Game.Obj ("hall4_deer_l_eye").get表示可 ());

			// Carrying the sword to the hal3 door picks the true ending's screen over the bad one.
			game.Tap ("hal4_sword", "移動_hal4_hal3", "hal3_ドア_透明");
			Assert.True (Game.Showing ("bg_true"));
			Assert.False (Game.Showing ("bg_bad"));

			// Fourteen taps leave the all-clear hidden; the fifteenth records stage 10.
			game.Tap (Times (14, "タップ_true"));
			Assert.Null (Cleared ());
			Assert.False (Game.Showing ("オールクリアview"));
			game.Tap ("タップ_true");

			Assert.Equal ("10", Cleared ());
			Assert.Equal ("10", GameStat.get値 ("ステージ"));
			Assert.True (Game.Showing ("オールクリアview"));
		}
	}

	[Fact]
	public void Stage10_bad_ending_leaving_without_the_sword_ends_in_the_all_clear_with_its_review_and_mail_links ()
	{
		using (var game = new Game ().Play ("st10")) {
			game.Tap ("hal2_door_透明", "door_handle_透明", "hal3_椅子_透明", "hal3_透明_巻き上げ", "アイテム枠1", "hall3_handle_wall_透明1", "hall3_handle_wall_透明2");
			// Leaving through the door without the sword gives the bad ending, whose eighth tap
			// clears.
			game.Tap ("hal3_ドア_透明");
			Assert.True (Game.Showing ("bg_bad"));
			Assert.False (Game.Showing ("bg_true"));

			game.Tap (Times (7, "タップ_bad"));
			Assert.False (Game.Showing ("オールクリアview"));
			game.Tap ("タップ_bad");
			Assert.Equal ("10", Cleared ());
			Assert.True (Game.Showing ("オールクリアview"));

			game.Tap ("レビューinオールクリア", "バグ報告ボタンinオールクリア");
			Assert.True (game.Logged ("[OpenURL] https://example.com/review"));
			Assert.True (game.Logged ("[OpenURL] mailto:bugreport@example.com?subject=" + WWW.EscapeURL ("バグ報告[孤城からの脱出:android:100]")));
		}
	}
}
