/*
 * Builds an endless track along +z. From Start, two timers fire every 0.1 s: one places a road
 * tile and the other places a pair of side walls. Each advances its own z cursor. Road tiles come
 * from one of four prefabs, and roughly one spawn in eleven skips the tile and leaves a gap.
 * restart reloads scene 0 and quit exits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RoadSpawner : MonoBehaviour
{   
    public GameObject road1;
    public GameObject road2;
    public GameObject road3;
    public GameObject road4;
    int t;
    public GameObject wall;


    /// <summary>
    /// Road cursor: it rises by 6 after a tile or by 2.02 after a gap, so each gap shifts all later
    /// tiles.
    /// </summary>
    private float zPosition = 0f;
    private float zPosWallRight= 0f;
    private float zPosWallLeft = 0f;

    void Start()
    {
        // The methods are looked up by their string names, so renaming spawnRoad or spawnWall
        // silently stops spawning.
        InvokeRepeating("spawnRoad", 0f, 0.1f);
        InvokeRepeating("spawnWall", 0f, 0.1f);
    }
    void spawnWall()
    {
        wallLeft();
        wallRight();
    }
    void wallLeft()
    {
        Vector3 objectPosition = new Vector3(-4.18f, 7.38f, zPosWallLeft);
        Quaternion spawnRotation = Quaternion.Euler(0f, 0f, 90f); // Adjust the angle as needed

        GameObject obstacle1 = Instantiate(wall, objectPosition, spawnRotation);

        Vector3 scale = new Vector3(0.28f, 0.25f, 3f);
        obstacle1.transform.localScale = scale;
        zPosWallLeft += 6;
    }
    void wallRight()
    {
        Vector3 objectPosition = new Vector3(4.18f, 7.38f, zPosWallRight);
        float zRotation = 90f;
        Quaternion spawnRotation = Quaternion.Euler(0f, 180f, zRotation);

        GameObject obstacle1 = Instantiate(wall, objectPosition, spawnRotation);

        Vector3 scale = new Vector3(0.28f, 0.25f, 3f);
        obstacle1.transform.localScale = scale;
        zPosWallRight += 6f;

    }
    public void restart()
    {
        
        SceneManager.LoadScene(0);
    }
    public void quit()
    {
        Application.Quit();
    }
    void spawnRoad()
    {
        Quaternion spawnRotation = Quaternion.Euler(-90f, 90f, 0f);


        int nums = Random.Range(0, 100);
         // Range(0, 100) returns 0 to 99, so 91 of 100 rolls place a tile. The cursor only grows,
         // so it is 0 only at the very first call, and the first tile is always placed.
         if (nums<=90 || zPosition==0) { 
            if(zPosition == 0)
                print("no space  " + zPosition);
            Vector3 spawnPosition = new Vector3(0f, 0f, zPosition);


             nums = Random.Range(0, 100);

            // A second roll chooses the prefab: 80–99 gives road1, 60–79 road2, 40–59 road3, and
            // 0–39 road4, which is 20/20/20/40 percent.
            if (nums >= 80)
            {
                Instantiate(road1, spawnPosition, spawnRotation);
            }
            else if(nums >= 60)
            {
                Instantiate(road2, spawnPosition, spawnRotation);
            }
            else if(nums >= 40)
            {
                Instantiate(road3, spawnPosition, spawnRotation);
            }
            else
            {
                Instantiate(road4, spawnPosition, spawnRotation);
            }
            zPosition += 6f;

        }
        else
        {
            zPosition += 2.02f;
        }
    }
   
}
