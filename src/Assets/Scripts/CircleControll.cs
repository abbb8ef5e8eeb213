using UnityEngine;
using UnityEngine.SceneManagement;


public class CircleControll : MonoBehaviour
{

    public GameObject pin;
    public Transform tf;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Reassigned every frame, so tf always refers to this object's transform.
        tf = this.transform;
    }

}
