/*
 * Drives stage 9 of a scene-based puzzle game. It adds a gamebase component, waits for that
 * component's ready callback, then wires the stage's tappable SceneObjects by name to the handlers
 * here. Movement handlers swap the view order list held by 基礎.Views and show one view from it.
 * 背景変更セットアップ then turns the left and right buttons on or off for that view and records it in
 * 最後に開いたview. Puzzle state passes between handlers through SceneObject visibility and activity
 * flags plus the itembox selection, so the key taken from the pri3 wall opens the sok2 chest that
 * holds the ingot. A four-stick lock on pri3 is checked after each stick move, and a tap sequence
 * through txt1 to txt6 ends by recording クリアステージ as 9.
 */
using UnityEngine;
using System.Collections;
using com.galreno;
using com.galreno.adv;


public class Stage9Controller : MonoBehaviour {

	/// <summary>
	/// Created by AddComponent in Awake on this same GameObject; the view, dialogue and item calls
	/// below all go through it.
	/// </summary>
	private gamebase 基礎;
	/// <summary>
	/// Step counter for onTapタップ, starting at 1: each tap hides txt{n} and shows txt{n+1}, and step
	/// 6 clears the stage. It keeps counting past 6, so later taps match no branch.
	/// </summary>
	public int 選択中のST0入力1 = 1;
	//背景画像のview順序
	private System.Collections.Generic.List<string> gameview順序 =new System.Collections.Generic.List<string>{"bg1"}; //start
	/// <summary>
	/// Each list is handed to 基礎.Views.set順序 just before one of its names is shown. The two-name
	/// lists are the views that 背景変更セットアップ gives a left or right button.
	/// </summary>
	private System.Collections.Generic.List<string> gameview順序1=new System.Collections.Generic.List<string>{"lib1","lib2"};
	private System.Collections.Generic.List<string> gameview順序2=new System.Collections.Generic.List<string>{"lab1","lab2"};
	private System.Collections.Generic.List<string> gameview順序3=new System.Collections.Generic.List<string>{"tow"};
	private System.Collections.Generic.List<string> gameview順序4=new System.Collections.Generic.List<string>{"hal2"};
	private System.Collections.Generic.List<string> gameview順序5=new System.Collections.Generic.List<string>{"sat2"};
	private System.Collections.Generic.List<string> gameview順序6=new System.Collections.Generic.List<string>{"kit"};
	private System.Collections.Generic.List<string> gameview順序7=new System.Collections.Generic.List<string>{"sok2"};
	private System.Collections.Generic.List<string> gameview順序8=new System.Collections.Generic.List<string>{"cry1","cry2"};
	private System.Collections.Generic.List<string> gameview順序9=new System.Collections.Generic.List<string>{"pri3"};
	/// <summary>
	/// Holds the close button's click handler as it was before setup registered onTap閉じるかいぞう, so
	/// that handler can still run the earlier behaviour first.
	/// </summary>
	private UnityEngine.Events.UnityAction とじるボタン処理;
	/// <summary>
	/// Updated by 背景変更セットアップ only when it accepts a view name, and passed back to it by
	/// onTap閉じるかいぞう to restore the arrow buttons.
	/// </summary>
	public string 最後に開いたview;
	/// <summary>
	/// Copied from 基礎.UpViews.views数 when the close button is tapped. 背景変更セットアップ changes the arrow
	/// buttons only while this is 0, so a non-zero count blocks all button updates until a later
	/// close sets it back to 0.
	/// </summary>
	public int Upviews数;

	
 // Awake is called when the script instance is being loaded.
 void Awake () {
	基礎 = this.gameObject.AddComponent<gamebase>();					 //リソース読み込みと管理のクラス
	// setup is passed as a callback instead of being called here, so the scene objects it looks up
	// by name are touched only once 基礎 invokes it.
	基礎.set設定終了(()=>{
		setup();
	});
	
	
}
		
