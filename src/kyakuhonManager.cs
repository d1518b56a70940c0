/*
 * Loads script data from the bundled Xml/advdata resource at start and groups its rows into named
 * events, each holding its lines of dialogue. create脚本データ walks the children of 指示書 in order. A
 * row with an イベント名 starts a new event, keyed by element name plus that name, and a row without
 * one appends its テキスト to the current event. get脚本情報 looks events up through the static instance
 * set in Start. 脚本内容.getセリフ hands out an event's lines in turn, wrapping after the last.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine.UI;

using UnityEngine;

public class kyakuhonManager : MonoBehaviour {

    [ButtonAttribute("dump", "情報をダンプする")]
    public bool dumpbutton;
    private static kyakuhonManager _instance = null;

    private Dictionary<string, 脚本内容> 脚本 = new Dictionary<string, 脚本内容>();



    /// <summary>
    /// 開始処理
    /// </summary>
    void Start() {

        _instance = this;
        create脚本データ();
    }

    protected void create脚本データ() {

        // Row index of the current element, counting from 0; it starts at -1 because it is
        // incremented before use.
        int rowcount = -1;
        脚本内容 obj = null;

        XmlDocument x = new XmlDocument();

        TextAsset xml = (TextAsset)Resources.Load("Xml/advdata");
        try {
            x.LoadXml(xml.text);
        } catch (Exception e) {
            Debug.LogError("指示書XMLの読み込みに失敗しました。" + e);
            return;
        }

        XmlNodeList list = x.DocumentElement.SelectNodes("指示書/*");
        for (int i = 0; i < list.Count; i++) {
            XmlElement element = (XmlElement)list.Item(i);

            rowcount++;

            string イベント名 = element.GetAttribute("イベント名");
            string セリフ = element.GetAttribute("テキスト");

            if ((イベント名 == null) || (イベント名 == string.Empty)) {

                obj.setセリフ(セリフ);
                continue;

            } else {
                イベント名 = element.Name + イベント名;

                if (obj != null) {
                    // The previous event ends on the row just before this one, e.g. events
                    // starting at rows 0 and 4 give the first an end row of 3.
                    obj.脚本終了行 = rowcount - 1;
                }

                obj = new 脚本内容(イベント名, rowcount);
                obj.setセリフ(セリフ);

                // A duplicate name logs an error and stops loading, so later events are not
                // registered.
                if (脚本.ContainsKey(イベント名)) {
                    Debug.LogError("同一のイベント名が存在しています イベント名=" + イベント名);
                    return;
                }

                脚本.Add(イベント名, obj);

            }


        }

        // The last event ends on the last row read.
        obj.脚本終了行 = rowcount;


    }

    public static 脚本内容 get脚本情報(string イベント名) {
        // Dictionary indexing throws KeyNotFoundException for an unknown name.
        return _instance.脚本[イベント名];
    }

    /// <summary>
    /// 全種類の情報をダンプする
    /// </summary>
    public void dump() {
        ToString();
    }

    /// <summary>
    /// 格納した情報をデバッグ表示する
    /// </summary>
    public override string ToString() {


        string html = "";

        foreach (KeyValuePair<string, 脚本内容> item in 脚本) {

            string message = "";

            message += "[イベント名=" + item.Value.イベント名 + "]\n--------\n";
            message += item.Value.ToString();
            message += "--------------\n";
            Debug.Log(message);

            html += message;
        }

        return html;
    }



    protected void load脚本XML() {

    }

    public class 脚本内容 {
        public string イベント名;

        public int 脚本開始行;
        public int 脚本終了行 = 9999999;
        public int セリフ件数;

        private List<string> セリフ = new List<string>();
        public int セリフ場所 = -1;

        public 脚本内容(string s, int i) {
            イベント名 = s;
            脚本開始行 = i;
        }

        /// <summary>
        /// Null or empty text is ignored, so rows without text add no line.
        /// </summary>
        public void setセリフ(string s) {

            if (s == null || s == string.Empty) {
                return;
            }

            セリフ件数 = セリフ件数 + 1;
            セリフ.Add(s);
        }

        public string getセリフ() {

            セリフ場所 += 1;

            if (セリフ.Count <= セリフ場所) {
                Debug.LogError("存在しないセリフを出力しようとしました/" + ToString());
                return string.Empty;
            }

            string s = セリフ[セリフ場所];

            if (セリフ場所 >= セリフ.Count - 1) {
                セリフ場所 = -1;
            }

            return s;
        }

        public override string ToString() {

            string html = string.Empty;

            html += "イベント名=" + イベント名 + "\n";
            html += "開始番号=" + 脚本開始行 + "\n";
            html += "終了番号=" + 脚本終了行 + "\n";
            html += "セリフ場所=" + セリフ場所 + "\n";

            for (int i = 0; i < セリフ.Count; i++) {
                html += "セリフ[" + i + "]" + セリフ[i] + "\n";
            }


            return html;
        }
    }

}
