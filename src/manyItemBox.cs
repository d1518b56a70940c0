/*
 * Extends ItemBox with paging at six items per page, up to three pages, and slides the item box
 * sideways between pages. Adding or deleting an item and each page change refresh the left and
 * right arrows. A slide animates the box's anchored x position to the offset of the page.
 */
using System.Collections;
using System.Collections.Generic;
using com.galreno.adv;
using com.galreno.adv.ui;

using UnityEngine;

public class manyItemBox : ItemBox {

    int アイテムpos = 0;
    /// <summary>
    /// Pixel width of one page of six. Page n sits at アイテム初期位置 minus n times this, e.g. page 1 at
    /// -790 and page 2 at -1317.
    /// </summary>
    int アイテム6個幅 = 527;
    int アイテム初期位置 = -263;

    // Use this for initialization
    void Start() {

       ボタン再描画();
    }


    /// <summary>
    /// 追加
    /// </summary>
    /// <param name="itemname"></param>
    /// <param name="imgpath"></param>
    public override void setitem(string itemname, string imgpath) {

        base.setitem(itemname,imgpath);

        ボタン再描画();
    }

    /// <summary>
    /// 削除
    /// </summary>
    /// <param name="itemname"></param>
    public override void deleteitem(string itemname) {

        base.deleteitem(itemname);

        ボタン再描画();
    }


    public void ボタン再描画() {

        // The right arrow shows while the items fill more than the pages up to this one, e.g. 7
        // items on page 0, since 7 > 6.
        SceneObject.Find("アイテム右ボタン").setアクティブ(割当表.Count > (アイテムpos + 1) * 6);
        SceneObject.Find("アイテム左ボタン").setアクティブ(アイテムpos != 0);
    }


    public void アイテム右スライド() {

        if (アイテムpos >= 2) {
            return;
        }

        アイテムpos++;
        ボタン再描画();
        StartCoroutine(アイテム移動(0.5f));
    }

    public void アイテム左スライド() {

        if (アイテムpos <= 0) {
            return;
        }

        アイテムpos--;
        ボタン再描画();
        StartCoroutine(アイテム移動(0.5f));
    }


    IEnumerator アイテム移動(float time) {

        int pos = アイテム初期位置 - アイテム6個幅*アイテムpos;

        Vector2 startpos = SceneObject.Find("アイテムボックス").recttransform.anchoredPosition;

        float 方向 = startpos.x < pos ? 1 : -1;

        Vector2 endpos = new Vector2(pos, startpos.y);

        // Assumes 24 steps per second: 0.5 s gives a step of 1/12, about 12 frames, and the final
        // assignment snaps to the exact end point.
        float フレームあたりのレート = 1/ (time * 24);

        float rate = 0;

        while (rate < 1) {

            rate += フレームあたりのレート;
            SceneObject.Find("アイテムボックス").recttransform.anchoredPosition = Vector2.Lerp(startpos, endpos, rate);
            yield return 0;
        }

        SceneObject.Find("アイテムボックス").recttransform.anchoredPosition = endpos;

        yield return 0;
    }

}