	/// <summary>
	/// Puts the player on cry2 inside the cry1/cry2 order and sets the arrows by hand, since onShow
	/// is assigned later in this method. It then registers handlers by object name, starts the
	/// opening dialogue and takes over the close button.
	/// </summary>
	public void setup () {
		GameStat.set値("ステージ","9");
		基礎.Views.set順序(gameview順序8);//view開始地点を設定
		基礎.Views.show("cry2",false);		//viewを開く
		SceneObject.Find("右ボタン").setアクティブ(false);
		SceneObject.Find("左ボタン").setアクティブ(true);
		// Matches the cry2 branch of 背景変更セットアップ (right off, left on), so closing an up view before
		// any move restores the same buttons.
		最後に開いたview = "cry2";			
		
		//viewにあるオブジェクトの処理登録
		SceneObject.Find("cry2_模様1_透明").onClick(onTapcry2_模様1_透明);
		SceneObject.Find("cry2_模様2_透明").onClick(onTapcry2_模様2_透明);
		SceneObject.Find("cry1_模様3_透明").onClick(onTapcry1_模様3_透明);
		SceneObject.Find("cry1_模様4_透明").onClick(onTapcry1_模様4_透明);
		SceneObject.Find("移動_sat2_hal2").onClick(onTap移動_sat2_hal2);
		SceneObject.Find("移動_sat2_kit").onClick(onTap移動_sat2_kit);
		SceneObject.Find("移動_kit_sat2").onClick(onTap移動_kit_sat2);
		SceneObject.Find("移動_sok2_sat2").onClick(onTap移動_sok2_sat2);
		SceneObject.Find("移動_sat2_sok2").onClick(onTap移動_sat2_sok2);
		// A second object routed to the same sat2-to-sok2 handler.
		SceneObject.Find("移動_sat2_sok2_2").onClick(onTap移動_sat2_sok2);
		SceneObject.Find("移動_cry2_sok2").onClick(onTap移動_cry2_sok2);
		SceneObject.Find("移動_sok2_cry2").onClick(onTap移動_sok2_cry2);
		SceneObject.Find("移動_pri3_cry2").onClick(onTap移動_pri3_cry2);
		SceneObject.Find("移動_cry2_pri3").onClick(onTap移動_cry2_pri3);
		SceneObject.Find("移動2_cry2_pri3").onClick(onTap移動2_cry2_pri3);
		SceneObject.Find("移動_cry1_sok2").onClick(onTap移動_cry1_sok2);
		
		SceneObject.Find("sok2_共通_木箱_透明").onClick(onTapsok2_共通_木箱_透明); //複数で使ってるので分ける
		SceneObject.Find("pri3_key_透明").onClick(onTappri3_key_透明);
		SceneObject.Find("pri3_key1").onClick(onTappri3_key1);
		SceneObject.Find("アイテム_key").onClick(onTapアイテム_key);
		SceneObject.Find("sok2_chest_st9_透明").onClick(onTapsok2_chest_st9_透明);
		SceneObject.Find("sok2_chest_open1").onClick(onTapsok2_chest_open1);
		SceneObject.Find("アイテム_ingot").onClick(onTapアイテム_ingot);
		SceneObject.Find("pri3_lock_透明").onClick(onTappri3_lock_透明);
		// The lock arrows use onClickCoroutine because each handler waits 0.1 s after closing
		// dialogue before it reads the stick state.
		SceneObject.Find("lock_up1").onClickCoroutine(onTaplock_up1);
		SceneObject.Find("lock_up2").onClickCoroutine(onTaplock_up2);
		SceneObject.Find("lock_up3").onClickCoroutine(onTaplock_up3);
		SceneObject.Find("lock_up4").onClickCoroutine(onTaplock_up4);
		SceneObject.Find("lock_dwon1").onClickCoroutine(onTaplock_dwon1);
		SceneObject.Find("lock_dwon2").onClickCoroutine(onTaplock_dwon2);
		SceneObject.Find("lock_dwon3").onClickCoroutine(onTaplock_dwon3);
		SceneObject.Find("lock_dwon4").onClickCoroutine(onTaplock_dwon4);
		SceneObject.Find("タップ").onClick(onTapタップ);
		
		StartCoroutine(基礎.クリア状態通知 ("9"));

		基礎.フッターヘッダー表示();
		
		
		//ストーリー
		基礎.セリフセット("st9開始");
		
		//背景変更セットアップ
		基礎.Views.onShow = 背景変更セットアップ;
		
		// Read before onTap閉じるかいぞう is registered on the same button, so the stored delegate is the
		// one the button had until then.
		とじるボタン処理=SceneObject.Find("閉じるボタン").getOnClick();
		SceneObject.Find("閉じるボタン").onClick(onTap閉じるかいぞう); 
		
	
}
	
