/*
 * Links Animator triggers to queued callbacks. playアニメーション stores an Animation情報 under clip名_イベント名
 * and fires its trigger. When an animation event or AnimationStateCheck reports an event for a
 * clip, onCallbackアニメーションRaw looks the entry up by clip name and event name. A coroutine then runs
 * the entry's queued actions, one per frame, and removes the entry. The reported clip name must
 * equal the stored clip名, which defaults to the trigger name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.galreno.adv {
	[RequireComponent(typeof(Animator))]
	public class GameAnimatorBridge : MonoBehaviour {

		private Animator _animator;

		Dictionary<string,Animation情報> infolist = new Dictionary<string, Animation情報> ();

		/// <summary>
		/// Lazily caches the Animator. If the object has none, it logs and returns null;
		/// RequireComponent normally makes sure one exists.
		/// </summary>
		Animator animator{
			get{
				if (this._animator == null) {
					this._animator = this.GetComponent<Animator> ();
					if (this._animator == null) {
						Debug.Log ("AnimatorがないGameObjectにGameAnimatorBridgeが割り当てられています");
						return null;
					}
				}
				return this._animator;
			}
		}

		public override string ToString (){
			string s = string.Empty;
			foreach (KeyValuePair<string, Animation情報> kvp in this.infolist) 
			{
				s += kvp.Value.ToString () + "\n";
			}
			return string.Format(s);
		}

		/// <summary>
		/// アニメーションを再生。一度に同時挿してできのは１種類のアニメーションです
		/// </summary>
		public GameAnimatorBridge playアニメーション(Animation情報 info){
			// A duplicate name replaces the stored entry after logging an error, so the next
			// callback runs only the newest entry's actions.
			if (this.infolist.ContainsKey (info.name) == true) {
				Debug.LogError ("同一のAnimation情報がすでに登録されています name=" + info.name);
				this.infolist [info.name] = info;
			} else {
				this.infolist.Add (info.name, info);
			}
			this.animator.SetTrigger (info.トリガー名);
			return this;
		}

		public void onCallbackアニメーションRaw(string イベント名,string アニメーション名) {

			// For example, clip "Open" with event "finish" looks up "Open_finish". That matches
			// new Animation情報("Open"), whose clip名 defaults to the trigger name and whose イベント名
			// defaults to finish.
			string 一時データキー = アニメーション名 + "_" + イベント名;
			if (this.infolist.ContainsKey (一時データキー) == false) {
				Debug.Log ("指定されたAnimation情報がありません name=" + 一時データキー);
				return;
			}

			// The entry stays in infolist while the coroutine runs. A repeated callback before the
			// coroutine ends starts a second coroutine that takes actions from the same queue.
			StartCoroutine (this.executer (this.infolist [一時データキー]));
		}
		public void onCallbackアニメーション(string イベント名) {
			// Uses the first current clip on layer 0, so the event is matched against that clip's
			// name.
			AnimatorClipInfo clipInfo = this.animator.GetCurrentAnimatorClipInfo (0) [0];
			this.onCallbackアニメーションRaw (イベント名, clipInfo.clip.name);
		}

		/// <summary>
		/// Runs one action per frame until the queue is empty; a null action is skipped but still
		/// uses up a frame. For example, three queued actions run over three frames, and then the
		/// entry is removed.
		/// </summary>
		IEnumerator executer(Animation情報 info){
			while (true) {
				if (info.キュー数 <= 0) {
					break;
				}
				System.Action a = info.getアニメアクション ();
				if (a != null) {
					a ();
				}
				yield return 0;
			}

			// An entry registered again under the same name while this ran is left for its own run.
			if (this.infolist.ContainsKey (info.name) && this.infolist [info.name] == info) {
				this.infolist.Remove (info.name);
			}
			info = null;
		}

		/// <summary>
		/// Returns null when no active object has this name or when that object lacks the
		/// component.
		/// </summary>
		public static GameAnimatorBridge Find(string objname){
			GameAnimatorBridge bridge = null;

			GameObject obj = GameObject.Find (objname);

			if (obj == null) {
				return bridge;
			}

			GameAnimatorBridge co = obj.GetComponent<GameAnimatorBridge> ();

			if (co == null) {
				return bridge;
			}

			return co;
		}
	}

	/// <summary>
	/// Builds its name from トリガー名 and イベント名, while Animation情報 builds it from clip名 and イベント名.
	/// </summary>
	public class Animationアクション情報 {
		public string トリガー名;
		public string clip名;
		public string イベント名;
		Queue<System.Action> actions = new Queue<System.Action>();

		public string name{
			get{
				return this.トリガー名 + "_" + this.イベント名;
			}
		}
		public int キュー数{
			get{
				return this.actions.Count;
			}
		}

		public override string ToString (){
			return string.Format("[Animation情報: name={0}, キュー数={1}]",this.name,this.キュー数);
		}
	}
	/// <summary>
	/// アニメーションの取扱情報
	/// </summary>
	public class Animation情報 {

		public string トリガー名;
		/// <summary>
		/// アニメーションクリップ
		/// &#64;note 何もセットされていないのセット位置でclip名を指定します
		/// </summary>
		public string clip名;
		public string イベント名;
		Queue<System.Action> actions = new Queue<System.Action>();

		public Animation情報(string _トリガー名,string _イベント名){
			this.トリガー名 = _トリガー名;
			// clip名 defaults to the trigger name. Set it after construction when the clip has a
			// different name, because the callback key is built from the clip name.
			this.clip名 = _トリガー名;
			this.イベント名 = _イベント名;
		}
		public Animation情報(string _トリガー名){
			this.トリガー名 = _トリガー名;
			this.clip名 = _トリガー名;
			this.イベント名 = "finish";
		}

		public string name{
			get{
				return this.clip名 + "_" + this.イベント名;
			}
		}
		public int キュー数{
			get{
				return this.actions.Count;
			}
		}

		public override string ToString (){
			return string.Format("[Animation情報: name={0}, キュー数={1}]",this.name,this.キュー数);
		}

		/// <summary>
		/// Replaces anything already queued with this single action.
		/// </summary>
		public Animation情報 setアニメアクション(System.Action a){
			this.actions.Clear ();
			this.actions.Enqueue(a);
			return this;
		}
		/// <summary>
		/// Replaces the queue with all the given actions, in order. An empty array leaves the queue
		/// empty, so the next callback removes the entry without running anything.
		/// </summary>
		public Animation情報 setアニメアクション(params System.Action[] a){
			this.actions.Clear ();
			for (int i = 0; i < a.Length; i++) {
				this.actions.Enqueue(a[i]);
			}
			return this;
		}

		/// <summary>
		/// Dequeue throws on an empty queue; executer checks キュー数 before each call.
		/// </summary>
		public System.Action getアニメアクション(){
			return this.actions.Dequeue ();
		}
	}
}
