/*
 * Keeps a name-to-GameView registry filled by each view's Awake and controls which view is
 * visible. Every change of the visible name goes through the 表示中のview名 setter, which moves the old
 * name into 前回のview名. _show then hides that previous view, shows the current one, and raises
 * onHide before onShow. An optional ordered name list drives showNext and showBefore with
 * wraparound, and show keeps the list index in step.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;


namespace com.galreno.adv {
	public class GameViews : MonoBehaviour {
		Dictionary<string , GameView> views=new Dictionary<string, GameView>();
		
		public Action<string> onShow;
		public Action<string> onHide;
		
		[HideInInspector]
		public int 現在の順番=0;
		
		[HideInInspector]
		public string 前回のview名=string.Empty;
		[HideInInspector]
		public string 現在のview名=string.Empty;
		
		public string get表示中のView名() {
			return this.現在のview名;
		}
		protected void set表示中のView名(string s) {
			this.前回のview名=this.現在のview名;
			this.現在のview名=s;
		}
		
		#region private
		List<string> 順番=new List<string>();
		
		public string 表示中のview名 {
			
			get{ return 現在のview名;}
			set{
				this.前回のview名=this.現在のview名;
				this.現在のview名=value;
			}
			
		}
		#endregion
		
		/// <summary>
		/// Duplicate names are rejected, so the first view registered under a name wins.
		/// </summary>
		public void regist(string name , GameView g) {
			if(views.ContainsKey(name)){
				Debug.LogError("同一名のGameViewを登録しようとしました。name="+name);
				return ;
			}
			views.Add(name , g);
		}
		
		public void set順序(List<string> names){
			// Keeps the caller's list object, so later changes to it change the order. An index past
			// the new list's end starts again at 0.
			順番=names;
			// Keeps the caller's list object; an index past the new list's end restarts at 0.
			if(現在の順番>=順番.Count) 現在の順番=0;
		}
		public void showNext() {
			if(順番.Count==0){
				Debug.Log("順序が指定されていません");
				return ;
			}
			
			int n;
			// Wraps around: with three names and index 2, the next index is 0.
			if(現在の順番==順番.Count-1){
				n=0;
			}else{
				n=現在の順番+1;
			}
			if(views.ContainsKey(順番[n])==false){
				Debug.Log("存在しないGameViewを呼びました name="+順番[n]);
				return ;
			}
			現在の順番=n;
			表示中のview名=順番[n];
			_show();
		}
		public void showBefore() {
			if(順番.Count==0){
				Debug.Log("順序が指定されていません");
				return ;
			}
			
			int n;
			// Index 0 wraps to the last name.
			if(現在の順番==0){
				n=順番.Count-1;
			}else{
				n=現在の順番-1;
			}
			if(views.ContainsKey(順番[n])==false){
				Debug.Log("存在しないGameViewを呼びました name="+順番[n]);
				return ;
			}
			現在の順番=n;
			表示中のview名=順番[n];
			_show();
		}
		public virtual void show(string name , bool force=false) {
			// Showing the already visible view returns early, so onShow is not raised again.
			if(name==表示中のview名) return ;
			if(views.ContainsKey(name)==false){
				Debug.Log("存在しないGameViewを呼びました name="+name);
				return ;
			}
			
			if(順番.Count!=0){
				//順序区間がある場合は
				//現在の順番を書き換える
				int n=順番.IndexOf(name);
				// For a name outside the order, the index is kept without force and reset to 0
				// with force; the view is shown either way.
				if(n<0){
					if(force==false){
						Debug.Log("順番中に存在しないViewを呼びましていますよ？ name="+name);
					}else{
						現在の順番=0;
					}
				}else{
					現在の順番=n;
				}
			}
			
			表示中のview名=name;
			_show();
		}
		
		//順番指定の場合
		public virtual void show(int num) {
			// After hide the name is empty, so the same index can be shown again.
			if(num==現在の順番 && 表示中のview名!=string.Empty) return ;
			if(num<0 || num>=順番.Count) {
				Debug.Log("指定した番号が不正です num="+num);
				return ;
			}
			string name=順番[num];
			if(views.ContainsKey(name)==false){
				Debug.Log("存在しないGameViewを呼びました name="+name);
				return ;
			}
			表示中のview名=name;
			現在の順番=num;
			_show();
		}
		
		
		
		
		public virtual void hide() {
			// Setting an empty name moves the current name into 前回のview名, which _hide then hides.
			表示中のview名=string.Empty;
			_hide();
		}
		//親階層で作動
		protected virtual void _show() {
			_hide();
			views[現在のview名].show();
			if(onShow!=null) onShow(現在のview名);
			
			
		}
		protected void _hide() {
			if(views.ContainsKey(前回のview名)==true){
				views[前回のview名].hide();
			}
			// onHide fires even when the previous name is empty or unregistered, as on the first
			// show.
			if(onHide!=null) onHide(前回のview名);
			
		}
		
		
		/// <summary>
		/// Returns null when no active object has that name or it has no GameViews.
		/// </summary>
		public static GameViews Find(string objname) {
			GameViews ret=null;
			GameObject go=GameObject.Find(objname);
			if(go==null){
				return ret;
			}
			var found=go.GetComponent<GameViews>();
			if(found==null)  {
				return ret;
			}
			
			return found;
		}
		
		
		
		
		
		void OnValidate(){
			this.gameObject.GetComponent<RectTransform>().anchoredPosition=new Vector2(0,0);
			this.gameObject.GetComponent<RectTransform>().anchorMin=new Vector2(0,0);
			this.gameObject.GetComponent<RectTransform>().anchorMax=new Vector2(1,1);
			this.gameObject.GetComponent<RectTransform>().sizeDelta=new Vector2(0,0);
			this.gameObject.GetComponent<RectTransform>().pivot=new Vector2(0.5f,0.5f);
		}
	}
}