	//［閉じるボタン1］を押した時の処理
	public void onTap閉じるかいぞう(SceneObject me) {
		// Runs the stored close behaviour first and reads views数 after it. Only a resulting count
		// of 0 lets 背景変更セットアップ reapply the arrows for 最後に開いたview.
		とじるボタン処理();
		Upviews数 = 基礎.UpViews.views数;
		背景変更セットアップ(最後に開いたview);
	}
	
//////画像タップ処理に統一
	
	public void onTapcry2_模様1_透明(SceneObject me) {
		// The four pattern handlers share one dialogue key and differ only in which symbol up view
		// they open.
		基礎.セリフセット("st9霊廟2の奥の棺をタップ");
		基礎.UpViews.show("cry2_symbol1",false);		//viewを開く
	}
	
	public void onTapcry2_模様2_透明(SceneObject me) {
		基礎.セリフセット("st9霊廟2の奥の棺をタップ");
		基礎.UpViews.show("cry2_symbol2",false);		//viewを開く
	}
	
		public void onTapcry1_模様3_透明(SceneObject me) {
		基礎.セリフセット("st9霊廟2の奥の棺をタップ");
		基礎.UpViews.show("cry1_symbol3",false);		//viewを開く
	}
	
	public void onTapcry1_模様4_透明(SceneObject me) {
		基礎.セリフセット("st9霊廟2の奥の棺をタップ");
		基礎.UpViews.show("cry1_symbol4",false);		//viewを開く
	}
	public void onTapタップ(SceneObject me) {	
			// Only one branch matches per tap because the counter is incremented once, at the end.
			// For example, at 3 the tap hides txt3, shows txt4 and leaves the counter at 4.
			if(選択中のST0入力1 == 1) {
				SceneObject.Find ("txt1").set表示可 (false, false);
				SceneObject.Find ("txt2").set表示可 (true, false);			
				}
		
					if (選択中のST0入力1 == 2) {
				SceneObject.Find ("txt2").set表示可 (false, false);
				SceneObject.Find ("txt3").set表示可 (true, false);			
				}
		
					if (選択中のST0入力1 == 3) {
				SceneObject.Find ("txt3").set表示可 (false, false);
				SceneObject.Find ("txt4").set表示可 (true, false);			
				}
		
					if (選択中のST0入力1 == 4) {
				SceneObject.Find ("txt4").set表示可 (false, false);
				SceneObject.Find ("txt5").set表示可 (true, false);			
				}
		
					if (選択中のST0入力1 == 5) {
				SceneObject.Find ("txt5").set表示可 (false, false);
				SceneObject.Find ("txt6").set表示可 (true, false);			
				}
		
					// Step 6 deactivates the タップ object itself, plays clear, records クリアステージ as 9
					// and calls ジョイント表示; the counter still moves on to 7.
					if (選択中のST0入力1 == 6) {
				SceneObject.Find ("txt6").set表示可 (false, false);
				SceneObject.Find("タップ").setアクティブ(false);  
				GameEnv.se再生("clear");
				GameStat.set値("クリアステージ","9");
				基礎.ジョイント表示();
				}
				
				選択中のST0入力1 = 選択中のST0入力1+1;	
	
		}

		
//st表示▶

