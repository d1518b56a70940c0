/*
 * Plays stage 5's item box: picks fill the cells from the front, a first tap selects a cell and a
 * second opens its close-up, using an item closes the gap, and a seventh item brings pagers that
 * slide the box one page at a time.
 */
using System.Linq;
using com.galreno.adv;
using com.galreno.adv.ui;
using UnityEngine;
using Xunit;

public class ItemBoxTests
{
	/// <summary>
	/// Cells are numbered from 1 in their object names.
	/// </summary>
	static ItemBoxCell Cell (int n)
	{
		return GameObject.Find ("アイテム枠" + n).GetComponent<ItemBoxCell> ();
	}

	static string[] Items (int cells)
	{
		return Enumerable.Range (1, cells).Select (n => Cell (n).アイテム名).ToArray ();
	}

	[Fact]
	public void Picks_go_first_a_second_tap_shows_the_close_up_and_using_one_closes_the_gap ()
	{
		using (var game = new Game ().Play ("st5")) {
			ItemBox box = Object.FindObjectOfType<gamebase> ().itembox;

			game.Tap ("lib1_table_memo", "lab2_tuble1");
			// memo1 was picked first yet sits after the four tubes, so newer picks go in front;
			// the sixth cell stays empty.
			Assert.Equal (new[] { "アップ_tube_violet", "アップ_tube_red", "アップ_tube_green", "アップ_tube_blue", "アップ_memo1", "" }, Items (6));

			game.Tap ("アイテム枠2");
			Assert.Equal ("アップ_tube_red", box.選択中アイテム名);
			Assert.True (Cell (2).枠選択状態.enabled);
			Assert.False (Game.Showing ("アップ_tube_red"));
			game.Tap ("アイテム枠2");
			Assert.True (Game.Showing ("アップ_tube_red"));

			// Cell 4 holds the blue tube; using it on blue_透明 removes it, later items move up and
			// the selection clears.
			game.Tap ("アイテム枠4", "blue_透明");
			Assert.Equal (new[] { "アップ_tube_violet", "アップ_tube_red", "アップ_tube_green", "アップ_memo1", "" }, Items (5));
			Assert.Equal ("", box.選択中アイテム名);
			Assert.False (Cell (2).枠選択状態.enabled);
		}
	}

	[Fact]
	public void A_seventh_item_shows_the_right_pager_which_slides_one_page_and_left_slides_back ()
	{
		using (var game = new Game ().Play ("st5")) {
			ItemBox box = Object.FindObjectOfType<gamebase> ().itembox;
			RectTransform rect = GameObject.Find ("アイテムボックス").GetComponent<RectTransform> ();
			rect.anchoredPosition = new Vector2 (-263, 0);  // page 1's place, as the ui scene lays the box out
			for (int i = 1; i <= 6; i++) box.setitem ("item" + i, "Images/item" + i);
			Assert.False (Game.Obj ("アイテム右ボタン").getアクティブ ());

			box.setitem ("item7", "Images/item7");
			game.Tap ("アイテム右ボタン");
			// One page is 527 wide: -263 - 527 = -790.
			Assert.Equal (-263f - 527f, rect.anchoredPosition.x);
			Assert.False (Game.Obj ("アイテム右ボタン").getアクティブ ());
			Assert.True (Game.Obj ("アイテム左ボタン").getアクティブ ());

			game.Tap ("アイテム左ボタン");
			Assert.Equal (-263f, rect.anchoredPosition.x);
			Assert.True (Game.Obj ("アイテム右ボタン").getアクティブ ());
			Assert.False (Game.Obj ("アイテム左ボタン").getアクティブ ());
		}
	}
}
