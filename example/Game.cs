// The editor's part: builds scene 0 and plays a frame for each line of input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    static void Main()
    {
        Load();
        string line;
        // Stops at end of input or once Step reports that the game has quit; a status line is
        // printed only after a line that leaves the game running.
        while ((line = Console.ReadLine()) != null && Step(line))
        {
            Vector3 ball = Find<PlayerController>().transform.position;
            int walls = GameObject.scene.Count(g => g.name == "wall(Clone)");
            // Roads are all clones that are not walls, so 25 clones of which 10 are walls give 15
            // roads; the templates lack the suffix and are not counted.
            int roads = GameObject.scene.Count(g => g.name.EndsWith("(Clone)")) - walls;
            Console.WriteLine($"{ball.x:0.00} {ball.y:0.00} {ball.z:0.00} camera {Find<CameraMover>().transform.position.z:0.00} roads {roads} walls {walls} {Find<Score>().txt.text}");
        }
    }

    public static void Load()
    {
        // The callback must be set first, because LoadScene clears the scene and then calls it.
        SceneManager.build = Build;
        SceneManager.LoadScene(0);
    }

    static void Build(int sceneBuildIndex)
    {
        GameObject camera = new("Camera");
        camera.transform.position = new Vector3(0f, 10f, -10f);
        camera.AddComponent<CameraMover>().offset = new Vector3(0f, 0f, 2f);

        GameObject ball = new("Ball");
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<PlayerController>();
        Score score = ball.AddComponent<Score>();
        score.txt = new GameObject("Text").AddComponent<Text>();
        score.camTransform = camera.transform;

        RoadSpawner spawner = new GameObject("RoadSpawner").AddComponent<RoadSpawner>();
        spawner.road1 = new("road1");
        spawner.road2 = new("road2");
        spawner.road3 = new("road3");
        spawner.road4 = new("road4");
        spawner.wall = new("wall");
    }

    // Plays one line of input; false once the game has quit.
    public static bool Step(string line)
    {
        // These two words skip the frame and call the method of that name on the first RoadSpawner
        // by reflection.
        if (line == "restart" || line == "quit")
        {
            Find<RoadSpawner>().Send(line);
        }
        else
        {
            // Each word must be a KeyCode name in its exact case, so "w" throws; an empty line
            // holds no keys.
            Input.held = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Enum.Parse<KeyCode>).ToHashSet();
            Engine.Frame(0.02f);
        }
        return Application.isPlaying;
    }

    /// <summary>
    /// Searches objects in creation order; First throws when no component of type T exists.
    /// </summary>
    public static T Find<T>() => GameObject.scene.SelectMany(g => g.components).OfType<T>().First();
}
