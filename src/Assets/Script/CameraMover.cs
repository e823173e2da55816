using UnityEngine;

public class CameraMover : MonoBehaviour
{
    public Vector3 offset;
    public float rate=1f; 

    public static float multiplayer = 1f;

    // A static outlives the scene.
    void Start()
    {
        multiplayer = 1f;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position += (offset *Time.deltaTime)*multiplayer;
        multiplayer = Mathf.Lerp(multiplayer, 10f, rate * Time.deltaTime*0.001f);
    }
}
