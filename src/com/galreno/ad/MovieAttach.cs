/*
 * Builds a movie ad component. Only 広告タイプ "movie" with ASP名 "maio" yields a MaioMovieAttach; any
 * other combination returns null.
 */
using UnityEngine;

namespace com.galreno.ad {
	/// <summary>
	/// アタッチを生成
	/// </summary>
	public class MovieAttach : MonoBehaviour {

		public const string ADTYPE_MOVIE = "movie";

		public static IMovieAttach 動画広告生成(GameObject 割当GO,枠情報 w,広告ASP a){

			if (w.広告タイプ != ADTYPE_MOVIE) {
				Debug.Log ("バナーの広告タイプが不正です name=[" + w.広告タイプ + "]");
				return null;
			}

			IMovieAttach ia;
			if (a.ASP名 == "maio") {
				ia = 割当GO.AddComponent<MaioMovieAttach> ();
			} else {
				return null;
			}
			if (ia == null) {
				return null;
			}
			foreach (広告ASPパラメータ p in a.パラメータリスト) {
				ia.setparam (p.パラメーター名, p.値);
			}
			// For example, a slot whose 枠名 is "top" gives the object the name "maio[movie](top)".
			割当GO.name = a.ASP名 + "[" + w.広告タイプ + "](" + w.枠名 + ")" ;
			ia.build ();

			return ia;
		}

	}
}
