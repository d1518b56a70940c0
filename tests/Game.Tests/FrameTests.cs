/*
 * Each test checks a service the scenes share: sound through the audio controller, tap particles
 * after a scene reload, animation-finish actions, item pickup and Crypt's encrypted PlayerPrefs;
 * tests with no scene build a Game without the server and call Settle themselves to run the queued
 * frames.
 */
using System.IO;
using com.galreno;
using com.galreno.adv;
using com.galreno.adv.ui;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class FrameTests
{
	[Fact]
	public void Sound_plays_through_the_AudioController_and_is_silent_without_one ()
	{
		using (var game = new Game ().Play ("st3").Tap ("MENUボタン")) {
			Assert.True (game.Logged ("[sound] ok"));
		}
		// No Boot here, so no scene is loaded, and se再生 must then log no [sound] line at all.
		using (var game = new Game (withServer: false)) {
			GameEnv.se再生 ("ok");
			game.Settle ();
			Assert.False (game.Logged ("[sound]"));
		}
	}

	[Fact]
	public void A_tap_emits_one_particle_even_after_the_effect_scene_loads_again ()
	{
		using (var game = new Game ().Boot ()) {
			// Loads the gameenv scene again on top of the booted ones; Single fails if the reload
			// makes one tap emit twice.
			SceneManager.LoadScene ("MyGameAsset/Scene/gameenv", LoadSceneMode.Additive);
			game.Settle ().Log.Clear ();
			game.Tap ("newgame");
			Assert.Single (game.Log, l => l.StartsWith ("[particles] TapParticle emits 1"));
		}
	}

	[Fact]
	public void An_animation_finish_runs_its_queued_action_at_the_end_of_a_clip_not_named_after_its_trigger_and_keeps_one_it_queues_again ()
	{
		using (var game = new Game (withServer: false)) {
			var door = new GameObject ("door");
			var animator = door.AddComponent<Animator> ();
			// The trigger open plays a clip named door_opening, so the finish must be matched by
			// clip名, not by the trigger's name.
			animator.clipOfTrigger ["open"] = "door_opening";
			int runs = 0;
			var bridge = door.AddComponent<GameAnimatorBridge> ();
			Animation情報 Opening (System.Action a) => new Animation情報 ("open") { clip名 = "door_opening" }.setアニメアクション (a);
			// The first action queues a second one while it runs, so runs reaches 1 after the
			// first finish and 2 after the next.
			bridge.playアニメーション (Opening (() => { runs++; bridge.playアニメーション (Opening (() => runs++)); }));

			var check = new AnimationStateCheck ();
			check.OnStateEnter (animator, new AnimatorStateInfo (0), 0);
			// Halfway through the clip the queued action must not run yet; the update at 1 below
			// is the clip's end.
			check.OnStateUpdate (animator, new AnimatorStateInfo (0.5f), 0);
			game.Settle ();
			Assert.Equal (0, runs);
			check.OnStateUpdate (animator, new AnimatorStateInfo (1), 0);
			game.Settle ();
			Assert.Equal (1, runs);

			// The action played the door again while its own run went on: the second finish runs the new action.
			check.OnStateEnter (animator, new AnimatorStateInfo (0), 0);
			check.OnStateUpdate (animator, new AnimatorStateInfo (1), 0);
			game.Settle ();
			Assert.Equal (2, runs);
		}
	}

	[Fact]
	public void Tapping_a_common_item_puts_it_in_the_item_box ()
	{
		using (var game = new Game ().Play ("st3").Tap ("コイン")) {
			Assert.Contains ("アップコイン", ItemBox.Find ("アイテムボックス").割当表.Keys);
		}
	}

	[Fact]
	public void A_crypted_value_reads_back_and_neither_key_nor_value_is_stored_in_plain_text ()
	{
		using (var game = new Game (withServer: false)) {
			Crypt.SetString ("合言葉", "ひらけごま");
			PlayerPrefs.Save ();
			Assert.Equal ("ひらけごま", Crypt.GetString ("合言葉"));
			// Reads the prefs file itself, so the check covers what Save wrote to disk.
			string stored = File.ReadAllText (game.Prefs);
			Assert.DoesNotContain ("合言葉", stored);
			Assert.DoesNotContain ("ひらけごま", stored);
		}
	}
}
