/*
 * Exposes a public method that loads the named scene through Unity's SceneManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class sceneManager : MonoBehaviour
{
    public int num;
    public void LoadScene( string sceneName )
    {
        SceneManager.LoadScene( sceneName );
    }
    public void Update(){
        
    }
}
