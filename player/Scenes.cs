// The host's part: the scenes in build order, each built with what its objects carry (the scene
// files are not written; see shared/DESIGN.md "Player"). Built are what a script reaches through an
// inspector field or a component of its own object, and each scene's table (Layout): its panels and
// the starting state of the objects that its script reads back. Every other object a script looks
// up by name is the engine's blank placeholder.
using System;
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

	/// <summary>Where a scene parks its panels: off-screen, until GameView.show moves one to (0, 0).</summary>
	static readonly Vector2 Parked = new Vector2 (2000, 0);

	/// <summary>The item close-ups that commonItems opens, in every stage's UpViews.</summary>
	const string CommonCloseUps = "アップコイン アップ見取り図 アップトランプの模様 アップ文字の書かれた紙 アップドライバー アップ数字の書かれたメモ " +
		"アップ缶切り アップ電球 アップロッカールームの鍵 アップカラーシート アップ割引チケット アップDINERの鍵";

	/// <summary>
	/// What each scene's file holds that its scripts read, a line each: a GameViews and its GameView
	/// panels ("Views: pri1 pri2"; UpViews is a GameViewsForFront), the objects that start hidden
	/// (set表示可 false) or inactive (setアクティブ false), and the objects that sit inside a panel
	/// ("in bg1: タップ"), reachable only while it is on screen.
	/// </summary>
	static readonly Dictionary<string, string[]> Layout = new Dictionary<string, string[]> {
		{ "title", new[] { "views: Title" } },
		{ "gamefront", new[] { "UIViews: メニューview ヒントview ジョイント待ちview ジョイントview オールクリアview howtoview" } },
		{ "st0", new[] {
			"Views: bg1",
			"UpViews: " + CommonCloseUps,
			"in bg1: タップ txt1 txt2 txt3 txt4 txt5 txt6 txt7",
			"hidden: txt2 txt3 txt4 txt5 txt6 txt7",
		} },
		{ "st1", new[] {
			"Views: pri1 pri2",
			"UpViews: pir1_rakugaki pir2_hole pir1_door pir1_out pir1_plate アップ_fork アップ_key " + CommonCloseUps,
			"inactive: 移動_pri1_pri2 st1_地下牢2_透明_穴 pir2_hole_tate_穴",
		} },
		{ "st2", new[] {
			"Views: pri1 pri2 cry1 sok1",
			"UpViews: pir1_rakugaki cry1_box sok1_box sok1_door1 sok1_door1_lock " +
				"cry1_conffin cry1_conffin_01 cry1_conffin_02 cry1_conffin_03 cry1_conffin_04 アップ_memo1 アップ_memo2 " + CommonCloseUps,
			"hidden: ダイヤル01_1 ダイヤル01_2 ダイヤル01_3 ダイヤル01_4 ダイヤル01_5 ダイヤル02_1 ダイヤル02_2 ダイヤル02_3 ダイヤル02_4 ダイヤル02_5 " +
				"ダイヤル03_1 ダイヤル03_2 ダイヤル03_3 ダイヤル03_4 ダイヤル03_5 ダイヤル04_1 ダイヤル04_2 ダイヤル04_3 ダイヤル04_4 ダイヤル04_5 " +
				"conffin_top st2_リセット背景 st2半透明1 st2半透明2 st2半透明3 st2半透明4 st2半透明5",
			"inactive: conffin_top_open",
		} },
		{ "st3", new[] {
			"Views: pri1 pri2 cry1 sok1 sta1",
			"UpViews: pir1_rakugaki cry1_box sat1_cmm_box_top sat1_cmm_box_under sok1_st3_box sok1_st3_box_lock sok1_st3_box_open " +
				"sat1_nabe sat1_koge_base sat1_koge_up sat1_door sat1_door_lock_base アップ_spoon アップ_handle_parts " + CommonCloseUps,
			"hidden: st3_リセット背景 st3半透明1 st3半透明2 sat1_koge_base_spoon1 sat1_koge_base_spoon2 sat1_koge_base_spoon3 sat1_up_koge2 sat1_up_koge3 " +
				"sat1_door_handle_parts1 sat1_door_handle_parts2 sat1_door_handle_parts3 sat1_door_handle0 sat1_door_handle1 sat1_door_handle2 sat1_door_handle3 sat1_door_handle4 sat1_door_handle5",
			"inactive: sat1_nabe_透明 sat1_koge_base_透明2",
		} },
		{ "st4", new[] {
			"Views: bg1 pri1 pri2 cry1 sok1 sta1 hal1",
			"UpViews: pir1_rakugaki sat1_cmm_box_top sat1_cmm_box_under cry1_st4_box cry1_box_open " +
				"hal1_vase hal1_shiika hal1_table hal1_door hal1_door_lock アップ_coin1 アップ_coin2 アップ_coin3 アップ_knife アップ_key " + CommonCloseUps,
			"in bg1: タップ txt1 txt2 txt3",
			"hidden: txt2 txt3 cry1_box_coin_anm1 sat1_cmm_box_anm1 sat1_cmm_box_anm2",
			"inactive: hal1_vase_coin",
		} },
		{ "st5", new[] {
			"Views: lib1 lib2 lab1 lab2",
			"UpViews: lib2_vase lab2_vase lib1_light lab1_共通_scope lib1_exit lib1_book lib1_shelf lab1_crystal_blue lab1_crystal_green lab1_crystal_red " +
				"lab1_crystal_violet lab1_table lab2_tuble アップ_tube_4 アップ_memo2 lab2_stove lib1_table アップ_memo1 " +
				"アップ_tube_blue アップ_tube_green アップ_tube_red アップ_tube_violet " + CommonCloseUps,
			"hidden: book_tap1 book_tap2 book_tap3 book_tap4 lib1_exit2 lib1_exit3 st5_リセット_背景 crystal_blue2 crystal_green2 crystal_red2 crystal_violet2 lab2_stove_memo",
			"inactive: lib1_exit_透明2",
		} },
		{ "st6", new[] {
			"Views: lib1 lib2 lab1 lab2 tow hal2",
			"UpViews: lab1_共通_scope hal2_door_lock hal2_door hal2_vase_st6 hal2_vase_bot1 hal2_vase_bot2 hal2_vase_bot3 hal2_vase_bot4 " +
				"lab2_vase_bot1 lab2_vase_bot2 lab2_vase_bot3 lab2_vase_bot4 lab2_vase_st6 lib1_light lib2_vase_bot1 lib2_vase_bot2 lib2_vase_bot3 lib2_vase_bot4 " +
				"lib2_vase_st6 tow_vase_bot1 tow_vase_bot2 tow_vase_bot3 tow_vase_bot4 tow_vase アップ_crystal " + CommonCloseUps,
			"hidden: st6_lock_1 st6_lock_2 st6_lock_3 st6_lock_4 st6_lock_5 st6_lock_6 st6_lock_7 st6_lock_8 st6_lock_9 st6_lock_10 st6_lock_11",
		} },
		{ "st7", new[] {
			"Views: lib1 lib2 lab1 lab2 tow hal2 sat2 kit",
			"UpViews: kit_pig sat2_door_lock sat2_door kit_puzzle sat2_wine kit_rack アップ_cloth1 アップ_cloth3 アップ_cloth2 " + CommonCloseUps,
			"hidden: st7_リセット_背景 st7_半透明_btn1 st7_半透明_btn2 st7_半透明_btn3 st7_半透明_btn4 st7_半透明_btn5 sat2_wine_anm1 sat2_wine_anm2",
		} },
		{ "st8", new[] {
			"Views: lib1 lib2 lab1 lab2 tow hal2 sat2 kit sok2 cry1 cry2",
			"UpViews: sok2_chest cry2_symbol1 cry2_symbol2 cry1_symbol3 cry1_symbol4 sok2_door_lock sok2_door " +
				"アップ_plate kit_puzzle kit_pig_hint kit_pig_st8 sok2_lanp アップ_oillamp " + CommonCloseUps,
			"hidden: Dsp半透明1 Dsp半透明2 Dsp半透明3 kit_pig_oill kit_pig2 obj_kit_pig2",
			"inactive: kit_puzzle_plate kit_共通_ぶた2 kit_pig_透明2",
		} },
		{ "st9", new[] {
			"Views: bg1 lib1 lib2 lab1 lab2 tow hal2 sat2 kit sok2 cry1 cry2 pri3",
			"UpViews: cry2_symbol1 cry2_symbol2 cry1_symbol3 cry1_symbol4 pri3_lock " +
				"アップ_ingot sok2_chest_open sok2_chest_st9 pri3_key アップ_key " + CommonCloseUps,
			"hidden: pri3_lock_stick1_2 pri3_lock_stick1_3 pri3_lock_stick1_4 pri3_lock_stick2_2 pri3_lock_stick2_3 pri3_lock_stick2_4 " +
				"pri3_lock_stick3_2 pri3_lock_stick3_3 pri3_lock_stick3_4 pri3_lock_stick4_2 pri3_lock_stick4_3 pri3_lock_stick4_4 " +
				"pri3_lock_bar2 pri3_lock_bar3 pri3_lock_bar4 txt2 txt3 txt4 txt5 txt6",
			"inactive: 移動2_cry2_pri3",
			"in bg1: タップ txt1 txt2 txt3 txt4 txt5 txt6",
		} },
		{ "st10", new[] {
			"Views: hal2 hal3 hal4 bg_bad bg_true",
			"UpViews: hall3_run hall3_chand4 hall3_handle_wall hall3_handle_high アップ_sword hall4_throne hall4_deer_l hall4_deer_r " +
				"hall4_throne_arm_l hall4_throne_arm_r hall2_door アップ_handle hall2_chand1 " + CommonCloseUps,
			"hidden: txt2 txt3 txt4 txt5 txt6 txt7 txt8 txt9 txt10 txt11 txt12 txt13 txt14 imgTrue btxt2 btxt3 btxt4 btxt5 btxt6 btxt7 imgBad " +
				"run2 run3 run4 hall3_handle0 hall3_handle1 hall3_handle2 hall3_handle3 hall3_handle4 hall3_handle5 hall3_handle6 " +
				"hall3_handle7 hall3_handle8 hall3_handle9 hall3_handle10 hall3_handle11 chand2 chand3 chand4 obj_hal3_chair_anm obj_hal3_chair2 " +
				"hal4_sword2 st10_リセット_背景右 st10_リセット_背景左 hall4_deer_r_tuno_l2 hall4_deer_r_tuno_r2 hall4_deer_l_tuno_l2 hall4_deer_l_tuno_r2",
			"inactive: hal4_sword hall3_handle_wall_透明2",
			"in bg_true: タップ_true txt1 txt2 txt3 txt4 txt5 txt6 txt7 txt8 txt9 txt10 txt11 txt12 txt13 txt14 imgTrue",
			"in bg_bad: タップ_bad btxt1 btxt2 btxt3 btxt4 btxt5 btxt6 btxt7 imgBad",
		} },
	};

	public static void Register ()
	{
		Engine.ClearScenes ();
		Engine.OnScreen = OnScreen;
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

	/// <summary>A scene's root object, named after the scene, carrying its script, after the objects of the scene's table.</summary>
	static T Root<T> (string scene) where T : Component
	{
		Build (scene);
		return new GameObject (scene + "シーン").AddComponent<T> ();
	}

	/// <summary>Builds a scene's table; each name is the unwritten scene's object of that name.</summary>
	static void Build (string scene)
	{
		string[] lines;
		if (!Layout.TryGetValue (scene, out lines)) return;
		foreach (string line in lines) {
			string[] parts = line.Split (new[] { ": " }, 2, StringSplitOptions.None);
			foreach (string name in parts [1].Split (' ')) {
				if (parts [0] == "hidden") {
					SceneObject.Find (name).set表示可 (false);
				} else if (parts [0] == "inactive") {
					SceneObject.Find (name).setアクティブ (false);
				} else if (parts [0].StartsWith ("in ")) {
					GameObject.Find (name).transform.SetParent (GameObject.Find (parts [0].Substring (3)).transform);
				} else {
					Panel (parts [0], name);
				}
			}
		}
	}

	/// <summary>A GameView panel under its GameViews, parked off-screen before its Awake records where it sits.</summary>
	static void Panel (string views, string name)
	{
		GameObject parent = GameObject.Find (views);
		if (parent.GetComponents<GameViews> ().Length == 0) {
			if (views == "UpViews") parent.AddComponent<GameViewsForFront> ();
			else parent.AddComponent<GameViews> ();
		}
		GameObject panel = GameObject.Find (name);
		panel.transform.SetParent (parent.transform);
		panel.GetComponent<RectTransform> ().anchoredPosition = Parked;
		panel.AddComponent<GameView> ();
	}

	/// <summary>A tap reaches an object only while each panel that holds it is on screen, as on a device.</summary>
	static bool OnScreen (GameObject go)
	{
		for (Transform t = go.transform; t != null; t = t.parent) {
			if (t.GetComponents<GameView> ().Any (v => !Showing (v))) return false;
		}
		return true;
	}

	/// <summary>True while the panel is on screen, where GameView.show puts it: at (0, 0).</summary>
	public static bool Showing (GameView panel)
	{
		Vector2 p = panel.GetComponent<RectTransform> ().anchoredPosition;
		return p.x == 0 && p.y == 0;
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