	private IEnumerator st9入力成功(){
		// The solved state is stick 1 at position 2, stick 2 at 4, stick 3 at 3 and stick 4 at 1,
		// read from which position object is visible. Any other mix ends the coroutine at once
		// with nothing changed.
		if(SceneObject.Find("pri3_lock_stick1_2").get表示可() && SceneObject.Find("pri3_lock_stick2_4").get表示可() && SceneObject.Find("pri3_lock_stick3_3").get表示可() && SceneObject.Find("pri3_lock_stick4_1").get表示可()){
			//ロックと棒の光りを消す
			SceneObject.Find("lock_up1").setアクティブ(false);
			SceneObject.Find("lock_up2").setアクティブ(false);
			SceneObject.Find("lock_up3").setアクティブ(false);
			SceneObject.Find("lock_up4").setアクティブ(false);
			SceneObject.Find("lock_dwon1").setアクティブ(false);
			SceneObject.Find("lock_dwon2").setアクティブ(false);
			SceneObject.Find("lock_dwon3").setアクティブ(false);
			SceneObject.Find("lock_dwon4").setアクティブ(false);
			// Pausing here lets the player see the final bar position.
			yield return new WaitForSeconds(1.0f);
			//棒の色変え
			yield return new WaitForSeconds(0.3f);
			// Bars 1 to 4 are shown one at a time at 0.2 s steps, and the last one is then hidden.
			// Adding the other waits, 1.0 + 0.3 + 0.6 + 1.0 + 2.5 gives 5.4 s from a passing check
			// to the return to bg1.
			SceneObject.Find("pri3_lock_bar1").set表示可(false,false);
			SceneObject.Find("pri3_lock_bar2").set表示可(true,false);
			yield return new WaitForSeconds(0.2f);
			SceneObject.Find("pri3_lock_bar2").set表示可(false,false);
			SceneObject.Find("pri3_lock_bar3").set表示可(true,false);
			yield return new WaitForSeconds(0.2f);
			SceneObject.Find("pri3_lock_bar3").set表示可(false,false);
			SceneObject.Find("pri3_lock_bar4").set表示可(true,false);
			yield return new WaitForSeconds(0.2f);
			SceneObject.Find("pri3_lock_bar4").set表示可(false,false);
			yield return new WaitForSeconds(1.0f);
			GameEnv.se再生("progress");		//se
			//ロック解除のストーリー表示
			基礎.セリフセット("st9＿棒のロック正解『2431』");
			yield return new WaitForSeconds(2.5f);
			// The close handler is called with null as its SceneObject. The order is then reset to
			// gameview順序, so bg1 is shown within its own one-entry list.
			基礎.onTap閉じるボタン(null);
			基礎.Views.set順序(gameview順序);  //最初の背景に戻す
  			基礎.Views.show("bg1",false);		//最初の背景view
		}
	}
		//棒の処理
		public IEnumerator onTaplock_dwon1(SceneObject me) {
			// Shared pattern for onTaplock_dwon1 to onTaplock_dwon4: close the dialogue, wait 0.1
			// s, then move one stick one position down.
			基礎.セリフ閉じる();
			yield return new WaitForSeconds(0.1f);
				// Positions are tested from 4 downward, so one tap moves one step: 4 to 3, 3 to 2,
				// or 2 to 1. At 1 no branch runs, so there is no sound and no solve check. Each
				// step that does happen starts st9入力成功 to test the new combination.
				if(SceneObject.Find("pri3_lock_stick1_4").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick1_4").set表示可(false,false);//4
					SceneObject.Find("pri3_lock_stick1_3").set表示可(true,false);//3
					StartCoroutine(st9入力成功());
				
			} else if(SceneObject.Find("pri3_lock_stick1_3").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick1_3").set表示可(false,false);//3
					SceneObject.Find("pri3_lock_stick1_2").set表示可(true,false);//2
					StartCoroutine(st9入力成功());
				
			} else if(SceneObject.Find("pri3_lock_stick1_2").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick1_2").set表示可(false,false);//2
					SceneObject.Find("pri3_lock_stick1_1").set表示可(true,false);//1
					StartCoroutine(st9入力成功());
				
			} else {
			}
		}
		/// <summary>
		/// Same as onTaplock_dwon1, applied to the stick 2 objects.
		/// </summary>
		public IEnumerator onTaplock_dwon2(SceneObject me) {
			基礎.セリフ閉じる();
			yield return new WaitForSeconds(0.1f);
				if(SceneObject.Find("pri3_lock_stick2_4").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick2_4").set表示可(false,false);//4
					SceneObject.Find("pri3_lock_stick2_3").set表示可(true,false);//3
					StartCoroutine(st9入力成功());
				
			} else if(SceneObject.Find("pri3_lock_stick2_3").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick2_3").set表示可(false,false);//3
					SceneObject.Find("pri3_lock_stick2_2").set表示可(true,false);//2
					StartCoroutine(st9入力成功());
				
			} else if(SceneObject.Find("pri3_lock_stick2_2").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick2_2").set表示可(false,false);//2
					SceneObject.Find("pri3_lock_stick2_1").set表示可(true,false);//1
					StartCoroutine(st9入力成功());
				
			} else {
			}
		}
		public IEnumerator onTaplock_dwon3(SceneObject me) {
			基礎.セリフ閉じる();
			yield return new WaitForSeconds(0.1f);
				if(SceneObject.Find("pri3_lock_stick3_4").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick3_4").set表示可(false,false);//4
					SceneObject.Find("pri3_lock_stick3_3").set表示可(true,false);//3
					StartCoroutine(st9入力成功());
				
			} else if(SceneObject.Find("pri3_lock_stick3_3").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick3_3").set表示可(false,false);//3
					SceneObject.Find("pri3_lock_stick3_2").set表示可(true,false);//2
					StartCoroutine(st9入力成功());
				
			} else if(SceneObject.Find("pri3_lock_stick3_2").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick3_2").set表示可(false,false);//2
					SceneObject.Find("pri3_lock_stick3_1").set表示可(true,false);//1
					StartCoroutine(st9入力成功());
				
			} else {
			}
		}
		/// <summary>
		/// Stick 4 must end at position 1. Repeated taps here leave it at 1 without starting
		/// another check.
		/// </summary>
		public IEnumerator onTaplock_dwon4(SceneObject me) {
			基礎.セリフ閉じる();
			yield return new WaitForSeconds(0.1f);
				if(SceneObject.Find("pri3_lock_stick4_4").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick4_4").set表示可(false,false);//4
					SceneObject.Find("pri3_lock_stick4_3").set表示可(true,false);//3
					StartCoroutine(st9入力成功());
				
			} else if(SceneObject.Find("pri3_lock_stick4_3").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick4_3").set表示可(false,false);//3
					SceneObject.Find("pri3_lock_stick4_2").set表示可(true,false);//2
					StartCoroutine(st9入力成功());
				
			} else if(SceneObject.Find("pri3_lock_stick4_2").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick4_2").set表示可(false,false);//2
					SceneObject.Find("pri3_lock_stick4_1").set表示可(true,false);//1
					StartCoroutine(st9入力成功());
				
			} else {
			}
		}
		
