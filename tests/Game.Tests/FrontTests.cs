/*
 * Plays the front screens from a booted game: the title's app catalogue web view, the select
 * screen's stage locks driven by クリアステージ, the prologue's paging, the stage menu with its how-to
 * and flag list, and the joint screen after stage 7's clear. Scene changes are checked through
 * Game.Loaded and panels through Game.Showing.
 */
using System.Linq;
using com.galreno.adv;
using UnityEngine;
using Xunit;

public class FrontTests
{
	[Fact]
	public void Title_opens_and_closes_the_catalogue_adds_select_and_starts_a_new_game ()
	{
		using (var game = new Game ().Boot ()) {
			game.Tap ("なんかいいアプリ");
			// The catalogue URL ends with the uuid saved in PlayerPrefs, read back here rather
			// than written out.
			Assert.True (game.Logged ("[webview] load https://appcatalog.example/webview/ourapp/applist.php?os=android&version=100&aid=10010&u=" + PlayerPrefs.GetString ("uuid")));
			Assert.True (game.Logged ("[webview] visible"));

			game.Tap ("自社広告閉じる");
			Assert.True (game.Logged ("[webview] hidden"));
			// Closing hides the web view and turns the close button itself off.
			Assert.False (Game.Obj ("自社広告閉じる").getアクティブ ());

			game.Tap ("select");
			// select is loaded beside title, not in place of it.
			Assert.Equal (new[] { "title", "select" }, Game.Loaded);

			game.Tap ("newgame");
			// newgame replaces both: st0 leads the list and title is gone.
			Assert.Equal ("st0", Game.Loaded.First ());
			Assert.DoesNotContain ("title", Game.Loaded);
		}
	}

	[Fact]
	public void A_new_web_view_shown_with_a_url_loads_that_url ()
	{
		using (var game = new Game (withServer: false)) {
			var webview = new GameObject ("webview").AddComponent<com.galreno.WebviewWithEasyMargin> ();
			webview.init ();
			webview.show ("https://example.com/page");
			game.Settle ();
			Assert.True (game.Logged ("[webview] load https://example.com/page"));
			Assert.True (game.Logged ("[webview] visible"));
		}
	}

	[Fact]
	public void Select_marks_cleared_stages_locks_the_later_ones_goes_back_and_loads_a_stage ()
	{
		using (var game = new Game ().Boot ()) {
			// With 3 cleared, st3 shows its clear mark, st4 has none but takes taps, and st5 takes
			// no tap and is drawn at alpha 0.5.
			GameStat.set値 ("クリアステージ", "3");
			game.Tap ("select");
			Assert.True (Game.Obj ("st3clear").getアクティブ ());
			Assert.False (Game.Obj ("st4clear").getアクティブ ());
			Assert.True (Game.Obj ("st4").getタップ可 ());
			Assert.False (Game.Obj ("st5").getタップ可 ());
			Assert.Equal (0.5f, Game.Obj ("st5").getアルファ ());
			Game.Obj ("st6").setアクティブ (false);
			Assert.False (Game.Obj ("st6").get表示可 (), "a locked stage, seen but not tappable, stayed on screen when turned off");

			game.Tap ("戻る");
			Assert.Equal (new[] { "title" }, Game.Loaded);

			// Two taps in one call: select, then the unlocked st4, which then leads the loaded
			// list.
			game.Tap ("select", "st4");
			Assert.Equal ("st4", Game.Loaded.First ());
		}
	}

	[Fact]
	public void Prologue_pages_through_six_taps_and_the_seventh_loads_stage_1 ()
	{
		using (var game = new Game ().Play ("st0")) {
			// Six taps page the prologue yet stay on st0 with txt6 no longer shown; only the
			// seventh tap loads st1.
			game.Tap ("タップ", "タップ", "タップ", "タップ", "タップ", "タップ");
			Assert.False (Game.Obj ("txt6").get表示可 ());
			Assert.Equal ("st0", Game.Loaded.First ());

			game.Tap ("タップ");
			Assert.Equal ("st1", Game.Loaded.First ());
		}
	}

	[Fact]
	public void Menu_opens_how_to_and_the_flag_list_closes_and_leaves_for_select_and_home ()
	{
		using (var game = new Game ().Play ("st1")) {
			Transform debug = GameObject.Find ("DEBUGスクロール").transform;
			debug.localPosition = new Vector3 (1000, 0, 0);  // parked off-screen, as the scene holds it

			game.Tap ("MENUボタン");
			Assert.True (Game.Showing ("メニューview"));
			game.Tap ("遊び方ボタン");
			Assert.True (Game.Showing ("howtoview"));
			Assert.False (Game.Showing ("メニューview"));
			game.Tap ("howto閉じるボタン");
			Assert.True (Game.Showing ("メニューview"));
			game.Tap ("閉じるボタンinメニュー");
			Assert.False (Game.Showing ("メニューview"));

			// The first tap brings the parked flag list to x 0 and fills it with flags such as
			// ステージ[1]; the second puts it back at 1000.
			game.Tap ("DEBUGボタン");
			Assert.Equal (0f, debug.localPosition.x);
			Assert.Contains ("ステージ[1]", Game.Text ("DEBUGフラグリスト"));
			game.Tap ("DEBUGボタン");
			Assert.Equal (1000f, debug.localPosition.x);

			// select opens from the menu beside the stage; home then leaves only title.
			game.Tap ("selectinメニュー");
			Assert.Contains ("select", Game.Loaded);
			game.Tap ("ホームボタンinメニュー");
			Assert.Equal (new[] { "title" }, Game.Loaded);
		}
	}

	/// <summary>Stage 7's door code, its shortest clear.</summary>
	static readonly string[] Stage7Clear = {
		"sat2_階段_透明", "sat2_door_透明",
		"st7_lock_btn2", "st7_lock_btn5", "st7_lock_btn2", "st7_lock_btn4", "st7_lock_btn5", "st7_lock_btn3", "st7_lock_btn1", "st7_lock_btn4"
	};

	[Fact]
	public void A_clear_pings_the_stage_then_the_joint_screen_waits_shows_the_place_and_retries_or_goes_next ()
	{
		using (var game = new Game ().Play ("st7")) {
			game.Log.Clear ();
			// Cleared after Log.Clear, so the stage ping found must come from this clear, its
			// query carrying last_clear_stage=7.
			game.Tap (Stage7Clear);
			Assert.True (game.Logged ("/escape/stage.php?"));
			Assert.True (game.Logged ("&last_clear_stage=7"));
			Assert.True (Game.Showing ("ジョイント待ちview"));

			// Tapped without Settle so Wait controls the clock: the joint view is still hidden 0.5
			// s in and shown by 1.1 s.
			Assert.True (Engine.Tap ("ジョイント表示"));
			game.Wait (0.5f);
			Assert.False (Game.Showing ("ジョイントview"));
			game.Wait (0.6f);
			Assert.True (Game.Showing ("ジョイントview"));
			Assert.Equal ("7", Game.Text ("場所テキスト"));

			game.Log.Clear ();
			game.Tap ("リトライ");
			Assert.True (game.Logged ("[scene] st7 loaded"));

			// Clearing again and taking Next moves on to st8.
			game.Tap (Stage7Clear).Tap ("Nextinジョイント");
			Assert.Equal ("st8", Game.Loaded.First ());
		}
	}
}
