/*
 * Extension that returns a GameObject's SceneObject component, or null when absent.
 */
using UnityEngine;


namespace com.galreno.adv {
public static class GameObjectExtension {

		public static SceneObject getSceanObject(this GameObject gameObject) {
			return gameObject.GetComponent<SceneObject>();
		}
	}
}
