using com.galreno.adv;
using UnityEngine;
using Xunit;

public class SaveDataTests
{
	[Fact]
	public void A_value_set_with_set値_survives_save_and_a_fresh_load ()
	{
		using (var first = new Game (withServer: false)) {
			new GameObject ("GameEnv").AddComponent<GameStat> ();
			GameStat.set値 ("クリアステージ", "3");

			using (new Game (withServer: false, prefs: first.Prefs)) {
				new GameObject ("GameEnv").AddComponent<GameStat> ();
				Assert.Equal ("3", GameStat.get値 ("クリアステージ"));
			}
		}
	}
}
