using UnityEngine;
using UnityEngine.UI;//UIの操作に使用する

public class pinGenerator : MonoBehaviour
{
    public static int remained;
    [SerializeField]
    public int num = 5;
    GameObject Remainedpin;//ピンの残数を表示するテキストを入れる場所
    GameObject pin;//生成したpinを入れる場所
    public GameObject pinPrefab;//まっさらのpin

    // Start is called before the first frame update
    void Start()
    {
        Remainedpin = GameObject.Find("Remainedpin");
        Remainedpin.GetComponent<Text>().text = "残り" + num.ToString() + "本";
        // One pin already exists, so num counts it; the last click fires it without making
        // another.
        Instantiate(pinPrefab);
    }

    // Update is called once per frame
    void Update()
    {
        //ピンを撃った後に次のピンを生成するために必要
        if (Input.GetMouseButtonDown(0) && GManager.flag == 1)
        {
            // A click while playing fires the current pin, and a new one is made only while more
            // remain.
            if (num > 1)
            {
                generate();
                num--;//ピンの残数を1引く
            }
            else if(num == 1)
            {
                num--;
            }
           

        }
        // From the first frame this replaces the "残り…本" text with the bare number.
        Remainedpin.GetComponent<Text>().text = num.ToString();//これでピンの残数の表示をこの値に変える

    }

    //ピンを生成する関数
    public void generate()
    {
        pin = Instantiate(pinPrefab);
    }
}
