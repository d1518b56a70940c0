// The host's part: the scenes in build order, each built with what its objects carry (the scene
// files are not written; see shared/DESIGN.md "Player"). Only what a script reaches through an
// inspector field or a component of its own object is built; every other object a script looks up
// by name is the engine's blank placeholder.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using com.galreno;
using com.galreno.ad;
using com.galreno.adv;
using com.galreno.adv.ui;

public static class Scenes
{
	public const int ItemCells = 18;

	public static void Register ()
	{
		Engine.ClearScenes ();
		Engine.RegisterScene ("boot", () => Root<boot> ("boot"));
		Engine.RegisterScene ("MyGameAsset/Scene/gameenv", BuildGameEnv);
		Engine.RegisterScene ("title", () => {
			var webview = new GameObject ("自社広告枠");
			var rect = webview.GetComponent<RectTransform> ();
			rect.anchoredPosition = new Vector2 (40, 200);
			rect.sizeDelta = new Vector2 (560, 800);
			Root<title> ("title").webviewのサイズ指定用 = rect;
		});
		Engine.RegisterScene ("select", () => Root<select> ("select"));
		Engine.RegisterScene ("st0", () => Root<st0> ("st0"));
		Engine.RegisterScene ("st1", () => Root<StageOneScene> ("st1"));
		Engine.RegisterScene ("st2", () => Root<StageTwoController> ("st2"));
		Engine.RegisterScene ("st3", () => Root<Stage3Controller> ("st3"));
		Engine.RegisterScene ("st4", () => Root<st4> ("st4"));
		Engine.RegisterScene ("st5", () => Root<LabLibraryStage> ("st5"));
		Engine.RegisterScene ("st6", () => Root<Stage6Controller> ("st6"));
		Engine.RegisterScene ("st7", () => Root<Stage7> ("st7"));
		Engine.RegisterScene ("st8", BuildStage8);
		Engine.RegisterScene ("st9", () => Root<Stage9Controller> ("st9"));
		Engine.RegisterScene ("st10", () => Root<StageTenController> ("st10"));
		Engine.RegisterScene ("MyGameAsset/Scene/gamefront", () => Root<gamefront> ("gamefront"));
		Engine.RegisterScene ("MyGameAsset/Scene/ui", BuildUi);
		Engine.RegisterScene ("MyGameAsset/Scene/commonitems", () => Root<commonItems> ("commonitems"));
	}

	/// <summary>A scene's root object, named after the scene, carrying its script.</summary>
	static T Root<T> (string scene) where T : Component
	{
		return new GameObject (scene + "シーン").AddComponent<T> ();
	}

	static void BuildGameEnv ()
	{
		var env = new GameObject ("GameEnv");
		var camera = new GameObject ("Canvas表示用カメラ");
		camera.transform.SetParent (env.transform);
		env.AddComponent<GameEnv> ().Canvas表示用カメラ = camera.AddComponent<Camera> ();
		env.AddComponent<Ad> ();
		env.AddComponent<GameStat> ();
		env.AddComponent<AudioController> ();
		env.AddComponent<kyakuhonManager> ();
		env.AddComponent<hint> ();

		var effect = new GameObject ("tapeffect");
		var particles = new GameObject ("TapParticle");
		particles.transform.SetParent (effect.transform);
		effect.AddComponent<tapeffect> ().ps = particles.AddComponent<ParticleSystem> ();
	}

	static void BuildStage8 ()
	{
		var stage = Root<Stage8Controller> ("st8");
		stage.数字パネルの中 = Enumerable.Range (0, 10).Select (i => i.ToString ()).ToArray ();
		stage.ST8_2入力テキスト1 = Digit (stage, 1);
		stage.ST8_2入力テキスト2 = Digit (stage, 2);
		stage.ST8_2入力テキスト3 = Digit (stage, 3);
	}

	static Text Digit (Component stage, int n)
	{
		var go = new GameObject ("ST8_2入力テキスト" + n);
		go.transform.SetParent (stage.transform);
		var text = go.AddComponent<Text> ();
		text.text = "0";
		return text;
	}

	/// <summary>The item box: 18 cells (three pages of six), each with its frames and image, and the paging buttons wired as the inspector wires them.</summary>
	static void BuildUi ()
	{
		var boxObject = new GameObject ("アイテムボックス");
		boxObject.AddComponent<SceneObject> ();
		var box = boxObject.AddComponent<manyItemBox> ();
		box.boxCells = new List<ItemBoxCell> ();
		for (int i = 1; i <= ItemCells; i++) {
			var cell = new GameObject ("アイテム枠" + i);
			cell.transform.SetParent (boxObject.transform);
			cell.AddComponent<Image> ();
			cell.AddComponent<Button> ();
			foreach (string part in new[] { "枠選択状態", "枠通常", "アイテム画像" }) {
				var child = new GameObject (part);
				child.transform.SetParent (cell.transform);
				child.AddComponent<Image> ();
			}
			box.boxCells.Add (cell.AddComponent<ItemBoxCell> ());
		}
		PagingButton ("アイテム右ボタン").onClick.AddListener (box.アイテム右スライド);
		PagingButton ("アイテム左ボタン").onClick.AddListener (box.アイテム左スライド);
	}

	static Button PagingButton (string name)
	{
		var go = new GameObject (name);
		go.AddComponent<Image> ();
		go.AddComponent<SceneObject> ();
		return go.AddComponent<Button> ();
	}
}