		/// <summary>
		/// Mirror of the down handlers: positions are tested from 1 upward and move 1 to 2, 2 to 3,
		/// or 3 to 4. At 4 the tap does nothing.
		/// </summary>
		public IEnumerator onTaplock_up1(SceneObject me) {
			基礎.セリフ閉じる();
			yield return new WaitForSeconds(0.1f);
				if(SceneObject.Find("pri3_lock_stick1_1").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick1_1").set表示可(false,false);//1
					SceneObject.Find("pri3_lock_stick1_2").set表示可(true,false);//2
					StartCoroutine(st9入力成功());
				
			} else if(SceneObject.Find("pri3_lock_stick1_2").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick1_2").set表示可(false,false);//2
					SceneObject.Find("pri3_lock_stick1_3").set表示可(true,false);//3
					StartCoroutine(st9入力成功());
				
			} else if(SceneObject.Find("pri3_lock_stick1_3").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick1_3").set表示可(false,false);//3
					SceneObject.Find("pri3_lock_stick1_4").set表示可(true,false);//4
					StartCoroutine(st9入力成功());
				
			} else {
			}
		}
		/// <summary>
		/// Stick 2 has to reach position 4, the highest this handler allows, for the combination to
		/// pass.
		/// </summary>
		public IEnumerator onTaplock_up2(SceneObject me) {
			基礎.セリフ閉じる();
			yield return new WaitForSeconds(0.1f);
				if(SceneObject.Find("pri3_lock_stick2_1").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick2_1").set表示可(false,false);//1
					SceneObject.Find("pri3_lock_stick2_2").set表示可(true,false);//2
					StartCoroutine(st9入力成功());
				
			} else if(SceneObject.Find("pri3_lock_stick2_2").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick2_2").set表示可(false,false);//2
					SceneObject.Find("pri3_lock_stick2_3").set表示可(true,false);//3
					StartCoroutine(st9入力成功());
				
			} else if(SceneObject.Find("pri3_lock_stick2_3").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick2_3").set表示可(false,false);//3
					SceneObject.Find("pri3_lock_stick2_4").set表示可(true,false);//4
					StartCoroutine(st9入力成功());
				
			} else {
			}
		}
		public IEnumerator onTaplock_up3(SceneObject me) {
			基礎.セリフ閉じる();
			yield return new WaitForSeconds(0.1f);
				if(SceneObject.Find("pri3_lock_stick3_1").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick3_1").set表示可(false,false);//1
					SceneObject.Find("pri3_lock_stick3_2").set表示可(true,false);//2
					StartCoroutine(st9入力成功());
				
			} else if(SceneObject.Find("pri3_lock_stick3_2").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick3_2").set表示可(false,false);//2
					SceneObject.Find("pri3_lock_stick3_3").set表示可(true,false);//3
					StartCoroutine(st9入力成功());
				
			} else if(SceneObject.Find("pri3_lock_stick3_3").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick3_3").set表示可(false,false);//3
					SceneObject.Find("pri3_lock_stick3_4").set表示可(true,false);//4
					StartCoroutine(st9入力成功());
				
			} else {
			}
		}
		public IEnumerator onTaplock_up4(SceneObject me) {
			基礎.セリフ閉じる();
			yield return new WaitForSeconds(0.1f);
				if(SceneObject.Find("pri3_lock_stick4_1").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick4_1").set表示可(false,false);//1
					SceneObject.Find("pri3_lock_stick4_2").set表示可(true,false);//2
					StartCoroutine(st9入力成功());
				
			} else if(SceneObject.Find("pri3_lock_stick4_2").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick4_2").set表示可(false,false);//2
					SceneObject.Find("pri3_lock_stick4_3").set表示可(true,false);//3
					StartCoroutine(st9入力成功());
				
			} else if(SceneObject.Find("pri3_lock_stick4_3").get表示可()){
					GameEnv.se再生("push");		//se
					SceneObject.Find("pri3_lock_stick4_3").set表示可(false,false);//3
					SceneObject.Find("pri3_lock_stick4_4").set表示可(true,false);//4
					StartCoroutine(st9入力成功());
				
			} else {
			}
		}
		
