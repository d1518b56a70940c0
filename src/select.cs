/*
 * Stage select screen for stages 1 to 10: cleared stages show a clear mark, and stages up to one
 * past the highest cleared one can be tapped to load that stage's scene.
 */
using UnityEngine;
using com.galreno;
using com.galreno.adv;

public class select : MonoBehaviour {

	// Use this for initialization
	void Start () {

		int clearstage = int.Parse (GameStat.get値 ("クリアステージ", "0"));

		for (int i = 1; i < 11; i++){

			SceneObject.Find ("st" + i + "clear").setアクティブ (clearstage >= i);
			// With クリアステージ 3, stages 1 to 4 are tappable at full alpha and stages 5 to 10 are
			// dimmed to 0.5.
			SceneObject.Find ("st" + i).setタップ可 (clearstage + 1 >= i);
			SceneObject.Find ("st" + i).setアルファ ((clearstage + 1 >= i) ? 1 : 0.5f);

			SceneObject.Find ("st" + i).onClick<string> (onTapst, i.ToString());
		}


		SceneObject.Find ("戻る").onClick (onTap戻る);

	}

	public void onTap戻る(SceneObject me){

        GameEnv.シーン削除("select");

        GameEnv.se再生 ("cancel");
	}

	public void onTapst(SceneObject me,string stnum){

		GameEnv.se再生 ("ok");
		GameEnv.シーン移動 ("st"+stnum);
	}
}
