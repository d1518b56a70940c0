/*
 * Singleton that wires the tap handlers of the shared collectible items and runs the same pickup
 * sequence for each. Awake publishes the instance, and gamebase.setup later calls アイテム初期設定 with
 * itself, which stores that gamebase and binds each named SceneObject to its handler. The handlers
 * dereference 基礎, so no item tap can be handled correctly before that call. Every handler plays
 * the "get" sound, adds an entry named "アップ" plus the item name to the item box, calls
 * GameStat.set状態, and opens the close-up with that same name through UpViews.showTop.
 */
using UnityEngine;
using com.galreno;
using com.galreno.adv;
using com.galreno.adv.ui;

public class commonItems : MonoBehaviour {
	private gamebase 基礎;
	/// <summary>
	/// gamebase.setup reaches this class only through this field, so the commonitems scene must
	/// have run Awake before setup executes.
	/// </summary>
	public static commonItems instance;
	void Awake ()
	{
		instance = this;
	}

	public void アイテム初期設定 (gamebase g)
	{
		基礎 = g;
		// Each lookup is by object name in the loaded scenes; a handler's item box entry and
		// close-up share that name with the "アップ" prefix added.
		SceneObject.Find ("コイン").onClick (onTapコイン);
		SceneObject.Find ("見取り図").onClick (onTap見取り図);
		SceneObject.Find ("トランプの模様").onClick (onTapトランプの模様);
		SceneObject.Find ("文字の書かれた紙").onClick (onTap文字の書かれた紙);
		SceneObject.Find ("ドライバー").onClick (onTapドライバー);
		SceneObject.Find ("数字の書かれたメモ").onClick (onTap数字の書かれたメモ);
		SceneObject.Find ("缶切り").onClick (onTap缶切り);
		SceneObject.Find ("電球").onClick (onTap電球);
		SceneObject.Find ("ロッカールームの鍵").onClick (onTapロッカールームの鍵);
		SceneObject.Find ("カラーシート").onClick (onTapカラーシート);
		SceneObject.Find ("割引チケット").onClick (onTap割引チケット);
		SceneObject.Find ("DINERの鍵").onClick (onTapDINERの鍵);
	}

	public void onTapコイン (SceneObject me)
	{
		GameEnv.se再生 ("get");
		// The same name is passed to showTop below, so the item box entry and the opened close-up
		// stay paired; renaming one requires renaming the other.
		基礎.itembox.setitem ("アップコイン", "Images/Stage/01_diner/itm_sponge");
		GameStat.set状態 ("", true);
		基礎.UpViews.showTop ("アップコイン");
	}
	public void onTap見取り図 (SceneObject me)
	{
		GameEnv.se再生 ("get");
		基礎.itembox.setitem ("アップ見取り図", "Images/Stage/01_diner/itm_sponge");
		GameStat.set状態 ("", true);
		基礎.UpViews.showTop ("アップ見取り図");
	}
	public void onTapトランプの模様 (SceneObject me)
	{
		GameEnv.se再生 ("get");
		基礎.itembox.setitem ("アップトランプの模様", "Images/Stage/01_diner/itm_sponge");
		GameStat.set状態 ("", true);
		基礎.UpViews.showTop ("アップトランプの模様");
	}
	public void onTap文字の書かれた紙 (SceneObject me)
	{
		GameEnv.se再生 ("get");
		基礎.itembox.setitem ("アップ文字の書かれた紙", "Images/Stage/01_diner/itm_sponge");
		GameStat.set状態 ("", true);
		基礎.UpViews.showTop ("アップ文字の書かれた紙");
	}
	public void onTapドライバー (SceneObject me)
	{
		GameEnv.se再生 ("get");
		基礎.itembox.setitem ("アップドライバー", "Images/Stage/01_diner/itm_sponge");
		GameStat.set状態 ("", true);
		基礎.UpViews.showTop ("アップドライバー");
	}
	public void onTap数字の書かれたメモ (SceneObject me)
	{
		GameEnv.se再生 ("get");
		基礎.itembox.setitem ("アップ数字の書かれたメモ", "Images/Stage/01_diner/itm_sponge");
		GameStat.set状態 ("", true);
		基礎.UpViews.showTop ("アップ数字の書かれたメモ");
	}
	public void onTap缶切り (SceneObject me)
	{
		GameEnv.se再生 ("get");
		基礎.itembox.setitem ("アップ缶切り", "Images/Stage/01_diner/itm_sponge");
		GameStat.set状態 ("", true);
		基礎.UpViews.showTop ("アップ缶切り");
	}
	public void onTap電球 (SceneObject me)
	{
		GameEnv.se再生 ("get");
		基礎.itembox.setitem ("アップ電球", "Images/Stage/01_diner/itm_sponge");
		GameStat.set状態 ("", true);
		基礎.UpViews.showTop ("アップ電球");
	}
	public void onTapロッカールームの鍵 (SceneObject me)
	{
		GameEnv.se再生 ("get");
		基礎.itembox.setitem ("アップロッカールームの鍵", "Images/Stage/01_diner/itm_sponge");
		GameStat.set状態 ("", true);
		基礎.UpViews.showTop ("アップロッカールームの鍵");
	}
	public void onTapカラーシート (SceneObject me)
	{
		GameEnv.se再生 ("get");
		基礎.itembox.setitem ("アップカラーシート", "Images/Stage/01_diner/itm_sponge");
		GameStat.set状態 ("", true);
		基礎.UpViews.showTop ("アップカラーシート");
	}
	public void onTap割引チケット (SceneObject me)
	{
		GameEnv.se再生 ("get");
		基礎.itembox.setitem ("アップ割引チケット", "Images/Stage/01_diner/itm_sponge");
		GameStat.set状態 ("", true);
		基礎.UpViews.showTop ("アップ割引チケット");
	}
	/// <summary>
	/// Follows the same four steps as every other handler; the tapped object passed as me is not
	/// used.
	/// </summary>
	public void onTapDINERの鍵 (SceneObject me)
	{
		GameEnv.se再生 ("get");
		基礎.itembox.setitem ("アップDINERの鍵", "Images/Stage/01_diner/itm_sponge");
		GameStat.set状態 ("", true);
		基礎.UpViews.showTop ("アップDINERの鍵");
	}

}