		/// <summary>
		/// Opens the lock up view with one fixed dialogue key; nothing here reads the lock state.
		/// </summary>
		public void onTappri3_lock_透明(SceneObject me) {
			基礎.セリフセット("st9ロック解除前に地下牢の扉をタップ");
			基礎.UpViews.show("pri3_lock",false);		//viewを開く
		}
		
		/// <summary>
		/// Adds the ingot to the item box and deactivates this object. onTapsok2_共通_木箱_透明 checks
		/// that object's activity to choose between closing the dialogue and showing the
		/// after-ingot line.
		/// </summary>
		public void onTapsok2_chest_open1(SceneObject me) {
			GameEnv.se再生("get");
			基礎.itembox.setitem("アップ_ingot", "Images/Stage/st9/itm_ingot");
			SceneObject.Find("sok2_chest_open1").setアクティブ(false);
			基礎.セリフセット("st9＿箱の中のインゴットをタップ");
			基礎.UpViews.show("アップ_ingot",false);		//viewを開く
		}
		
		public void onTapsok2_chest_st9_透明(SceneObject me) {
			// Succeeds only while アップ_key is the selected item: it removes the key and deactivates
			// this lock object, which moves the shared box handler to its opened branch. Any other
			// selection, including none, plays lock and shows a dialogue line instead.
			if(基礎.itembox.選択中アイテム名 =="アップ_key") {
			基礎.itembox.deleteitem("アップ_key");
			GameEnv.se再生("unlock");		
			SceneObject.Find("sok2_chest_st9_透明").setアクティブ(false);
			基礎.セリフセット("st9＿錠に鍵を使う");
			基礎.UpViews.show("sok2_chest_open",false);		//viewを開く
				} else { GameEnv.se再生("lock");基礎.セリフセット("st9＿鍵を使わずに錠をタップ");}
		}
		
		public void onTapsok2_共通_木箱_透明(SceneObject me) {
			// The lock object's activity serves as the chest-opened flag. If it is active, the
			// locked chest view is shown. Otherwise sok2_chest_open is shown, with the dialogue
			// closed while the ingot object is still active.
			if(SceneObject.Find("sok2_chest_st9_透明").getアクティブ()) {
			基礎.セリフセット("st9倉庫のチェストをタップ");//１回目
			基礎.UpViews.show("sok2_chest_st9",false);
				}
			else {
				if(SceneObject.Find("sok2_chest_open1").getアクティブ()){
				基礎.セリフ閉じる();}
				else{基礎.セリフセット("st9インゴットを取得後倉庫のチェストをタップ");}
				基礎.UpViews.show("sok2_chest_open",false);		//viewを開く
			}
		}
		
