using UnityEngine;

public class background : MonoBehaviour
{
    new Camera camera;
    // Start is called before the first frame update
    void Start()
    {
        camera = this.GetComponent<Camera>();
    }

    // Update is called once per frame
    void Update()
    {
        // Green for state 2, red for state 3; state 1 leaves the colour unchanged.
        if (GManager.flag == 2) camera.backgroundColor = Color.green;
        else if (GManager.flag == 3) camera.backgroundColor = Color.red;
    }
}
