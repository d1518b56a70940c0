/*
 * Gives a UI GameObject shorthand control over tapping, visibility, alpha, position, image and
 * click handlers, applying each setting to every Graphic and Button beneath it. The component
 * accessors add a component when it is missing. Nested SceneObjects keep their own disabled state:
 * when a parent is re-enabled, it re-applies false to each child that holds false. A static
 * name-keyed cache lets Find skip the search while キャッシュをする is true, and キャッシュリセット empties it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Events;

namespace com.galreno.adv
{
	

[ExecuteInEditMode]
	public class SceneObject : MonoBehaviour
	{
		
		/// <summary>
		/// Entries are never checked for destruction, so call キャッシュリセット once cached objects may be
		/// gone.
		/// </summary>
		public static Dictionary<String,SceneObject> cacheSceanObject = new Dictionary<string, SceneObject> ();
		public static bool キャッシュをする = false;
		
		/// <summary>
		/// Returns the existing component or adds one, so merely reading button, image or
		/// recttransform can change the GameObject.
		/// </summary>
		public T SafeGetComponent<T> () where T: Component
		{
			T t = gameObject.GetComponent<T> ();
			if (t == null) {
				t = gameObject.AddComponent<T> ();
			}
			return t;
		}

		

		public RectTransform recttransform {
			get {
				return SafeGetComponent<RectTransform> ();
			}
		}


		public String name {
			get {
				return gameObject.name;
			}
			set {
				gameObject.name = value;
			}
		}
		public Button button {
			get {
				return SafeGetComponent<Button> ();
			}
		}
		public Image image {
			get {
				return SafeGetComponent<Image> ();
			}
		}
		public Graphic graphic {
			get {
				return SafeGetComponent<Graphic> ();
			}
		}

		[HideInInspector]
		[SerializeField]
		protected bool _タップ可 = true;
		public bool タップ可 {
			get {
				return getタップ可 ();
			}
			set {
				setタップ可 (value);
			}

		}




		public void setタップ可 (bool b, bool 強制実行 = false)
		{
			if (強制実行 == false) {
				if (_タップ可 == b) {
					return;
				}
			}
			_タップ可 = b;
						
			// GetComponentsInChildren includes this object and the Graphics of nested
			// SceneObjects, so the whole subtree follows b.
			Graphic[] childlens = gameObject.GetComponentsInChildren<Graphic> ();
			
			foreach (Graphic item in childlens) {
				item.raycastTarget = b;
			}

			Button[] childbuttons = gameObject.GetComponentsInChildren<Button> ();
			foreach (Button item in childbuttons) {
				item.enabled = b;
			}


			// Re-disabling children whose own flag is false needs 強制実行, because their flag already
			// equals false and the early return would skip the work; without this step, enabling a
			// parent would re-enable them.
			if (b) {
				SceneObject[] childSceanObject = gameObject.GetComponentsInChildren<SceneObject> ();
			
				foreach (SceneObject item in childSceanObject) {
					if (item == this) {
						continue;
					}
					if (item.getタップ可 () == false) {
						item.setタップ可 (false, true);
					}
				}
			}



		}

		public bool getタップ可 ()
		{
			
			return _タップ可;
			
		}


		[SerializeField]
		[HideInInspector]
		protected bool _表示可 = true;

		public bool 表示可 {
			get {
				return get表示可 ();
			}
			set {
				set表示可 (value);
			}
		}

		public void set表示可 (bool b, bool 強制実行 = false)
		{
			if (強制実行 == false) {
				if (_表示可 == b) {
					return;
				}
			}
			_表示可 = b;

						
			Graphic[] childlens = gameObject.GetComponentsInChildren<Graphic> ();
			
			foreach (Graphic item in childlens) {
				// Disabling a Graphic hides it without deactivating its GameObject, so scripts and
				// coroutines keep running.
				item.enabled = b;
				
			}
			if (b) {
				SceneObject[] childSceanObject = gameObject.GetComponentsInChildren<SceneObject> ();
			
				foreach (SceneObject item in childSceanObject) {
					if (item == this) {
						continue;
					}
					if (item.get表示可 () == false) {
						item.set表示可 (false, true);
					}
				}
			}

		}

		public bool get表示可 ()
		{
			
			return _表示可;
			
		}

		protected float _アルファ = 1;
		public bool アクティブ {
			get {
				return getアクティブ ();
			}
			set {
				setアクティブ (value);
			}
		}
		public void setアクティブ (bool b)
		{			
			// Returns early only when both flags already equal b; otherwise each setter still
			// applies its own unchanged-value check.
			if (get表示可 () == b && getタップ可 () == b) {
				return;
			}
			set表示可 (b);
			setタップ可 (b);
		}
		public bool getアクティブ ()
		{
			return 表示可 && タップ可;
		}
		public void Start ()
		{
		}
		
		public void setX (float x)
		{
			recttransform.anchoredPosition = new Vector2 (x, recttransform.anchoredPosition.y);
		}

		public void setY (float y)
		{
			recttransform.anchoredPosition = new Vector2 (recttransform.anchoredPosition.x, y);
		}

		public void setPosition (Vector2 v2)
		{
			recttransform.anchoredPosition = v2;
		}

		private UnityAction onclickproc;
		public UnityAction getOnClick ()
		{
			return onclickproc;
		}

		/// <summary>
		/// RemoveAllListeners clears runtime listeners only, so each onClick or onClickCoroutine
		/// call replaces the previous handler, and onclickproc keeps it for getOnClick.
		/// </summary>
		public void onClick (Action<SceneObject> value)
		{
			button.onClick.RemoveAllListeners ();

			onclickproc = delegate() {
				value (this);
			};

			button.onClick.AddListener (onclickproc);
		}

		public void onClick<T> (Action<SceneObject,T> value, T p1)
		{
			button.onClick.RemoveAllListeners ();

			// p1 is captured at registration, so every later click passes the value given here.
			onclickproc = delegate() {
				value (this, p1);
			};

			button.onClick.AddListener (onclickproc);
		}

		public void onClick<T1,T2> (Action<SceneObject,T1,T2> value, T1 p1, T2 p2)
		{
			button.onClick.RemoveAllListeners ();

			onclickproc = delegate() {
				value (this, p1, p2);
			};

			button.onClick.AddListener (onclickproc);
		}


		public void onClickCoroutine (Func<SceneObject,IEnumerator> value)
		{
			button.onClick.RemoveAllListeners ();

			onclickproc = delegate() {
				// The coroutine runs on this SceneObject and stops if its GameObject is
				// deactivated.
				StartCoroutine (value (this));
			};

			button.onClick.AddListener (onclickproc);
		}

		public void onClickCoroutine<T> (Func<SceneObject,T,IEnumerator> value, T p1)
		{
			button.onClick.RemoveAllListeners ();

			onclickproc = delegate() {
				StartCoroutine (value (this, p1));
			};

			button.onClick.AddListener (onclickproc);
		}
		
		public void onClickCoroutine<T1,T2> (Func<SceneObject,T1,T2,IEnumerator> value, T1 p1, T2 p2)
		{
			button.onClick.RemoveAllListeners ();

			onclickproc = delegate() {
				StartCoroutine (value (this, p1, p2));
			};

			button.onClick.AddListener (onclickproc);
		}
		public void setColor (Color c)
		{

			image.color = c;
		}

		public float アルファ {
			get {
				return getアルファ ();
			}
			set {
				setアルファ (value);
			}
		}

		public void setアルファ (float a)
		{
			if (_アルファ == a) {
				return;
			}
			_アルファ = a;
	
			Graphic[] childlens = gameObject.GetComponentsInChildren<Graphic> ();
			
			foreach (Graphic item in childlens) {
				// Keeps each Graphic's RGB but overwrites its alpha with a, so any per-child alpha
				// differences are lost.
				item.color = new Color (item.color.r, item.color.g, item.color.b, a);
			}
		}

		public float getアルファ ()
		{
			return _アルファ;
		}
		
		public IEnumerator フェードイン (UniRx.IObserver<int> observer, float second)
		{
			yield return StartCoroutine (フェード (0, 1, second));
			// Emits a single 1 and completes once the fade ends, so the caller can wait on the
			// fade as an observable.
			observer.OnNext (1);
			observer.OnCompleted ();
		}
		public IEnumerator フェードイン (float second)
		{
			yield return StartCoroutine (フェード (0, 1, second));
		}
		
		public IEnumerator フェードアウト (UniRx.IObserver<int> observer, float second)
		{
			yield return StartCoroutine (フェード (1, 0, second));
			observer.OnNext (1);
			observer.OnCompleted ();
		}
		public IEnumerator フェードアウト (float second)
		{
			yield return StartCoroutine (フェード (1, 0, second));
		}
		
		public IEnumerator フェード (float startvalue, float endvalue, float second)
		{
			float startTime = Time.time;
			while (true) {
				// Mathf.Lerp clamps t to 0..1; for example, fading from 0 to 1 over 2 seconds
				// gives alpha 0.5 at 1 second and snaps to 1 once elapsed time passes 1.98
				// seconds, where the gap drops below 0.01.
				float t = (Time.time - startTime) / second;
				setアルファ (Mathf.Lerp (startvalue, endvalue, t));
				
				if (Mathf.Abs (getアルファ () - endvalue) < 0.010) {
					setアルファ (endvalue);
					yield break;
				}
				yield return 0;
			}
		}

		public void set画像 (string path)
		{
			// path is relative to a Resources folder and must load a Texture2D; the sprite covers
			// the whole texture with its pivot at the bottom-left.
			Texture2D tex2D = Resources.Load (path) as Texture2D;

			image.sprite = Sprite.Create (tex2D, new Rect (0, 0, tex2D.width, tex2D.height), Vector2.zero);

		}

		public void set画像 (Sprite s)
		{
			
			image.sprite = s;
			
		}
		

		public static void キャッシュリセット ()
		{
			cacheSceanObject = null;
			cacheSceanObject = new Dictionary<string, SceneObject> ();
		
		}
		
		
		
		
		
		
		
		public static SceneObject Find (String objname)
		{
			// With caching on, a hit returns without searching; only successful lookups are
			// stored, so a missing name is searched again on every call.
			if (キャッシュをする) {
				if (cacheSceanObject.ContainsKey (objname)) {
					return cacheSceanObject [objname];
				}
			}

			GameObject go = GameObject.Find (objname);
			if (go == null) {
				return null;
			}
			SceneObject sceanob = go.getSceanObject ();
			if (sceanob == null) {
				return null;
			}
			if (キャッシュをする) {
				cacheSceanObject.Add (objname, sceanob);
			}

			return sceanob;
		}
		private void OnValidate ()
		{
			if (アルファ != _アルファ) {
				アルファ = _アルファ;
			}
			
			if (タップ可 != _タップ可) {
				タップ可 = _タップ可;
			}
			if (表示可 != _表示可) {
				表示可 = _表示可;
			}

		}
		
	}
}
