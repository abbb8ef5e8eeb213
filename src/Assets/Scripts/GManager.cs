/*
 * Keeps the game state in a static flag that other scripts read and set (1 playing, 2 success, 3
 * failure); two seconds after state 2 or 3 begins, it loads StageSelect.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GManager : MonoBehaviour
{
    //ゲームの状態を管理できるようにする

    public static int flag = 1;
    private float step_time;
    void Start()
    {
        step_time = 0.0f;//経過時間を0にリセット
    }

    // Update is called once per frame
    void Update()
    {
       if (flag == 2)
        {
            step_time += Time.deltaTime;//前のフレームからの経過時間を加算

            if (step_time >= 2.0f)
            {
                // Static fields outlive a scene load, so the flag is reset to 1 before loading.
                flag = 1;
               SceneManager.LoadScene("StageSelect");
            }
        }else if(flag == 3)
        {
            step_time += Time.deltaTime;//前のフレームからの経過時間を加算

            if (step_time >= 2.0f)
            {
                flag = 1;
                SceneManager.LoadScene("StageSelect");

            }
        }
    }
}
