/*
 * A UI panel that is shown by moving its anchored position to the origin and hidden by restoring
 * the position recorded in Awake. On Awake it registers under its GameObject name with a GameViews
 * manager: its parent's when no manager name is set, otherwise the one looked up by name.
 * OnValidate switches its RectTransform between full stretch and a fixed 640x1136 centered box.
 */
using UnityEngine;
using UnityEngine.UI;


namespace com.galreno.adv {
	public class GameView : MonoBehaviour {
		
		Vector3 firstpos;
		RectTransform myRectTransform;
		
		public bool 動的な画面サイズ=false;
		
		public string 管理Views名=null;
		void Awake() {
			
			
			myRectTransform = this.gameObject.GetComponent<RectTransform>();
			// hide returns here, so the position set in the scene acts as the hidden position.
			firstpos = myRectTransform.anchoredPosition;
			
			if(管理Views名==null || 管理Views名==string.Empty){
				var c = this.gameObject.transform.parent.GetComponent<GameViews>();
				if(c==null){
					Debug.LogError("管理Views名が未指定のGameViewのParentにGameViewsが存在しません。name="+this.gameObject.name);
					return ;
				}
				c.regist( this.gameObject.name , this );
			}else{
				// The lookup goes through GameObject.Find, so the named manager object must be
				// active when this Awake runs.
				var c = GameViews.Find(管理Views名);
				if(c==null){
					Debug.LogError("GameViewの登録中にエラー。GameViewsの名前が不正です");
					return ;
				}
				c.regist( this.gameObject.name , this );
			}
		}
		public void show() {
			// Keeps the world z value while centering x and y.
			myRectTransform.anchoredPosition = (new Vector3(0 ,0 ,myRectTransform.position.z));
		}
		public void hide() {
			myRectTransform.anchoredPosition = firstpos;
		}
		
		
		void OnValidate(){
			if(動的な画面サイズ){
				this.gameObject.GetComponent<RectTransform>().anchorMin=new Vector2(0,0);
				this.gameObject.GetComponent<RectTransform>().anchorMax=new Vector2(1,1);
				this.gameObject.GetComponent<RectTransform>().sizeDelta=new Vector2(0,0);
				this.gameObject.GetComponent<RectTransform>().pivot=new Vector2(0.5f,0.5f);
			}else{
				this.gameObject.GetComponent<RectTransform>().anchorMin=new Vector2(0.5f,0.5f);
				this.gameObject.GetComponent<RectTransform>().anchorMax=new Vector2(0.5f,0.5f);
				this.gameObject.GetComponent<RectTransform>().sizeDelta=new Vector2(640,1136);
				this.gameObject.GetComponent<RectTransform>().pivot=new Vector2(0.5f,0.5f);
			}
		}
	}
}
