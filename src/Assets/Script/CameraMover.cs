using UnityEngine;

public class CameraMover : MonoBehaviour
{
    public Vector3 offset;
    public float rate=1f; 

    public static float multiplier = 1f;

    // A static outlives the scene.
    void Start()
    {
        multiplier = 1f;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position += (offset *Time.deltaTime)*multiplier;
        // Eases toward 10 very slowly. With rate 1 at 60 fps, each frame closes about 0.0017% of
        // the gap.
        multiplier = Mathf.Lerp(multiplier, 10f, rate * Time.deltaTime*0.001f);
    }
}
