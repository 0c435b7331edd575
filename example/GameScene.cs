using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Builds the game scene from the project's classes, as Unity would load it from the scene file:
/// a path of floor tiles, diamonds on it, the ball, the game controller, the camera, the sound
/// manager and the event system. The path leaves the start tile along +x, as the click that
/// starts the run sets the ball moving, and turns between +z and +x at each run's end.
/// </summary>
public class GameScene
{
    static readonly int[] Runs = { 5, 6, 6, 6 };
    static readonly (int x, int z)[] DiamondCells = { (3, 0), (5, 3), (8, 6), (11, 9) };
    public const float Speed = 6f;

    public GameObject ball, controller, mainCamera, sound, particle, first;
    public readonly List<GameObject> diamonds = new List<GameObject>();

    public static GameScene Build()
    {
        var scene = new GameScene();
        int x = 0, z = 0;
        Tile(x, z);
        for (int run = 0; run < Runs.Length; run++)
        {
            for (int step = 0; step < Runs[run]; step++)
            {
                if (run % 2 == 0) x++; else z++;
                Tile(x, z);
            }
        }
        foreach ((int dx, int dz) in DiamondCells)
        {
            var diamond = new GameObject("Diamond") { tag = "Diamond" };
            diamond.transform.position = new Vector3(dx, 1f, dz);
            Collider trigger = diamond.AddComponent<Collider>();
            trigger.size = new Vector3(0.5f, 0.5f, 0.5f);
            trigger.isTrigger = true;
            diamond.AddComponent<CoinAnimation>();
            scene.diamonds.Add(diamond);
        }

        scene.particle = new GameObject("Particle") { tag = "Particle" };
        scene.particle.transform.position = new Vector3(0f, -100f, 0f);
        scene.first = new GameObject("First");

        scene.ball = new GameObject("Ball");
        scene.ball.transform.position = new Vector3(0f, 1f, 0f);
        scene.ball.AddComponent<Rigidbody>();
        scene.ball.AddComponent<Collider>();
        scene.ball.AddComponent<Renderer>();
        scene.ball.AddComponent<AudioSource>();
        BallContollers controls = scene.ball.AddComponent<BallContollers>();
        typeof(BallContollers).GetField("speed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(controls, Speed);
        controls.scorevalue = 5;
        controls.particle = scene.particle;
        controls.first = scene.first;

        scene.controller = new GameObject("GameController") { tag = "GameController" };
        scene.controller.AddComponent<GameManager>();
        scene.controller.AddComponent<ScoreManagaer>();

        scene.mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
        scene.mainCamera.transform.position = new Vector3(-4f, 8f, -6f);
        scene.mainCamera.AddComponent<Camera>();
        CameraFollow follow = scene.mainCamera.AddComponent<CameraFollow>();
        follow.ball = scene.ball;
        follow.lerplet = 5f;

        scene.sound = new GameObject("SoundManager");
        scene.sound.AddComponent<AudioSource>();
        scene.sound.AddComponent<SoundManagerScript>();
        new GameObject("EventSystem").AddComponent<EventSystem>();
        return scene;
    }

    static void Tile(int x, int z)
    {
        var tile = new GameObject("Tile") { tag = "One" };
        tile.transform.position = new Vector3(x, 0f, z);
        tile.AddComponent<Collider>();
        tile.AddComponent<Renderer>();
    }
}
