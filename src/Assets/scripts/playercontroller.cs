using UnityEngine;

/// <summary>
/// This is a separate type from PlayerController. The names differ only in letter case.
/// </summary>
public class playercontroller : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
