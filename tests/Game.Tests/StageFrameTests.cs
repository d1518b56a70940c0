/*
 * Checks stage 5's frame: dialogue typing and paging, arrow moves through the room order with
 * stacked close-ups closing one level at a time, and a set of panels showing its first one by
 * number.
 */
using System.Collections.Generic;
using com.galreno.adv;
using UnityEngine;
using Xunit;

public class StageFrameTests
{
	[Fact]
	public void Dialogue_types_three_characters_a_frame_pages_to_the_last_line_and_closes ()
	{
		using (var game = new Game ().Play ("st5")) {
			// The stage opens with its two-line 開始 dialogue.
			Assert.Equal ("ステージ5：開始", Game.Text ("セリフテキスト"));
			Assert.True (Game.Obj ("セリフ送りボタン").getアクティブ ());
			Assert.False (Game.Obj ("セリフ閉じるボタン").getアクティブ ());

			// Tapped without settling, then stepped one frame at a time: three characters a frame
			// give ステー, then ステージ5：.
			Assert.True (Engine.Tap ("セリフ送りボタン"));
			Engine.Step ();
			Assert.Equal ("ステー", Game.Text ("セリフテキスト"));
			Engine.Step ();
			Assert.Equal ("ステージ5：", Game.Text ("セリフテキスト"));
			// Settling finishes the second and last line, so the close button replaces the forward
			// one.
			game.Settle ();
			Assert.Equal ("ステージ5：開始（続き）", Game.Text ("セリフテキスト"));
			Assert.True (Game.Obj ("セリフ閉じるボタン").getアクティブ ());
			Assert.False (Game.Obj ("セリフ送りボタン").getアクティブ ());

			game.Tap ("セリフ閉じるボタン");
			Assert.False (Game.Obj ("セリフ").get表示可 ());
			Assert.False (Game.Obj ("セリフ閉じるボタン").getアクティブ ());
		}
	}

	[Fact]
	public void Arrows_move_within_the_room_order_and_close_returns_to_the_close_up_below ()
	{
		using (var game = new Game ().Play ("st5")) {
			game.Tap ("右ボタン");
			Assert.True (Game.Showing ("lib2"));
			// lib2 ends the room order, so the right arrow hides there.
			Assert.False (Game.Obj ("右ボタン").getアクティブ ());
			game.Tap ("左ボタン");
			Assert.True (Game.Showing ("lib1"));
			Assert.False (Game.Showing ("lib2"));

			// The book close-up opens over the shelf; each 閉じるボタン tap goes back down one level.
			game.Tap ("lib1_本棚_透明", "lib1_shelf_透明");
			Assert.True (Game.Showing ("lib1_book"));
			Assert.False (Game.Showing ("lib1_shelf"));
			Assert.False (Game.Obj ("右ボタン").getアクティブ ());
			game.Tap ("閉じるボタン");
			Assert.True (Game.Showing ("lib1_shelf"));
			Assert.False (Game.Showing ("lib1_book"));
			game.Tap ("閉じるボタン");
			Assert.False (Game.Showing ("lib1_shelf"));
			Assert.True (Game.Showing ("lib1"));
			// Back in lib1, the first room: right shows, and left, which would wrap, stays hidden.
			Assert.True (Game.Obj ("右ボタン").getアクティブ ());
			Assert.False (Game.Obj ("左ボタン").getアクティブ ());

			// Stage 5 hides the arrow that would wrap; the handler behind it wraps to the order's end.
			Object.FindObjectOfType<gamebase> ().onTap左ボタン (null);
			Assert.True (Game.Showing ("lib2"));
		}
	}

	[Fact]
	public void A_new_set_of_panels_shows_its_first_panel_by_number ()
	{
		using (new Game (withServer: false)) {
			var views = new GameObject ("部屋").AddComponent<GameViews> ();
			var room = new GameObject ("部屋1");
			room.transform.SetParent (views.transform);
			// Starts off at x 1000; show(0) must find 部屋1 through the order and put it on screen.
			room.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (1000, 0);
			GameView panel = room.AddComponent<GameView> ();
			views.set順序 (new List<string> { "部屋1" });

			views.show (0);
			Assert.True (Scenes.Showing (panel));
		}
	}
}
