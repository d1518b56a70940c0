/*
 * Hint tests watch or skip the maio movie and check the unlock saved under 3ヒント1, kept across a
 * restart on the same prefs file; ad tests follow banner show and hide lines, the interstitial on
 * resume, and the draw of an ad network by rate.
 */
using System.Collections.Generic;
using com.galreno.ad;
using UnityEngine;
using Xunit;

public class HintTests
{
	[Fact]
	public void A_watched_movie_unlocks_the_hint_for_good_and_the_free_button_shows_it_at_once ()
	{
		using (var first = new Game ().Play ("st3")) {
			first.Tap ("MENUボタン");
			// Before a movie only the paid button answers; the free one takes no tap.
			Assert.False (Engine.Tap ("ヒント1ボタン_free"));
			first.Tap ("ヒント1ボタン");
			Assert.True (first.Logged ("[maio] movie test-media-hint finished"));
			Assert.Equal (1, PlayerPrefs.GetInt ("3ヒント1", 0));
			Assert.Equal ("詰所の鍋の焦げをスプーンで落としてみましょう。", Game.Text ("ヒントテキスト"));

			// A second Game on the first one's prefs file is a restart: statics reset but saved
			// prefs kept, so the free button now answers and no movie plays.
			using (var restarted = new Game (prefs: first.Prefs).Play ("st3")) {
				restarted.Tap ("MENUボタン");
				Assert.False (Engine.Tap ("ヒント1ボタン"));
				restarted.Tap ("ヒント1ボタン_free");
				Assert.False (restarted.Logged ("[maio] movie"));
				Assert.Equal ("詰所の鍋の焦げをスプーンで落としてみましょう。", Game.Text ("ヒントテキスト"));
			}
		}
	}

	[Fact]
	public void A_skipped_movie_unlocks_nothing_and_says_so ()
	{
		using (var game = new Game ().Play ("st3").Tap ("MENUボタン")) {
			// Tapped without settling so the movie is skipped before it can finish.
			Assert.True (Engine.Tap ("ヒント1ボタン"));
			Maio.Skip ();
			game.Settle ();
			Assert.True (game.Logged ("[maio] movie test-media-hint skipped"));
			Assert.Equal (0, PlayerPrefs.GetInt ("3ヒント1", 0));
			Assert.Equal ("再生がキャンセルされました", Game.Text ("ヒントテキスト"));
		}
	}
}

public class AdTests
{
	const string Header = "[googleads] banner test-unit-header 320x50 Top ";
	const string Footer = "[nend] banner test-spot-footer banner320x50 bottom ";
	const string FooterUp = "[zucks] banner test-frame-footerup Banner Bottom ";

	[Fact]
	public void Banners_hide_for_the_menu_and_the_footer_swaps_while_a_close_up_is_open ()
	{
		using (var game = new Game ().Play ("st3")) {
			Assert.True (game.Logged (Header + "show") && game.Logged (Footer + "show"));

			game.Log.Clear ();
			game.Tap ("MENUボタン");
			Assert.True (game.Logged (Header + "hide") && game.Logged (Footer + "hide") && game.Logged (FooterUp + "hide"));

			game.Log.Clear ();
			game.Tap ("閉じるボタンinメニュー");
			Assert.True (game.Logged (Header + "show") && game.Logged (Footer + "show"));

			game.Log.Clear ();
			// Opening a close-up swaps the footer banner for the footer-up one; closing it swaps
			// back.
			game.Tap ("st4まで_詰所1_宝箱");
			Assert.True (Game.Showing ("sat1_cmm_box_top"));
			Assert.True (game.Logged (Footer + "hide") && game.Logged (FooterUp + "show"));

			game.Log.Clear ();
			game.Tap ("閉じるボタン");
			Assert.True (game.Logged (Footer + "show") && game.Logged (FooterUp + "hide"));
		}
	}

	[Fact]
	public void Resuming_shows_the_interstitial_unless_ads_are_off_or_a_reward_just_played ()
	{
		using (var game = new Game ().Boot ()) {
			Assert.True (Resume (game));

			// A pending reward suppresses one interstitial and resets the flag to no, so the next
			// resume shows it again.
			PlayerPrefs.SetString ("広告報酬発生", "yes");
			Assert.False (Resume (game));
			Assert.Equal ("no", PlayerPrefs.GetString ("広告報酬発生"));
			Assert.True (Resume (game));

			PlayerPrefs.SetString ("adenable", "off");
			Assert.False (Resume (game));
		}
	}

	static bool Resume (Game game)
	{
		game.Log.Clear ();
		// Pausing then unpausing counts as a resume; the cleared log shows whether it brought the
		// interstitial.
		Engine.Pause (true);
		Engine.Pause (false);
		game.Settle ();
		return game.Logged ("[nend] interstitial test-spot-interstitial show");
	}

	[Fact]
	public void The_network_is_drawn_by_cumulative_rate_and_a_slot_under_100_can_draw_none ()
	{
		// Rates add up in list order: a at 0 and b at 100 gives b, a at 100 gives a, and both at 0
		// total under 100, so the draw finds no network.
		Assert.Equal ("b", Slot (0, 100).ASP抽選 ().ASP名);
		Assert.Equal ("a", Slot (100, 0).ASP抽選 ().ASP名);
		Assert.Null (Slot (0, 0).ASP抽選 ());
	}

	static 枠情報 Slot (int a, int b)
	{
		return new 枠情報 { AspList = new List<広告ASP> {
			new 広告ASP { ASP名 = "a", 表示レート = a },
			new 広告ASP { ASP名 = "b", 表示レート = b }
		} };
	}
}
