/*
 * Adds a stack of overlaid views to GameViews. showTop pushes a name and shows it, while hide pops
 * the top and shows the view beneath it again. Plain show calls clear the stack first. 表示中か is set
 * to true whenever a view is shown and false when hide starts.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Collections;
using System;


namespace com.galreno.adv {
	public class GameViewsForFront : GameViews {
		
		[Button("dump","情報をダンプする")]
		public bool dumpbutton_placeholder;
		
		public Stack<string> views=new Stack<string>();
		public int views数 {
			get{
				return views.Count;
			}
		}
		public bool 表示中か;
		
		public void showTop(string name) {
			views.Push(name);
			base.show(name,false);
		}
		public override void show(int num) {
			if(views.Count>0){
				views.Clear();
			}
			base.show(num);
		}
		
		
		public override void show(string name , bool force=false) {
			if(views.Count>0){
				views.Clear();
			}
			base.show(name , force);
		}
		
		public void hide_force() {
			views.Clear();
			hide();
		}
		
		
		protected override void _show() {
			表示中か=true;
			base._show();
		}
		
		/// <summary>
		/// With A and B pushed, hide pops B and hides it, then shows A, which sets 表示中か back to
		/// true through _show.
		/// </summary>
		public override void hide() {
			表示中か=false;
			if(views.Count>0){
				views.Pop();
			}
			base.hide();
			
			
			if(views.Count>0){
				string name=views.Peek();
				base.show(name,false);
			}
		}
		
		
		public override string ToString() {
			string s=String.Empty;
			int cnt= 0;
			foreach(var ss in views){
				s+="重なったview["+cnt+"]"+ss+"\n";
				cnt++;
			}
			return s;
		}
		public void dump() {
			Debug.Log(ToString());
		}
		
		/// <summary>
		/// Hides the base Find so callers get the front-view type directly.
		/// </summary>
		public static new GameViewsForFront Find(string objname) {
			
			GameObject go=GameObject.Find(objname);
			if(go==null){
				return null;
			}
			var found=go.GetComponent<GameViewsForFront>();
			if(found==null)  {
				return null;
			}
			
			return found;
		}
	}
}
