/*
 * Downloads the hint table as XML at start and serves hint texts from it through static getters.
 * Start stores the instance in a static field and starts setup. setup builds the request URL by
 * filling OS, version and id into the query template and hands it to an XmlLoader component. On
 * success, ヒント作成 fills ヒントリスト, keyed by place plus title. The getters return a fixed error message
 * until the instance exists and holds the key, so callers get some text even before loading
 * finishes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using com.galreno;

using UnityEngine;

public class hint : MonoBehaviour {

    /// <summary>
    /// Query template; the #name# markers are filled from the replace dictionary in setup.
    /// </summary>
    public const string ヒントPHP = "h.php?os=#OS#&version=#バージョン#&aid=#aid#";


    [ButtonAttribute("dump", "情報をダンプする")]
    public bool dumpbutton;
    /// <summary>
    /// Set in Start. The static getters read it and return an error message while it is null.
    /// </summary>
    public static hint instance;

    public Dictionary<string, hintobj> ヒントリスト = new Dictionary<string, hintobj>();

    public class hintobj {
        public string 場所;
        public string タイトル;

        public string ヒント1;
        public string ヒント2;
        public string ヒント3;
        public string ヒント4;

        public override string ToString() {

            string html = $"場所={場所}/タイトル={タイトル}/ヒント１={ヒント1}/ヒント２={ヒント2}/ヒント3={ヒント3}";
            return html;
        }
    }


    /// <summary>
    /// 全種類の情報をダンプする
    /// </summary>
    public void dump() {
        Debug.Log(ToString());
    }


    /// <summary>
    /// 開始処理
    /// </summary>
    void Start() {

        instance = this;

        StartCoroutine(setup());
    }

    IEnumerator setup() {

        string hintphp = "https://hints.example/koshiro/" + ヒントPHP;
        Dictionary<string, string> replace = new Dictionary<string, string>();
        replace.Add("OS", "android");
        replace.Add("バージョン", "100");
        replace.Add("aid", "10010");

        string hinturl = Util.replaceUrl(hintphp, replace);

        {
            // Exceptions from ヒント作成 are caught and logged, so a bad document leaves the list
            // partly filled rather than stopping this component.
            Action<XmlDocument> onComplete = (XmlDocument d) => {
                try {
                    ヒント作成(d);
                } catch (Exception e) {
                    Debug.Log(e.ToString());
                }
            };

            Action onError = () => {
                Debug.Log("ヒントの取得でエラーが発生しました");

            };

            XmlLoader hintxml = gameObject.AddComponent<XmlLoader>();
            StartCoroutine(hintxml.LoadingXml(hinturl, onComplete, onError));

        }

        yield return 0;


    }



    /// <summary>
    /// ヒント一覧を作成する
    /// </summary>
    public void ヒント作成(XmlDocument x) {

        XmlNodeList list = x.GetElementsByTagName("ヒント");
        if (list != null) {

            for (int i = 0; i < list.Count; i++) {
                hintobj obj = new hintobj();

                XmlElement element = (XmlElement)list.Item(i);

                obj.場所 = element.GetAttribute("場所");
                obj.タイトル = element.GetAttribute("項目");
                // Literal backslash-n sequences in the attribute become real line breaks before
                // trimming.
                obj.ヒント1 = element.GetAttribute("ヒント1").Replace("\\n", "\n").Trim();
                obj.ヒント2 = element.GetAttribute("ヒント2").Replace("\\n", "\n").Trim();
                obj.ヒント3 = element.GetAttribute("ヒント3").Replace("\\n", "\n").Trim();
                // The key is 場所 followed by 項目. Dictionary.Add throws on a repeated key, and the
                // catch in setup then skips the rows after it.
                ヒントリスト.Add(obj.場所 + obj.タイトル, obj);
            }

        }
    }

    /// <summary>
    /// ヒント1を返す
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static string getヒント1(string name) {

        if (instance == null) {
            return "ヒントの取得で問題が発生しています。\n再起動をお願いします。";

        }
        // A missing key returns the same message as a missing instance, e.g. before the download
        // completes.
        if (instance.ヒントリスト.ContainsKey(name) == false) {
            return "ヒントの取得で問題が発生しています。\n再起動をお願いします。";
        }


        return instance.ヒントリスト[name].ヒント1;
    }


    /// <summary>
    /// ヒント2を返す
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static string getヒント2(string name) {

        if (instance == null) {
            return "ヒントの取得で問題が発生しています。\n再起動をお願いします。";

        }
        if (instance.ヒントリスト.ContainsKey(name) == false) {
            return "ヒントの取得で問題が発生しています。\n再起動をお願いします。";
        }


        return instance.ヒントリスト[name].ヒント2;
    }

    /// <summary>
    /// ヒント3を返す
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static string getヒント3(string name) {

        if (instance == null) {
            return "ヒントの取得で問題が発生しています。\n再起動をお願いします。";

        }
        if (instance.ヒントリスト.ContainsKey(name) == false) {
            return "ヒントの取得で問題が発生しています。\n再起動をお願いします。";
        }


        return instance.ヒントリスト[name].ヒント3;
    }


    /// <summary>
    /// 格納した情報をデバッグ表示する
    /// </summary>
    public override string ToString() {

        string html = "";

        foreach (KeyValuePair<string, hintobj> item in ヒントリスト) {
            html += $"{item.Key}\n[{item.Value}]\n\n";
        }

        return html;
    }

}
