/*
 * Stores game state for one save slot as a string-to-string dictionary. Each slot is held in
 * PlayerPrefs as BinaryFormatter bytes encoded in Base64, under "galrenodata_" plus the slot
 * number. Awake sets the static instance, reads the chosen slot from "指定スロット" and loads it, so
 * every static accessor needs that Awake to have run first. Each setter and delete writes the
 * whole dictionary back and flushes PlayerPrefs at once.
 */
using UnityEngine;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Collections.Generic;
using System;



namespace com.galreno.adv {
	/// <summary>
	/// Awake also runs in the editor, so the state is loaded outside play mode too.
	/// </summary>
	[ExecuteInEditMode] 
	public class GameStat : MonoBehaviour {
	
	//共通データ
	public static GameStat instance;

	[HideInInspector]
	public int スロット番号;
	
	//スロット状態情報

	
	[HideInInspector]
	public Dictionary<string , string> 状態リスト=new Dictionary<string , string>();
	
    void Awake() {
		instance=this;
		
        // Slot 0 is used when no slot has been stored yet.
        int n = PlayerPrefs.GetInt("指定スロット", 0);
        setスロット(n);
        load();
    }
	
	/// <summary>
	/// Returns the strings "true" or "false"; only PlayerPrefsException is caught, and
	/// serialization errors propagate.
	/// </summary>
	public static string Save<T>(string prefKey, T serializableObject) {
		MemoryStream memoryStream = new MemoryStream();
		BinaryFormatter binaryFormatter = new BinaryFormatter();
		binaryFormatter.Serialize(memoryStream, serializableObject);
		string base64String = Convert.ToBase64String(memoryStream.ToArray());
		//ここまでが変換処理。変換した文字列をPlayerPrefsに保存する。

		try{
			PlayerPrefs.SetString(prefKey, base64String);//保存
		}catch(PlayerPrefsException){
			Debug.Log("セーブで例外発生");
			return "false";
		}

		return "true";
	}

	public static T Load<T>(string prefKey) {
		// A missing key yields default(T), which is null for the dictionary, and load replaces
		// that with an empty one.
		if (PlayerPrefs.HasKey(prefKey) == false) {
			return default(T);
		}
		
		BinaryFormatter binaryFormatter = new BinaryFormatter();
		// The binder limits which types the stored bytes may produce during deserialization.
		binaryFormatter.Binder = new SafeTypeBinder(typeof(T));
		string data = PlayerPrefs.GetString(prefKey);//Prefsから呼び出す。
		//ここから変換処理。
		MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(data));
		T serializedObject = (T)binaryFormatter.Deserialize(memoryStream);
		//ここまでが変換処理。
		return serializedObject;
	}
	
	sealed class SafeTypeBinder : SerializationBinder {
		readonly Type expected;
		public SafeTypeBinder(Type expected) {
			this.expected = expected;
		}
		/// <summary>
		/// Accepts a resolvable, non-delegate type that is the expected type, comes from this
		/// assembly, or sits in the core library's System or System.Collections.Generic namespace.
		/// Dictionary&lt;string,string&gt; passes by the last rule; anything else throws.
		/// </summary>
		public override Type BindToType(string assemblyName, string typeName) {
			Type t = Type.GetType(typeName + ", " + assemblyName);
			if(t != null && !typeof(Delegate).IsAssignableFrom(t) && t.FullName != "System.DelegateSerializationHolder"
				&& (t == expected || t.Assembly == typeof(GameStat).Assembly
					|| (t.Assembly == typeof(object).Assembly && (t.Namespace == "System" || t.Namespace == "System.Collections.Generic")))){
				return t;
			}
			throw new SerializationException("許可されていない型です: " + typeName);
		}
	}
	
	public static void setスロット(int i) {
		// Only changes the number; call load afterwards to read the new slot's data.
		instance.スロット番号=i;
    }
	public static int getスロット番号(){
        return instance.スロット番号;
    }
	
	
	public static void save(){
		// Slot 2 is stored under "galrenodata_2".
		Save("galrenodata_"+ getスロット番号(), instance.状態リスト );
		// Save's result is ignored; this call flushes PlayerPrefs to disk.
		PlayerPrefs.Save();
	} 
	
	
	
	
	/*
	 * 	普通に通常動作させた場合はここからloadがコールされます
	 * 
	 */
	public static void load(){
		Dictionary<string , string> lst;
		
		lst = Load<Dictionary<string , string>>("galrenodata_"+ getスロット番号());
		if(lst==null){
			Debug.Log("読み込みできませんでした");
			lst=new Dictionary<string , string>();
		}
		
		instance.状態リスト=lst;
	}
	
	
	
	
	/// <summary>
	/// Clears only the current slot and saves it empty.
	/// </summary>
	public static void allclear(){
        instance.状態リスト.Clear();
		save();
	}
	

	public static void set状態(string key , int b) {
		// Any positive value maps to true; zero or negative maps to false.
		set状態(key , b>0 ? true : false);
	}
	
	public static void set状態(string key,bool b) {
		string s=(b==true)?"true":"false";
		if(instance.状態リスト.ContainsKey(key) == false){
			instance.状態リスト.Add( key , s );
		}else{
			instance.状態リスト[key]=s;
		}
		save();
	}

	public static void set値(string key,string value) {
		if(instance.状態リスト.ContainsKey(key) == false){
			instance.状態リスト.Add( key , value );
		}else{
			instance.状態リスト[key]=value;
		}
		save();
	}
	
	
	public static void delete状態(string key) {
		if(instance.状態リスト.ContainsKey(key) == false){
			//既に無い
			return;
		}
		instance.状態リスト.Remove(key);
		save();
	}
	
	
	
	public static bool get状態(string key,bool b=false) {
		if(instance.状態リスト.ContainsKey(key) == false){
			return b;
		}else{
			// Any stored text other than exactly "true" reads as false, for example a "1" written
			// through set値.
			return (instance.状態リスト[key]=="true")?true:false;
		}
		
	}
	public static string get値(string key,string value=null) {
		if(instance.状態リスト.ContainsKey(key) == false){
			return value;
		}else{
			return instance.状態リスト[key];
		}
		
	}
	
	
	/// <summary>
	/// Lists one entry per line as key[value].
	/// </summary>
	public override string ToString() {
		string s=string.Empty;
		foreach(var d in 状態リスト){
			s+=d.Key+"["+d.Value+"]\n";
		}
		return s;
	}
	
}

}
