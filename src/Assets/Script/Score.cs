/*
 * Shows player z times CameraMover's multiplier as the score, holding its last value while z is
 * negative. Once the player is behind the camera's z, it shows a game-over text instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public Text txt;
    public bool a = true;
    int score = 0;
    int fscore = 0;
    public Transform camTransform;
    // Update is called once per frame
    void Update()
    {

        if (transform.position.z >= 0)
        {
            score = (int)(transform.position.z*CameraMover.multiplier);
        }
        txt.text ="Score:"+ score;
        if (transform.position.z < camTransform.position.z)
        {
           

            a = false;
            fscore = score;
            txt.text = " Game Over\n   Score: " + fscore;
        }

    }
}
