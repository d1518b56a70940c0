using System;
using System.IO;
using UnityEngine;
using com.galreno.adv;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class SaveDataTests
{
	[Fact]
	public void A_value_set_with_set値_survives_save_and_a_fresh_load ()
	{
		string prefs = Path.GetTempFileName ();
		Environment.SetEnvironmentVariable ("GAME_PREFS", prefs);
		Engine.Reset ();
		new GameObject ("GameEnv").AddComponent<GameStat> ();
		GameStat.set値 ("クリアステージ", "3");

		Engine.Reset ();
		new GameObject ("GameEnv").AddComponent<GameStat> ();
		Assert.Equal ("3", GameStat.get値 ("クリアステージ"));
		File.Delete (prefs);
	}
}
