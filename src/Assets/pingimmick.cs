/*
 * Spins an object around _center at one turn per _period seconds while the flag is 1, and freezes
 * its body in any other state. Any collider tagged pin that hits it sets the failure state.
 */
using UnityEngine;

public class pingimmick : MonoBehaviour
{
    PinController pinController;//スクリプトを入れる場所
    GameObject pin;//ピンを調べるのに使用
    GameObject target;//リンゴを調べるのに使用

    Rigidbody2D rb;//Rigidbody2Dをいれとく場所
    [SerializeField]
    private Vector3 _center = Vector3.zero;
    [SerializeField]
    private Vector3 _axis = Vector3.up;
    [SerializeField]
    private float _period;

    void Start()
    {
        //ピンとリンゴのデータを取るための動作その１
        pin = GameObject.Find("pinPrefab");
        rb = GetComponent<Rigidbody2D>();
        target = GameObject.Find("target");
    }

    // Update is called once per frame
    void Update()
    {
        //回転の動作
        if (GManager.flag == 1)
        {
            // With _period 2, 360/2 gives 180 degrees per second, scaled by the frame time.
            transform.RotateAround(_center, _axis, 360 / _period * Time.deltaTime);
        }
        else
        {
            rb.bodyType = RigidbodyType2D.Static;
        }
    }

    void OnCollisionEnter2D(Collision2D collision)//衝突判定する条件
    {
        if (collision.collider.tag == "pin")//タグpinのオブジェクトに衝突したら
        {
            GManager.flag = 3;//３＝失敗
        }

    }

}
