/*
 * Manages a fixed list of item cells as a stack: new items enter cell 0 and push the others toward
 * the end, deletions close the gap, and 割当表 maps each item name to its current cell. Cell clicks
 * arrive at onClick, where the first tap on a filled cell selects it and fires onSelectKicker, and
 * a tap on the already selected cell fires onShowCallKicker.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

namespace com.galreno.adv.ui
{
public class ItemBox : MonoBehaviour {
	
	public Dictionary<string,ItemBoxCell> 割当表 = new Dictionary<string,ItemBoxCell>();
	public List<ItemBoxCell> boxCells;
	
	public string 選択中アイテム名;
	
	//Show詳細ボタン押下時のコールバックメソッド
	public Action<string> onShowCallKicker;
	public Action<string> onSelectKicker;
	
	public virtual void setitem(string itemname,string imgpath){
		
		// Occupied cells are packed at the front, so an occupied last cell means the box is full.
		if(boxCells[boxCells.Count-1].アイテム名 != string.Empty){
			Debug.LogError("アイテムがいっぱいです");
			return;
		}
		foreach(var item in boxCells){
			if(item.アイテム名 == itemname){
				Debug.LogError("エラー：同一アイテムがsetitemされました。name="+itemname);
				return;
			}
		}
		
		//後ろから後ろが空になるようにアイテムをずらしていく
		for(int i=boxCells.Count-2;i>=0;i--){
			// Walking backward copies each item one cell down before its own cell is overwritten;
			// for example, [A,B,_,_] becomes [A,A,B,_], and cell 0 then takes the new item X,
			// giving [X,A,B,_].
			var data = boxCells[i];
			if(data.アイテム名 == string.Empty){
				continue;
			}
			var destination = boxCells[i+1];
			destination.アイテム削除();
			destination.アイテムセット(data.アイテム名,data.アイテム画像パス);
			destination.選択状態 = data.選択状態;
			割当表[destination.アイテム名] = destination;
		}
		
		boxCells[0].アイテム削除();
		boxCells[0].アイテムセット(itemname,imgpath);
		boxCells[0].選択状態 = false;
		割当表.Add(itemname,boxCells[0]);
		
		
		
	}

	public virtual void deleteitem(string itemname){
		
		if(!割当表.ContainsKey(itemname)){
			Debug.LogError("エラー：割り当てられてないアイテムを削除しようとしました");
			return;
		}
		if(選択中アイテム名 == itemname){
			割当表[itemname].選択状態=false;
			選択中アイテム名=string.Empty;
		}
		
		割当表[itemname].アイテム削除();
		割当表.Remove (itemname);
		
		// Only one cell was emptied, so pulling each successor into the empty cell walks the gap
		// to the end; for example, deleting A from [X,A,B,_] gives [X,B,_,_] and stops at the next
		// empty pair.
		for(int i=0;i<boxCells.Count-1;i++){
			var data = boxCells[i];
			if(data.アイテム名 == string.Empty){
				var destination = boxCells[i+1];
				
				if(destination.アイテム名 == string.Empty){
					break;
				}
				
				data.アイテムセット(destination.アイテム名,destination.アイテム画像パス);
				data.選択状態 = destination.選択状態;
				割当表[data.アイテム名] = data;
				
				destination.アイテム削除();
				
			}
		}
		
	}

	public string get選択中(){
		return 選択中アイテム名;
	}

	public bool is選択中(string itemname){
		if(!割当表.ContainsKey(itemname)){
			Debug.LogError("エラー：割り当てられてないアイテムを削除しようとしました");
			return false;
		}
		return 割当表[itemname].選択状態;
	}
	public void 全選択解除(){
		選択中アイテム名 = string.Empty;
		foreach(var item in boxCells){
			item.選択状態 = false;
		}
	}

	
	public void onShowCall(Action<string> value)
	{
		
		onShowCallKicker = value;
	}
	
	public void onShowCallCoroutine(Func<string,IEnumerator> value)
	{
		
		onShowCallKicker = delegate(string p){
			StartCoroutine(value(p));
		};
		
	}
	
	public void onSelect(Action<string> value)
	{
		onSelectKicker = value;
	}
	
	public void onSelectCoroutine(Func<string,IEnumerator> value)
	{
		onSelectKicker = delegate(string p){
			StartCoroutine(value(p));
		};
	}
	

	
	public virtual void onClick(ItemBoxCell c){
		if(c.アイテム名 == string.Empty){
			return;
		}
		
		// Selection is exclusive: selecting a cell first clears every other cell.
		if(c.選択状態 == false){
			全選択解除();
			選択中アイテム名 = c.アイテム名;
			c.選択状態 = true;
			if(onSelectKicker!=null)
			onSelectKicker(c.アイテム名);
		}else{
			if(onShowCallKicker!=null)
			onShowCallKicker(c.アイテム名);
		}
		
		
	}

	public static ItemBox Find(string objname){
		ItemBox ret = null;
		GameObject tgo = GameObject.Find(objname);
		if(tgo == null){
			return ret;
		}
		ItemBox box = tgo.GetComponent<ItemBox>();
		if(box == null){
			return ret;
		}
		return box;
	}

}
}