		public void onTappri3_key_透明(SceneObject me) {
				// obj_pri3_key visibility tells whether the key has been taken and picks the
				// matching line; the same pri3_key up view opens either way.
				if(SceneObject.Find("obj_pri3_key").get表示可()) {
			基礎.セリフセット("st9地下牢3の壁の鍵をタップ");//１回目
			} else {基礎.セリフセット("st9鍵を取得後地下牢3の壁をタップ");}//２回目
			基礎.UpViews.show("pri3_key",false);
		}
		
		public void onTappri3_key1(SceneObject me) {
			GameEnv.se再生("get");
			基礎.itembox.setitem("アップ_key", "Images/Stage/st9/itm_key");
   			// Both the tap target and the key drawn on the wall are turned off, which switches
   			// onTappri3_key_透明 to its after-taking line.
   			SceneObject.Find("pri3_key1").setアクティブ(false);
			SceneObject.Find("obj_pri3_key").set表示可(false, false);
			基礎.セリフセット("st9＿アップした壁の鍵をタップ");
			基礎.UpViews.show("アップ_key",false);		//viewを開く
		}
		
		/// <summary>
		/// Tapping either item in the item box only sets a dialogue line and changes no item state.
		/// </summary>
		public void onTapアイテム_key(SceneObject me) {
			基礎.セリフセット("st9アイテム欄の鍵をアップ");
		}
		
		public void onTapアイテム_ingot(SceneObject me) {
			基礎.セリフセット("st9アイテム欄のインゴットをアップ");
		}
		
		
		

//表示の変更の処理

public void 背景変更セットアップ(string view名){
	// Acts only for a listed view name while Upviews数 is 0; otherwise it returns before 最後に開いたview
	// is updated. For example, lib1 with 0 enables only the right button, while lib1 with 2
	// changes nothing. The first view of each pair (lib1, lab1, cry1) gets the right button and
	// the second gets the left; single views get neither.
	if(view名 =="lib1"&& 0== Upviews数) {
 		SceneObject.Find("右ボタン").setアクティブ(true);
		SceneObject.Find("左ボタン").setアクティブ(false);
	} else if(view名 =="lib2"&&0== Upviews数){
  		SceneObject.Find("右ボタン").setアクティブ(false);
		SceneObject.Find("左ボタン").setアクティブ(true);
	} else if(view名 =="lab1"&&0== Upviews数){
  		SceneObject.Find("右ボタン").setアクティブ(true);
		SceneObject.Find("左ボタン").setアクティブ(false);
	} else if(view名 =="lab2"&&0== Upviews数){
  		SceneObject.Find("右ボタン").setアクティブ(false);
		SceneObject.Find("左ボタン").setアクティブ(true);
	} else if(view名 =="tow"&&0== Upviews数){
  		SceneObject.Find("右ボタン").setアクティブ(false);
		SceneObject.Find("左ボタン").setアクティブ(false);
	} else if(view名 =="hal2"&&0== Upviews数){
  		SceneObject.Find("右ボタン").setアクティブ(false);
		SceneObject.Find("左ボタン").setアクティブ(false);
	} else if(view名 =="sat2"&&0== Upviews数){
  		SceneObject.Find("右ボタン").setアクティブ(false);
		SceneObject.Find("左ボタン").setアクティブ(false);
	} else if(view名 =="kit"&&0== Upviews数){
  		SceneObject.Find("右ボタン").setアクティブ(false);
		SceneObject.Find("左ボタン").setアクティブ(false);
	} else if(view名 =="sok2"&&0== Upviews数){
  		SceneObject.Find("右ボタン").setアクティブ(false);
		SceneObject.Find("左ボタン").setアクティブ(false);
	} else if(view名 =="cry2"&&0== Upviews数){
  		SceneObject.Find("右ボタン").setアクティブ(false);
		SceneObject.Find("左ボタン").setアクティブ(true);
	} else if(view名 =="cry1"&&0== Upviews数){
  		SceneObject.Find("右ボタン").setアクティブ(true);
		SceneObject.Find("左ボタン").setアクティブ(false);
	} else if(view名 =="pri3"&&0== Upviews数){
  		SceneObject.Find("右ボタン").setアクティブ(false);
		SceneObject.Find("左ボタン").setアクティブ(false);
	} else if(view名 =="bg1"&& 0== Upviews数) {
 		SceneObject.Find("右ボタン").setアクティブ(false);
		SceneObject.Find("左ボタン").setアクティブ(false);
	} else {
		return;
	}
 		// Reached only through one of the accepted branches above.
 		最後に開いたview =view名; 
}

