/*
 * Plays the game in the scene that GameScene.Build makes, one Engine.Frame at a time, and checks
 * velocity, score, sounds, camera, coin spin and theme colours. Each test gets a new instance, and
 * its constructor empties the engine's static scene and input, wipes PlayerPrefs and captures the
 * console, so no test sees another test's objects, saved values or log lines.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine's scene and input are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The gameplay, in the scene that the example builds.</summary>
public class GameTests
{
    readonly StringWriter console = new StringWriter();
    readonly GameScene scene;
    readonly Rigidbody rb;
    readonly AudioSource speaker;

    public GameTests()
    {
        // Build adds to the engine's static object list, so without Clear an earlier test's
        // objects would still get frames and triggers.
        Engine.Clear();
        PlayerPrefs.DeleteAll();
        Console.SetOut(console);
        scene = GameScene.Build();
        rb = scene.ball.GetComponent<Rigidbody>();
        speaker = scene.sound.GetComponent<AudioSource>();
    }

    /// <summary>
    /// At the default 1/60 s a frame, the ball moves Speed / 60 = 0.1 each frame.
    /// </summary>
    void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    void ClickFrame()
    {
        Engine.Click();
        Engine.Frame();
    }

    [Fact]
    public void ClickStartsTheRunAlongXButNotOverTheUI()
    {
        Engine.PointerOverUI(true);
        ClickFrame();
        Assert.Equal(new Vector3(0f, 0f, 0f), rb.velocity);
        Assert.DoesNotContain("Run started", console.ToString());

        Engine.PointerOverUI(false);
        ClickFrame();
        Assert.Equal(new Vector3(GameScene.Speed, 0f, 0f), rb.velocity);
        // Rigidbodies move after Update in the same frame, so x is already 0.1 when the click
        // frame ends.
        Assert.True(scene.ball.transform.position.x > 0f);
        Assert.Contains("Run started", console.ToString());
        Assert.Empty(speaker.played);
    }

    [Fact]
    public void TouchThatBeginsStartsTheRunOnAndroid()
    {
        Engine.SetPlatform(RuntimePlatform.Android);
        Engine.Touch(0);
        Engine.Frame();
        Assert.Equal(new Vector3(GameScene.Speed, 0f, 0f), rb.velocity);
        Assert.Contains("Run started", console.ToString());
    }

    [Fact]
    public void EachClickTurnsTheBallAndPlaysBallButNotOverTheUI()
    {
        ClickFrame();
        ClickFrame();
        Assert.Equal(new Vector3(0f, 0f, GameScene.Speed), rb.velocity);
        ClickFrame();
        Assert.Equal(new Vector3(GameScene.Speed, 0f, 0f), rb.velocity);
        Assert.Equal(new[] { "ball", "ball" }, speaker.played);

        Engine.PointerOverUI(true);
        ClickFrame();
        Assert.Equal(new Vector3(GameScene.Speed, 0f, 0f), rb.velocity);
    }

    [Fact]
    public void RollingOffThePathEndsTheRunOnce()
    {
        // The path runs along +x only as far as the tile at x = 5, whose box ends at 5.5. After 41
        // frames the ball is near x = 4.1 and still over tiles; after 81 frames it is near x = 8.1
        // and off the path, where it must fall and log Game over just once.
        ClickFrame();
        Frames(40);
        Assert.False(scene.mainCamera.GetComponent<CameraFollow>().gameover);

        Frames(40);
        Assert.Equal(new Vector3(0f, -25f, 0f), rb.velocity);
        Assert.True(scene.mainCamera.GetComponent<CameraFollow>().gameover);
        Assert.Single(Regex.Matches(console.ToString(), "Game over"));
    }

    [Fact]
    public void DiamondScoresAndLeavesAParticleForOneSecond()
    {
        // This diamond sits at (3, 1, 0) with a half-size trigger, so the ball's unit box first
        // overlaps it past x = 2.25, near frame 23.
        GameObject diamond = scene.diamonds[0];
        ClickFrame();
        Frames(30);
        Assert.Equal(5, ScoreManagaer.instance.Score);
        Assert.DoesNotContain(diamond, GameObject.FindGameObjectsWithTag("Diamond"));
        GameObject spark = GameObject.FindGameObjectsWithTag("Particle").Single(p => p != scene.particle);
        Assert.Equal(diamond.transform.position, spark.transform.position);
        Assert.Contains("coin", speaker.played);

        Frames(60);
        Assert.Equal(new[] { scene.particle }, GameObject.FindGameObjectsWithTag("Particle"));
    }

    [Fact]
    public void CameraKeepsNearItsOffsetFromTheBall()
    {
        // Starts as (4, -7, 6).
        Vector3 offset = scene.ball.transform.position - scene.mainCamera.transform.position;
        ClickFrame();
        Frames(40);
        Vector3 gap = scene.ball.transform.position - scene.mainCamera.transform.position - offset;
        Assert.True(scene.mainCamera.transform.position.x > -2f);
        Assert.InRange(Math.Abs(gap.x), 0f, 1.5f);
    }

    [Fact]
    public void CoinSpinsOneDegreeAFrame()
    {
        Frames(3);
        Assert.Equal(3f, scene.diamonds[0].transform.eulerAngles.x);
    }

    [Fact]
    public void ThemeColoursTilesByScoreAndBallByPalette()
    {
        BallContollers controls = scene.ball.GetComponent<BallContollers>();
        controls.whenclickExtra3();
        // ScoreManagaer.instance is set only by Awake in the first frame, so the score is written
        // on the component itself.
        scene.controller.GetComponent<ScoreManagaer>().Score = 250;
        Engine.Frame();
        Color tile = GameObject.FindWithTag("One").GetComponent<Renderer>().material.color;
        // Color32's conversion divides each byte by 255, so the two colours are compared as
        // floats.
        Assert.Equal((Color)new Color32(23, 161, 121, 1), tile);

        Frames(300);
        Color[] palette = Palette(controls, "colors3");
        Assert.Contains(scene.ball.GetComponent<Renderer>().material.color, palette);
        Assert.All(palette, InColourRange);
        Assert.True(scene.first.activeSelf);

        Engine.Clear();
        GameScene menu = GameScene.Build();
        menu.ball.GetComponent<BallContollers>().whenclickExtra1();
        Engine.Frame();
        Assert.False(menu.first.activeSelf);
        Assert.All(Palette(menu.ball.GetComponent<BallContollers>(), "colors1"), InColourRange);
    }

    /// <summary>
    /// A wrong field name makes GetField return null, and GetValue then throws.
    /// </summary>
    static Color[] Palette(BallContollers controls, string name) =>
        (Color[])typeof(BallContollers).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(controls);

    static void InColourRange(Color c) => Assert.True(c.r <= 1f && c.g <= 1f && c.b <= 1f, c.ToString());
}
