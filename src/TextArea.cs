/*
 * Gives a UI element one text-setting entry point: Awake caches the first Text on the object or
 * its children, settext writes to it, and Find locates a TextArea by GameObject name, returning
 * null when none is found.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextArea : MonoBehaviour {
	private Text textbody;

	// Use this for initialization
	void Awake () {
		
		Text[] texts = gameObject.GetComponentsInChildren<Text>();
		if(texts==null || texts.Length==0){
			Debug.Log("エラー：テキストエリアの子にTextがありません");
		}
		if(texts.Length>1){
			Debug.Log("エラー：テキストエリアの子に複数のTextがあります");
		}			
		if(texts!=null && texts.Length>0){
			// GetComponentsInChildren lists this object itself before its children, so an own Text
			// wins over child Texts.
			textbody = texts[0];
		}
		

		
	}
		
	public void settext(string str){
		if(textbody == null){
			Debug.Log("テキストエリアの子にTextがありません");
			return;
		}
		textbody.text = str;
	}
	
	public static TextArea Find(string objname){
		TextArea ret = null;
		GameObject tgo = GameObject.Find(objname);
		if(tgo == null){
			return ret;
		}
		TextArea area = tgo.GetComponent<TextArea>();
		if(area == null){
			return ret;
		}
		return area;
	}
}
