/*
 * Runs stage 3 of a room-to-room puzzle game: it attaches a gamebase helper, wires every tappable
 * scene object to a handler once that helper calls back, then reacts to taps. Five rooms are moved
 * between by swapping a one-name view order and showing the target room, while close-ups open
 * through gamebase's UpViews. Item puzzles check the item selected in gamebase's itembox, and
 * scripted coroutines play frame-by-frame swaps. An eight-press button code is kept in a shared
 * counter and array that the two button coroutines fill and st3入力成功 judges. Opening the locked
 * door marks stage 3 cleared.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using com.galreno.adv;
using com.galreno;


public class Stage3Controller:MonoBehaviour
{
    /// <summary>
    /// Created in Awake; every view, item, dialogue-line and close-up call goes through it.
    /// </summary>
    gamebase 基礎;
    /// <summary>
    /// Count of code-button presses since the lock close-up was opened or the last wrong code; each
    /// press raises it before writing its slot.
    /// </summary>
    public int st3入力テキスト0;
    /// <summary>
    /// Slots 1 to 8 hold the button pressed at each position (1 or 2); slot 0 is never written
    /// because the counter is raised before use.
    /// </summary>
    private int[] st3配列 = new int[20];

    /// <summary>
    /// Each order list names just one room, so after set順序 only that room is in the view order.
    /// </summary>
    private List<string> gameview順序1 = new List<string>{"pri1"};
    private List<string> gameview順序2 = new List<string>{"pri2"};
    private List<string> gameview順序3 = new List<string>{"cry1"};
    private List<string> gameview順序4 = new List<string>{"sok1"};
    private List<string> gameview順序5 = new List<string>{"sta1"};

    /// <summary>
    /// Holds the close button's earlier click action so onTap閉じるかいぞう can run it before doing its
    /// own refresh.
    /// </summary>
    private UnityEngine.Events.UnityAction とじるボタン処理;

    /// <summary>
    /// Set only by 背景変更セットアップ when a room is shown with no close-ups counted, and passed back to it
    /// when a close-up is closed.
    /// </summary>
    public string 最後に開いたview;
    /// <summary>
    /// Copied from UpViews.views数 only in onTap閉じるかいぞう; 背景変更セットアップ records a room only while this
    /// is 0.
    /// </summary>
    public int Upviews数;


    void Awake()
    {
      // setup is not called here but handed to set設定終了 as a callback, so the wiring below waits on
      // gamebase.
      基礎 = gameObject.AddComponent<gamebase>();
      基礎.set設定終了(()=>{
        setup();
      });
    }
    public void setup()
    {

      GameStat.set値("ステージ","3");

      //Views
      基礎.Views.set順序(gameview順序5);
      // The stage opens in sta1 with both side arrows off, and 最後に開いたか view is set to match by
      // hand because onShow is not yet assigned.
      基礎.Views.show("sta1",false);
      SceneObject.Find("右ボタン").setアクティブ(false);
      SceneObject.Find("左ボタン").setアクティブ(false);
      最後に開いたview = "sta1";

      //View間の移動
      SceneObject.Find("移動_pri1_pri2").onClick(onTap移動_pri1_pri2);
      SceneObject.Find("移動_pri2_pri1").onClick(onTap移動_pri2_pri1);
      SceneObject.Find("移動_pri2_cry1").onClick(onTap移動_pri2_cry1);
      SceneObject.Find("移動_cry1_pri2").onClick(onTap移動_cry1_pri2);
      SceneObject.Find("移動_cry1_sok1").onClick(onTap移動_cry1_sok1);
      SceneObject.Find("移動_sok1_cry1").onClick(onTap移動_sok1_cry1);
      SceneObject.Find("移動_sok1_sta1").onClick(onTap移動_sok1_sta1);
      SceneObject.Find("移動_sta1_sok1").onClick(onTap移動_sta1_sok1);

      //st3
      //st3ローカル変数、オブジェクト操作
      //拡大背景
      SceneObject.Find("st4まで_霊安1_宝箱").onClick(onTapst4まで_霊安1_宝箱);
      SceneObject.Find("st4まで_詰所1_宝箱").onClick(onTapst4まで_詰所1_宝箱);
      SceneObject.Find("st4まで_sat1_box_透明").onClick(onTapst4まで_sat1_box_透明);
      SceneObject.Find("st3_倉庫1_宝箱").onClick(onTapst3_倉庫1_宝箱);
      SceneObject.Find("sok1_st3_透明").onClick(onTapsok1_st3_透明);
      SceneObject.Find("sok1_st3_parts").onClick(onTapsok1_st3_parts);
      SceneObject.Find("アイテム_handle_parts").onClick(onTapアイテム_handle_parts);
      SceneObject.Find("アイテム_spoon").onClick(onTapアイテム_spoon);
      SceneObject.Find("sta1_鍋_透明").onClick(onTapsta1_鍋_透明);
      SceneObject.Find("sat1_nabe_spoon").onClick(onTapsat1_nabe_spoon);
      SceneObject.Find("sat1_nabe_透明").onClick(onTapsat1_nabe_透明);
      // Handlers that wait between steps are registered with onClickCoroutine; the rest use
      // onClick.
      SceneObject.Find("sat1_koge_base_透明1").onClickCoroutine(onTapsat1_koge_base_透明1);
      SceneObject.Find("sat1_koge_base_透明2").onClick(onTapsat1_koge_base_透明2);
      SceneObject.Find("sta1_ドア_透明").onClick(onTapsta1_ドア_透明);
      SceneObject.Find("sat1_door_lock_透明").onClick(onTapsat1_door_lock_透明);
      SceneObject.Find("sat1_door_lock_base_透明").onClickCoroutine(onTapsat1_door_lock_base_透明);
      SceneObject.Find("st3_btn1").onClickCoroutine(onTapst3_btn1);
      SceneObject.Find("st3_btn2").onClickCoroutine(onTapst3_btn2);

      //View変更時の処理
      基礎.フッターヘッダー表示();
      基礎.セリフセット("st3開始");
      StartCoroutine(基礎.クリア状態通知("3"));
      // From here each shown room name goes through 背景変更セットアップ.
      基礎.Views.onShow = 背景変更セットアップ;
      //トップ拡大の閉じるボタン処理をセット
      とじるボタン処理 = SceneObject.Find("閉じるボタン").getOnClick();
      SceneObject.Find("閉じるボタン").onClick(onTap閉じるかいぞう);
    }

    /// <summary>
    /// Runs the saved close action first, so the close-up count read next reflects the closing,
    /// then re-applies the last room's setup.
    /// </summary>
    public void onTap閉じるかいぞう(SceneObject me)
    {
      とじるボタン処理();
      Upviews数=基礎.UpViews.views数;
      背景変更セットアップ(最後に開いたview);
    }

//st2
    public void onTapst2まで_地下牢1_透明_落書き(SceneObject me)
    {
      基礎.セリフセット("st1壁の落書きをタップ");
      基礎.UpViews.show("pir1_rakugaki",false);
    }

//st4

    public void onTapst4まで_霊安1_宝箱(SceneObject me)
    {
      // The box close-up opens through show, while most other close-ups here open through showTop.
      基礎.セリフセット("st2霊廟の宝箱をタップ");
      基礎.UpViews.show("cry1_box",false);
    }

    public void onTapst4まで_詰所1_宝箱(SceneObject me)
    {
      基礎.セリフセット("st3詰所の椅子の上の木箱をタップ");
      基礎.UpViews.showTop("sat1_cmm_box_top");
    }
    public void onTapst4まで_sat1_box_透明(SceneObject me)
    {
      基礎.セリフセット("st3＿木箱の下部分をタップ");
      基礎.UpViews.showTop("sat1_cmm_box_under");
    }

    /// <summary>
    /// The animation only starts when the handle part is the selected item, and that item is spent.
    /// </summary>
    public IEnumerator onTapsat1_door_lock_base_透明(SceneObject me)
    {   
      基礎.セリフ閉じる();

      if (基礎.itembox.選択中アイテム名 == "アップ_handle_parts")
      {
      GameEnv.se再生("progress");
      基礎.itembox.deleteitem("アップ_handle_parts");
      // Turns off this tap target so the animation cannot be started twice.
      SceneObject.Find("sat1_door_lock_base_透明").setアクティブ(false);

      yield return new WaitForSeconds(0.2f);
      // Parts frames 1 to 3 show in turn, 0.2 s apart; then handle frames 0 to 5 cycle twice at
      // 0.1 s and stop on frame 0.
      SceneObject.Find("sat1_door_handle_parts1").set表示可(true,false);

      yield return new WaitForSeconds(0.2f);
      SceneObject.Find("sat1_door_handle_parts1").set表示可(false,false);
      SceneObject.Find("sat1_door_handle_parts2").set表示可(true,false);

      yield return new WaitForSeconds(0.2f);
      SceneObject.Find("sat1_door_handle_parts2").set表示可(false,false);
      SceneObject.Find("sat1_door_handle_parts3").set表示可(true,false);

      yield return new WaitForSeconds(0.2f);
      SceneObject.Find("sat1_door_handle_parts3").set表示可(false,false);
      SceneObject.Find("sat1_door_handle001").set表示可(false,false);
      SceneObject.Find("sat1_door_handle0").set表示可(true,false);  

      yield return new WaitForSeconds(0.5f);
      SceneObject.Find("sat1_door_handle0").set表示可(false,false);
      SceneObject.Find("sat1_door_handle1").set表示可(true,false);  

      yield return new WaitForSeconds(0.1f);
      SceneObject.Find("sat1_door_handle1").set表示可(false,false);
      SceneObject.Find("sat1_door_handle2").set表示可(true,false);  

      yield return new WaitForSeconds(0.1f);
      SceneObject.Find("sat1_door_handle2").set表示可(false,false);
      SceneObject.Find("sat1_door_handle3").set表示可(true,false);  

      yield return new WaitForSeconds(0.1f);
      SceneObject.Find("sat1_door_handle3").set表示可(false,false);
      SceneObject.Find("sat1_door_handle4").set表示可(true,false);  

      yield return new WaitForSeconds(0.1f);
      SceneObject.Find("sat1_door_handle4").set表示可(false,false);
      SceneObject.Find("sat1_door_handle5").set表示可(true,false); 

      yield return new WaitForSeconds(0.1f);
      SceneObject.Find("sat1_door_handle5").set表示可(false,false);
      SceneObject.Find("sat1_door_handle0").set表示可(true,false);  
      
      yield return new WaitForSeconds(0.1f);
      SceneObject.Find("sat1_door_handle0").set表示可(false,false);
      SceneObject.Find("sat1_door_handle1").set表示可(true,false);  

      yield return new WaitForSeconds(0.1f);
      SceneObject.Find("sat1_door_handle1").set表示可(false,false);
      SceneObject.Find("sat1_door_handle2").set表示可(true,false);  

      yield return new WaitForSeconds(0.1f);
      SceneObject.Find("sat1_door_handle2").set表示可(false,false);
      SceneObject.Find("sat1_door_handle3").set表示可(true,false);  

      yield return new WaitForSeconds(0.1f);
      SceneObject.Find("sat1_door_handle3").set表示可(false,false);
      SceneObject.Find("sat1_door_handle4").set表示可(true,false);  

      yield return new WaitForSeconds(0.1f);
      SceneObject.Find("sat1_door_handle4").set表示可(false,false);
      SceneObject.Find("sat1_door_handle5").set表示可(true,false); 

      yield return new WaitForSeconds(0.1f);
      SceneObject.Find("sat1_door_handle5").set表示可(false,false);
      SceneObject.Find("sat1_door_handle0").set表示可(true,false);  

      yield return new WaitForSeconds(1.5f);
      基礎.セリフセット("st3＿金属の棒を回転装置にさす");

      yield return new WaitForSeconds(1.5f);
      // Closes the close-up without a sender object, then shows the next line and marks stage 3
      // cleared.
      基礎.onTap閉じるボタン(null);
      yield return new WaitForSeconds(1f);
      基礎.セリフセット("st3＿ロックが解除された広間への扉をタップ");
      yield return new WaitForSeconds(1.5f);

      GameEnv.se再生("clear");
        // The clear stage is stored as the string "3", the same form used for "ステージ".
        GameStat.set値("クリアステージ","3");
      基礎.ジョイント表示();
      }
      else
      {
      // Without the handle part selected, nothing is spent and only the hint line plays.
      yield return new WaitForSeconds(0.1f);
      基礎.セリフセット("st3＿金属の棒を選択せずに回転装置をタップ");
      }
    }
    public void onTapsat1_door_lock_透明(SceneObject me)
    {
      基礎.セリフセット("st3＿アップした広間への扉を更にタップ");
      基礎.UpViews.showTop("sat1_door_lock_base");
    }
    public void onTapsta1_ドア_透明(SceneObject me)
    {
      基礎.セリフ閉じる();
      基礎.UpViews.showTop("sat1_door");

    }

    public void onTapsat1_koge_base_透明2(SceneObject me)
    {
      基礎.セリフセット("st3＿鍋の焦げが落ちた部分をタップ");
      基礎.UpViews.showTop("sat1_koge_up");
    }
    
    /// <summary>
    /// Cleaning needs the spoon; with any other item, only the open dialogue is closed.
    /// </summary>
    public IEnumerator onTapsat1_koge_base_透明1(SceneObject me)
    {
      基礎.セリフ閉じる();
      if (基礎.itembox.選択中アイテム名 == "アップ_spoon")
      {
          基礎.itembox.deleteitem("アップ_spoon");
          // Turned off so the spoon cannot be used twice; the second tap target is turned on only
          // at the end.
          SceneObject.Find("sat1_koge_base_透明1").setアクティブ(false);
          yield return new WaitForSeconds(0.1f);

          // Spoon frames 1, 2, 3 play twice at 0.3 s each; burn layer 2 appears after the first
          // frame and layer 3 after the fourth.
          SceneObject.Find("sat1_koge_base_spoon1").set表示可(true, false);
          SceneObject.Find("sat1_koge_base_spoon2").set表示可(false, false);
          SceneObject.Find("sat1_koge_base_spoon3").set表示可(false, false);
          yield return new WaitForSeconds(0.3f);

          SceneObject.Find("sat1_up_koge2").set表示可(true, false);
          
          SceneObject.Find("sat1_koge_base_spoon1").set表示可(false, false);
          SceneObject.Find("sat1_koge_base_spoon2").set表示可(true, false);
          SceneObject.Find("sat1_koge_base_spoon3").set表示可(false, false);
          yield return new WaitForSeconds(0.3f);

          SceneObject.Find("sat1_koge_base_spoon1").set表示可(false, false);
          SceneObject.Find("sat1_koge_base_spoon2").set表示可(false, false);
          SceneObject.Find("sat1_koge_base_spoon3").set表示可(true, false);
          yield return new WaitForSeconds(0.3f);

          SceneObject.Find("sat1_koge_base_spoon1").set表示可(true, false);
          SceneObject.Find("sat1_koge_base_spoon2").set表示可(false, false);
          SceneObject.Find("sat1_koge_base_spoon3").set表示可(false, false);
          yield return new WaitForSeconds(0.3f);

          SceneObject.Find("sat1_up_koge3").set表示可(true, false);
          
          SceneObject.Find("sat1_koge_base_spoon1").set表示可(false, false);
          SceneObject.Find("sat1_koge_base_spoon2").set表示可(true, false);
          SceneObject.Find("sat1_koge_base_spoon3").set表示可(false, false);
          yield return new WaitForSeconds(0.3f);

          SceneObject.Find("sat1_koge_base_spoon1").set表示可(false, false);
          SceneObject.Find("sat1_koge_base_spoon2").set表示可(false, false);
          SceneObject.Find("sat1_koge_base_spoon3").set表示可(true, false);
          yield return new WaitForSeconds(0.3f);

          SceneObject.Find("sat1_koge_base_spoon1").set表示可(false, false);
          SceneObject.Find("sat1_koge_base_spoon2").set表示可(false, false);
          SceneObject.Find("sat1_koge_base_spoon3").set表示可(false, false);
          SceneObject.Find("sat1_up_koge1").set表示可(false, false);
          SceneObject.Find("sat1_up_koge2").set表示可(false, false);
          SceneObject.Find("sat1_up_koge3").set表示可(false, false);
          // Hiding sat1_nabe_koge also silences the pot hint in onTapsat1_nabe_透明, which tests
          // this object.
          SceneObject.Find("sat1_nabe_koge").set表示可(false, false);

          yield return new WaitForSeconds(1.3f);
          GameEnv.se再生("progress");
          基礎.セリフセット("st3＿鍋の焦げを落とす");
          // Turns on the second target, which opens the cleaned close-up.
          SceneObject.Find("sat1_koge_base_透明2").setアクティブ(true);
      }
    }
    public void onTapsat1_nabe_透明(SceneObject me)
    {
      // The hint plays only while the burn is still visible; the close-up opens either way.
      if (SceneObject.Find("sat1_nabe_koge").get表示可())
      {
      基礎.セリフセット("st3＿スプーンを取った後に鍋の中をタップ");
      }
      基礎.UpViews.showTop("sat1_koge_base");


    }

    public void onTapsta1_鍋_透明(SceneObject me)
    {
      // sat1_up_koge1 is hidden by the cleaning coroutine, so after cleaning this tap only closes
      // the dialogue before opening the pot.
      if (SceneObject.Find("sat1_up_koge1").get表示可())
      {
      基礎.セリフセット("st3詰所の鍋をタップ");
      }
      else{
      基礎.セリフ閉じる();
      }
      基礎.UpViews.showTop("sat1_nabe");
    }

    public void onTapsat1_nabe_spoon(SceneObject me)
    {
      GameEnv.se再生("get");
      // The item name given to setitem is the one the cleaning coroutine compares and deletes.
      基礎.itembox.setitem("アップ_spoon","Images/Stage/st3/itm_spoon");
      SceneObject.Find("sat1_nabe_spoon").setアクティブ(false);
      // The pot interior becomes tappable only after the spoon is taken.
      SceneObject.Find("sat1_nabe_透明").setアクティブ(true);
      基礎.セリフ閉じる();
      基礎.UpViews.showTop("アップ_spoon");

    }

    public void onTapアイテム_spoon(SceneObject me)
    {
      基礎.セリフセット("st3アイテム欄のスプーンをアップ");
    }

    public void onTapアイテム_handle_parts(SceneObject me)
    {
      基礎.セリフセット("st3アイテム欄の鉄の棒をアップ");
    }

    
    public void onTapsok1_st3_parts(SceneObject me)
    {
      GameEnv.se再生("get");
      // The name given to setitem is the one the door coroutine tests for and deletes.
      基礎.itembox.setitem("アップ_handle_parts","Images/Stage/st3/itm_handle_parts");
      SceneObject.Find("sok1_st3_parts").setアクティブ(false);
      基礎.UpViews.show("アップ_handle_parts",false);
      基礎.セリフセット("st3＿箱の中の鉄の棒をタップ");
    }

    public void onTapst3_倉庫1_宝箱(SceneObject me)
    {
      基礎.セリフセット("st3倉庫の宝箱をタップ");
      基礎.UpViews.showTop("sok1_st3_box");
    }

    public void onTapsok1_st3_透明(SceneObject me)
    {  
      // Opening the lock close-up restarts the code at position 1.
      st3入力テキスト0=0;
      基礎.セリフ閉じる();
      基礎.UpViews.showTop("sok1_st3_box_lock");
    }

    /// <summary>
    /// Started by the button that writes slot 8; the sequence 2, 1, 1, 2, 1, 2, 1, 2 opens the box.
    /// </summary>
    IEnumerator st3入力成功()
    {
      if( st3配列[1]==2 && st3配列[2]==1 && st3配列[3]==1 && st3配列[4]==2 &&st3配列[5]==1 && st3配列[6]==2 &&st3配列[7]==1 &&st3配列[8]==2)
        {
          GameEnv.se再生("open");
          yield return new WaitForSeconds(0.1f);
          // Both buttons are turned off first so no further presses change the code during the
          // wait.
          SceneObject.Find("st3_btn1").setアクティブ(false);
          SceneObject.Find("st3_btn2").setアクティブ(false);  
          yield return new WaitForSeconds(1.5f);
          基礎.onTap閉じるボタン(null);
          基礎.UpViews.show("sok1_st3_box_open",false);
          yield return new WaitForSeconds(1.5f);
          基礎.セリフセット("st3＿ボタンのタップ順正解『21121212』");
        }
      else
        {
          GameEnv.se再生("false");
          // A wrong code restarts the count, and the buttons stay off for 0.3 s while the reset
          // background shows.
          st3入力テキスト0=0;
          SceneObject.Find("st3_btn1").setアクティブ(false);
          SceneObject.Find("st3_btn2").setアクティブ(false);
                       
          SceneObject.Find("st3_リセット背景").set表示可(true,false);

          yield return new WaitForSeconds(0.3f);
          SceneObject.Find("st3_btn1").setアクティブ(true);
          SceneObject.Find("st3_btn2").setアクティブ(true);
          SceneObject.Find("st3_リセット背景").set表示可(false,false);
          基礎.セリフ閉じる();
        }
    }

    public IEnumerator onTapst3_btn1(SceneObject me)
    { 
      GameEnv.se再生("push");
      基礎.セリフ閉じる();
      // The counter is raised and its slot kept before the flash wait, so a press that comes
      // during the wait takes the next slot.
      st3入力テキスト0 = st3入力テキスト0 + 1;
      int 入力位置 = st3入力テキスト0;
      yield return new WaitForSeconds(0.1f);
      SceneObject.Find("st3半透明1").set表示可(true,false);
      yield return new WaitForSeconds(0.1f);
      SceneObject.Find("st3半透明1").set表示可(false,false);
 
      // The press at position 8 stores its value before st3入力成功 reads the array; earlier presses
      // only store.
      if (入力位置 == 8)
      {
        st3配列[入力位置] = 1;
        StartCoroutine(st3入力成功());
      }

      else
      {
        st3配列[入力位置] = 1;
      }
    }
    /// <summary>
    /// Same as onTapst3_btn1 but writes 2 and flashes st3半透明2.
    /// </summary>
    public IEnumerator onTapst3_btn2(SceneObject me)
    { 
      GameEnv.se再生("push");
      基礎.セリフ閉じる();
      st3入力テキスト0 = st3入力テキスト0 + 1;
      int 入力位置 = st3入力テキスト0;
      yield return new WaitForSeconds(0.1f);
      SceneObject.Find("st3半透明2").set表示可(true,false);
      yield return new WaitForSeconds(0.1f);
      SceneObject.Find("st3半透明2").set表示可(false,false);
      
      if (入力位置 == 8)
      {
        st3配列[入力位置] = 2;
        StartCoroutine(st3入力成功());
      }

      else
      {
        st3配列[入力位置] = 2;
      }
    }


//View間の移動
//pri1,pri2,cry1,sok1,sta1
    public void onTap移動_pri1_pri2(SceneObject me)
    {
      // Every move handler sets the target room's one-name order before showing it.
      基礎.Views.set順序(gameview順序2);
      基礎.Views.show("pri2",false);
    }
    public void onTap移動_pri2_pri1(SceneObject me)
    {
      基礎.Views.set順序(gameview順序1);
      基礎.Views.show("pri1",false);
    }
    public void onTap移動_pri2_cry1(SceneObject me)
    {
      基礎.Views.set順序(gameview順序3);
      基礎.Views.show("cry1",false);
    }
    public void onTap移動_cry1_pri2(SceneObject me)
    {
      基礎.Views.set順序(gameview順序2);
      基礎.Views.show("pri2",false);
    }
    public void onTap移動_cry1_sok1(SceneObject me)
    {
      基礎.Views.set順序(gameview順序4);
      基礎.Views.show("sok1",false);
    }
    public void onTap移動_sok1_cry1(SceneObject me)
    {
      基礎.Views.set順序(gameview順序3);
      基礎.Views.show("cry1",false);
    }
    public void onTap移動_sok1_sta1(SceneObject me)
    {
      基礎.Views.set順序(gameview順序5);
      基礎.Views.show("sta1",false);
    }
    public void onTap移動_sta1_sok1(SceneObject me)
    {
      基礎.Views.set順序(gameview順序4);
      基礎.Views.show("sok1",false);
    }
    /// <summary>
    /// Hides both side arrows and records the room only when it is one of the five and no close-up
    /// is counted. Example: "sok1" with Upviews数 0 hides the arrows and stores "sok1"; with
    /// Upviews数 1 it returns and the stored room is unchanged.
    /// </summary>
    public void 背景変更セットアップ(string view名)
    {

      if(view名=="pri1" && Upviews数==0) {
        SceneObject.Find("右ボタン").setアクティブ(false);
        SceneObject.Find("左ボタン").setアクティブ(false);
      }
      else if(view名=="pri2" && Upviews数==0) {
        SceneObject.Find("右ボタン").setアクティブ(false);
        SceneObject.Find("左ボタン").setアクティブ(false);
      }
      else if(view名=="cry1" && Upviews数==0) {
        SceneObject.Find("右ボタン").setアクティブ(false);
        SceneObject.Find("左ボタン").setアクティブ(false);
      }
      else if(view名=="sok1" && Upviews数==0) {
        SceneObject.Find("右ボタン").setアクティブ(false);
        SceneObject.Find("左ボタン").setアクティブ(false);
      }
      else if(view名=="sta1" && Upviews数==0) {
        SceneObject.Find("右ボタン").setアクティブ(false);
        SceneObject.Find("左ボタン").setアクティブ(false);

      }else{
          // An unknown name or any open close-up ends here, so 最後に開いたview keeps its old value.
          return;
      }

      最後に開いたview = view名;


    }

}
