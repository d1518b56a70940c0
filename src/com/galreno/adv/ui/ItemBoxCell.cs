/*
 * Represents one ItemBox slot holding an item name, its Resources image path and a selection flag
 * shown by swapping two frame images. Awake wires its references through the hierarchy, so the
 * cell must be a direct child of the ItemBox, carry a Button and have children named 枠選択状態, 枠通常
 * and アイテム画像. Awake also forwards button clicks to ItemBox.onClick.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.galreno.adv.ui
{
public class ItemBoxCell : MonoBehaviour {
	

	private ItemBox アイテムボックス全体;
	public Button アイテムボタン;
	public Image 枠選択状態;
	public Image 枠通常;
	public Image アイテム画像;
		
	public bool _選択状態 = false;
	public string アイテム画像パス = string.Empty;
	public string アイテム名 = string.Empty;
	

	public bool 選択状態 {
		get{
			return _選択状態;
		}
		set{
			
			// The setter keeps the two frames opposite, so exactly one of them is shown.
			枠選択状態.enabled = value;
			枠通常.enabled = !value;
			
			_選択状態 = value;
		}
	}
	
	
	
	// Use this for initialization
	void Awake () {
		
		アイテムボックス全体 = gameObject.transform.parent.GetComponent<ItemBox>();
		
		アイテムボタン = gameObject.GetComponent<Button>();
		
		枠選択状態 = gameObject.transform.FindChild("枠選択状態").gameObject.GetComponent<Image>();
		
		枠通常 = gameObject.transform.FindChild("枠通常").gameObject.GetComponent<Image>();
		
		アイテム画像 = gameObject.transform.FindChild("アイテム画像").gameObject.GetComponent<Image>();
		
		選択状態 = false;
		
		アイテムボタン.onClick.AddListener(onClickアイテムボタン);
		
	}
	public void アイテムセット(string name,string imgpath){
		// A null or empty name or path leaves the cell unchanged.
		if(name == null || name == string.Empty){
			return;
		}
		if(imgpath == null || imgpath == string.Empty){
			return;
		}
		
		アイテム名 = name;
		アイテム画像パス = imgpath;
		
		アイテム画像.enabled = true;
		
		Texture2D tex2D = Resources.Load(imgpath) as Texture2D;
		
		アイテム画像.sprite = Sprite.Create(tex2D, new Rect(0, 0, tex2D.width, tex2D.height), new Vector2(0,0));
		
	}
	public void アイテム削除(){
		アイテム名 = string.Empty;
		アイテム画像パス = string.Empty;
		アイテム画像.enabled = false;
		アイテム画像.sprite = null;
		選択状態 = false;
	}
	
	private void onClickアイテムボタン(){
		
		アイテムボックス全体.onClick(this);
		
		
		
	}
	
	public override string ToString(){
		return "[ItemBoxCell: go="+this.gameObject.name+" アイテム名="+アイテム名+" アイテム画像パス="+アイテム画像パス+" 選択状態="+選択状態;
	}
}
}
