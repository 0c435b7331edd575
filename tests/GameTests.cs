using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The engine's scene and input are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    public GameTests()
    {
        Engine.Clear();
        PlayerPrefs.DeleteAll();
    }

    [Fact]
    public void ClickStartsTheRunAndTurnsTheBall()
    {
        var tile = new GameObject("Tile") { tag = "One" };
        tile.AddComponent<Collider>();
        tile.AddComponent<Renderer>();
        var ball = new GameObject("Ball");
        ball.transform.position = new Vector3(0f, 1f, 0f);
        Rigidbody rb = ball.AddComponent<Rigidbody>();
        ball.AddComponent<Collider>();
        ball.AddComponent<AudioSource>();
        BallContollers controller = ball.AddComponent<BallContollers>();
        typeof(BallContollers).GetField("speed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(controller, 6f);
        var game = new GameObject("GameManager") { tag = "GameController" };
        game.AddComponent<GameManager>();
        game.AddComponent<ScoreManagaer>();
        var sound = new GameObject("Sound");
        AudioSource speaker = sound.AddComponent<AudioSource>();
        sound.AddComponent<SoundManagerScript>();
        new GameObject("EventSystem").AddComponent<EventSystem>();

        var console = new StringWriter();
        Console.SetOut(console);
        Engine.Click();
        Engine.Frame();

        Assert.Equal(new Vector3(0f, 0f, 6f), rb.velocity);
        Assert.True(ball.transform.position.z > 0f);
        Assert.Contains("Run started", console.ToString());
        Assert.Equal(new[] { "ball" }, speaker.played);
    }
}