	/// <summary>
	/// Each move handler calls set順序 and then shows a name that belongs to the list it just set.
	/// </summary>
	public void onTap移動_lib1_lab1(SceneObject me) {
		基礎.Views.set順序(gameview順序2);
		基礎.Views.show("lab1",false);
	}
		public void onTap移動_lab1_lib1(SceneObject me) {
		基礎.Views.set順序(gameview順序1);
		基礎.Views.show("lib1",false);
	}
	
	public void onTap移動_lib1_tow(SceneObject me) {
		基礎.Views.set順序(gameview順序3);
		基礎.Views.show("tow",false);
	}
	public void onTap移動_tow_lib1(SceneObject me) {
		基礎.Views.set順序(gameview順序1);
		基礎.Views.show("lib1",false);
	}
	public void onTap移動_tow_hal2(SceneObject me) {
		基礎.Views.set順序(gameview順序4);
		基礎.Views.show("hal2",false);
	}
	public void onTap移動_hal2_tow(SceneObject me) {
		基礎.Views.set順序(gameview順序3);
		基礎.Views.show("tow",false);
	}
	/// <summary>
	/// No view change happens here; the tap only sets a dialogue line.
	/// </summary>
	public void onTap移動_sat2_hal2(SceneObject me) {
		基礎.セリフセット("st7詰所2の背景バックの矢印をタップ");
	}
		public void onTap移動_hal2_sat2(SceneObject me) {
		基礎.Views.set順序(gameview順序5);
		基礎.Views.show("sat2",false);
	}
	public void onTap移動_sat2_kit(SceneObject me) {
		基礎.Views.set順序(gameview順序6);
		基礎.Views.show("kit",false);
	}
	public void onTap移動_kit_sat2(SceneObject me) {
		基礎.Views.set順序(gameview順序5);
		基礎.Views.show("sat2",false);
	}
	public void onTap移動_sok2_sat2(SceneObject me) {
		基礎.Views.set順序(gameview順序5);
		基礎.Views.show("sat2",false);
	}
	public void onTap移動_sat2_sok2(SceneObject me) {
		基礎.Views.set順序(gameview順序7);
		基礎.Views.show("sok2",false);
	}
	public void onTap移動_cry2_sok2(SceneObject me) {
		基礎.Views.set順序(gameview順序7);
		基礎.Views.show("sok2",false);
	}
	public void onTap移動_sok2_cry2(SceneObject me) {
		基礎.Views.set順序(gameview順序8);
		基礎.Views.show("cry2",false);
	}
	public void onTap移動_pri3_cry2(SceneObject me) {
		基礎.Views.set順序(gameview順序8);
		基礎.Views.show("cry2",false);
	}
	public void onTap移動_cry2_pri3(SceneObject me) {
		基礎.Views.set順序(gameview順序9);
		基礎.Views.show("pri3",false);
		// Swaps its own trigger for 移動2_cry2_pri3, so later trips go through onTap移動2_cry2_pri3,
		// which moves without the dialogue.
		SceneObject.Find("移動_cry2_pri3").setアクティブ(false);
		SceneObject.Find("移動2_cry2_pri3").setアクティブ(true);
		基礎.セリフセット("st9霊廟2の地下牢へ");
	}
	public void onTap移動2_cry2_pri3(SceneObject me) {
		基礎.Views.set順序(gameview順序9);
		基礎.Views.show("pri3",false);
	}
	/// <summary>
	/// Leads to sok2 in the same way as onTap移動_cry2_sok2, reusing the sok2 order list.
	/// </summary>
	public void onTap移動_cry1_sok2(SceneObject me) {
		基礎.Views.set順序(gameview順序7);
		基礎.Views.show("sok2",false);
	}
}
