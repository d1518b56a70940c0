/*
 * Builds an interstitial ad component on a given GameObject from a slot (枠情報) and an ad provider
 * entry (広告ASP).
 */
using UnityEngine;

namespace com.galreno.ad {
	/// <summary>
	/// アタッチを生成
	/// </summary>
	public class InterstitialAttach : MonoBehaviour {

		public const string ADTYPE_INTERSTITIAL = "interstitial";

		public static IInterstitialAttach インターステシャル生成(GameObject 割当GO,枠情報 w,広告ASP a){

			// Returns null unless 広告タイプ is "interstitial", and also when ASP名 is not one of nend,
			// goodad, zucks or googleads.
			if (w.広告タイプ != ADTYPE_INTERSTITIAL) {
				Debug.Log ("バナーの広告タイプが不正です name=[" + w.広告タイプ + "]");
				return null;
			}

			IInterstitialAttach ia;
			if (a.ASP名 == "nend") {
				ia = 割当GO.AddComponent<NendInterstatialAttach> ();
			} else if (a.ASP名 == "goodad") {
				ia = 割当GO.AddComponent<GoodadInterstatialAttach> ();
			} else if (a.ASP名 == "zucks") {
				ia = 割当GO.AddComponent<ZucksInterstatialAttach> ();
			} else if (a.ASP名 == "googleads") {
				ia = 割当GO.AddComponent<GoogleAdsInterstatialAttach> ();
			} else {
				return null;
			}
			if (ia == null) {
				return null;
			}
			割当GO.name = a.ASP名+w.枠名+")";
			// Parameters are applied before build, because build reads plist. Keys that the chosen
			// adapter does not list are silently dropped.
			foreach (広告ASPパラメータ p in a.パラメータリスト) {
				ia.setparam (p.パラメーター名, p.値);
			}
			ia.build ();

			return ia;
		}

	}
}
