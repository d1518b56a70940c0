/*
 * Keeps one object alive across scene loads; it emits a single particle at the point where the
 * left mouse button goes down.
 */
using UnityEngine;
using UnityEngine.UI;

public class tapeffect : MonoBehaviour {
    public ParticleSystem ps;

    public static tapeffect instance;

    //-------------------------------------------------------------------------
    void Awake() {
        if (instance == null) {
            //最初の１回だけ走る
            //シーンが変わっても破棄しないでね
            DontDestroyOnLoad(gameObject);
            //これは新しく生成した自分自身だよ
            //だから再利用のために、いつでも使える様に登録しておくよ
            instance = this;
        } else {
            //登録してある他のインスタンスが走っちゃってたら、自分は破棄しちゃうよ
            Destroy(gameObject);
            return;
        }
    }
    
	// Update is called once per frame
	void Update () {
        if(Input.GetMouseButtonDown(0)){
            // mousePosition has z 0, so adding the camera's forward vector gives the point a depth
            // in front of the camera; this depth is 1 for a camera looking along +z.
            Vector3 cpos = com.galreno.GameEnv.instance.Canvas表示用カメラ.ScreenToWorldPoint(Input.mousePosition + com.galreno.GameEnv.instance.Canvas表示用カメラ.transform.forward);
            ps.transform.position = cpos;
            ps.Emit(1);
        }
	}
}
