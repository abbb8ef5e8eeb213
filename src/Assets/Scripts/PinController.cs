/*
 * Drives one pin. A click while the flag is 1 gives it an upward speed, and it is destroyed above
 * y 6. Once it hits the target it stops, then orbits _center while the flag is 1 and freezes its
 * body otherwise. Its collisions write GManager.flag, and the generator's remaining count decides
 * whether the last stuck pin means success.
 */
using UnityEngine;

public class PinController : MonoBehaviour
{
    pinGenerator pinGenerator;
    GameObject generatorObject,target;
    public Vector3 _center = Vector3.zero;
    public Vector3 _axis = Vector3.up;
    public float _period;
    public float s;
    private float speed = 0;
    bool isShoted = false;//ピンを撃ったか判定に使用
    bool isTouched = false;//ピンがリンゴに刺さったか判定に使用
    bool miss = false;//ミスしたか判定に使用
    Rigidbody2D rb;//Rigidbody2Dをいれとく場所

    void Start()
    {
        //PinGeneratorスクリプトの情報を入手
        generatorObject = GameObject.Find("pinGenerator");
        this.pinGenerator = generatorObject.GetComponent<pinGenerator>();
        rb = GetComponent<Rigidbody2D>();
        target = GameObject.Find("target");
    }

    // Update is called once per frame
    void Update()
    {
        //ピンが射出されたかどうか判定するもの
        if (Input.GetMouseButtonDown(0) && (isShoted == false))
        {
            isShoted = true;//クリックしてるからtrue

            if (GManager.flag == 1)
            {
                speed = s;
            }
        }
        // Translate is not scaled by Time.deltaTime, so s is a distance per frame.
        this.transform.Translate(0, speed, 0);//射出の速さ指定
        if (this.transform.position.y > 6)//高さが範囲を超えると削除
        {
            Destroy(this.gameObject);
        }

        if (isTouched == true)
        {
            //回転の動作
            if (GManager.flag == 1)
            {
                // Turns a period in seconds into degrees per frame: with _period 4, 360/4 gives 90
                // degrees per second.
                transform.RotateAround(_center, _axis, 360 / _period * Time.deltaTime);
            }
            else
            {
                rb.bodyType = RigidbodyType2D.Static;

            }
        }
    }

    void OnCollisionEnter2D(Collision2D collision)//衝突判定する条件
    {
        // Only a pin that is already stuck reports failure on pin contact, so a clash is signalled
        // from the stuck pin's side of the collision.
        if (isTouched == true)
        {
            if (collision.collider.tag == "pin")//タグpinのオブジェクトに衝突したら
            {
                GManager.flag = 3;//３＝失敗
            }
        }
        if (collision.collider.tag == "target")//タグtargetのオブジェクトに衝突したら
        {
            speed = 0;
            isTouched = true;
            
        }

        //ピンを打ち切った場合
        if (pinGenerator.num == 0)
        {
            //ピンが刺さった場合
            if (miss == false && collision.collider.tag == "target")
            {
                GManager.flag = 2;//２＝成功
            }
            else
            {
                if (collision.collider.tag == "pin")
                {
                    miss = true;
                }

            }
        }

        // miss is set only in the last-pin branch and never cleared, so every later collision of
        // this pin sets 3 again.
        if (miss == true)
        {
            GManager.flag = 3;//３＝失敗
        }
    }
}
