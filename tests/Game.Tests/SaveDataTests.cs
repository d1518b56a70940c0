/*
 * Checks GameStat's save and load through PlayerPrefs: values and flags survive into a fresh Game
 * on the same prefs file, and saved data holding a type the binder refuses is rejected with a
 * logged error.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using com.galreno.adv;
using UnityEngine;
using Xunit;

public class SaveDataTests
{
	[Fact]
	public void A_value_set_with_set値_and_a_flag_set_with_a_positive_number_survive_save_and_a_fresh_load ()
	{
		using (var first = new Game (withServer: false)) {
			new GameObject ("GameEnv").AddComponent<GameStat> ();
			GameStat.set値 ("クリアステージ", "3");
			GameStat.set状態 ("扉が開いた", 1);

			// Same prefs file with statics reset: the new GameStat must load what the first one
			// saved.
			using (new Game (withServer: false, prefs: first.Prefs)) {
				new GameObject ("GameEnv").AddComponent<GameStat> ();
				Assert.Equal ("3", GameStat.get値 ("クリアステージ"));
				Assert.True (GameStat.get状態 ("扉が開いた"));
			}
		}
	}

	[Fact]
	public void Saved_data_of_a_type_the_binder_does_not_allow_is_refused_on_load ()
	{
		using (var game = new Game (withServer: false)) {
			var bytes = new MemoryStream ();
			// Plants a base64 BinaryFormatter payload holding a Hashtable under galrenodata_0,
			// which GameStat reads when it starts.
			new BinaryFormatter ().Serialize (bytes, new Hashtable { { "クリアステージ", "3" } });
			PlayerPrefs.SetString ("galrenodata_0", Convert.ToBase64String (bytes.ToArray ()));

			new GameObject ("GameEnv").AddComponent<GameStat> ();
			game.Settle ();
			Assert.True (game.Logged ("[error] SerializationException: 許可されていない型です: System.Collections.Hashtable"));
			Assert.Null (GameStat.get値 ("クリアステージ"));
		}
	}
}
