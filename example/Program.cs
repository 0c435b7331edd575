using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the host's part: builds the game scene, clicks on the frames named on the command line,
/// and runs frames until the ball has dropped for half a second after the run ended.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        HashSet<int> clicks = args.Select(int.Parse).ToHashSet();
        GameScene scene = GameScene.Build();
        Rigidbody rb = scene.ball.GetComponent<Rigidbody>();
        CameraFollow follow = scene.mainCamera.GetComponent<CameraFollow>();
        int framesAfterGameOver = 0;
        for (int frame = 1; frame <= 2000 && framesAfterGameOver < 30; frame++)
        {
            if (clicks.Contains(frame))
            {
                Engine.Click();
            }
            Engine.Frame();
            if (clicks.Contains(frame))
            {
                Console.WriteLine($"frame {frame}: click; ball at {scene.ball.transform.position}, velocity {rb.velocity}");
            }
            if (follow.gameover)
            {
                framesAfterGameOver++;
            }
        }
        Console.WriteLine($"score {ScoreManagaer.instance.Score}; ball at {scene.ball.transform.position}; camera at {scene.mainCamera.transform.position}");
    }
}
