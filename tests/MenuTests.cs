/*
 * Checks the shop, theme, extra-button, material, colour-preset, panel, sound and menu-ball
 * scripts on hand-built objects: each test makes only what a script needs, fills the script's
 * public fields and mostly calls the button method directly. The constructor clears the engine and
 * PlayerPrefs. A test of a remembered choice calls Engine.Clear alone, which keeps PlayerPrefs in
 * memory, and then rebuilds the objects as the next scene would. Engine.Frame is run wherever
 * Awake, Start or Update must act first.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The shop and menu scripts: each button's method called as the button would call it.</summary>
public class MenuTests
{
    public MenuTests()
    {
        Engine.Clear();
        PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// The new object joins the engine's list, so the script takes part in the next Engine.Frame.
    /// </summary>
    static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static GameObject[] Objects(int count) =>
        Enumerable.Range(1, count).Select(i => new GameObject("Button" + i)).ToArray();

    /// <summary>
    /// Fills object1 to object5 in array order, so whenclickbutton3 is expected to hide b[2].
    /// </summary>
    static WhenClickButton Shop(GameObject[] b)
    {
        WhenClickButton shop = Make<WhenClickButton>("Shop");
        (shop.object1, shop.object2, shop.object3, shop.object4, shop.object5) = (b[0], b[1], b[2], b[3], b[4]);
        return shop;
    }

    /// <summary>
    /// One frame runs SoundManagerScript's Awake and Start before any sound is asked for.
    /// </summary>
    static AudioSource SoundManager()
    {
        AudioSource speaker = Make<AudioSource>("SoundManager");
        speaker.gameObject.AddComponent<SoundManagerScript>();
        Engine.Frame();
        return speaker;
    }

    [Fact]
    public void ShopChoiceHidesItsButtonAndIsRemembered()
    {
        // These are the saved values before the press; afterwards Extra is expected to be 1 and
        // ExtraButton 4, with no Extra1 key written.
        PlayerPrefs.SetInt("Extra", 0);
        PlayerPrefs.SetInt("ExtraButton", 2);
        GameObject[] buttons = Objects(5);
        Shop(buttons).whenclickbutton3();
        Assert.Equal(new[] { true, true, false, true, true }, buttons.Select(b => b.activeSelf));
        Assert.Equal(1, PlayerPrefs.GetInt("Extra"));
        Assert.False(PlayerPrefs.HasKey("Extra1"));
        Assert.Equal(4, PlayerPrefs.GetInt("ExtraButton"));

        // Clear keeps PlayerPrefs, so the rebuilt shop reads the saved choice in its first frame
        // and hides the third button again; whenclickbutton6 then shows all five.
        Engine.Clear();
        GameObject[] again = Objects(5);
        WhenClickButton shop = Shop(again);
        Engine.Frame();
        Assert.Equal(new[] { true, true, false, true, true }, again.Select(b => b.activeSelf));
        shop.whenclickbutton6();
        Assert.All(again, b => Assert.True(b.activeSelf));
    }

    [Fact]
    public void ThemeButtonHidesItselfOnly()
    {
        GameObject[] buttons = Objects(4);
        WhenThemsChange themes = Make<WhenThemsChange>("Themes");
        (themes.object1, themes.object2, themes.object3, themes.object4) = (buttons[0], buttons[1], buttons[2], buttons[3]);
        themes.whenclickbutton2();
        Assert.Equal(new[] { true, false, true, true }, buttons.Select(b => b.activeSelf));
        themes.whenclickbutton5();
        Assert.All(buttons, b => Assert.True(b.activeSelf));
    }

    [Fact]
    public void ExtraButtonIsPaintedOnTheNextFrame()
    {
        WhenClickExtraButton extra = Make<WhenClickExtraButton>("Extras");
        (extra.startButton, extra.startButton1, extra.startButton2) = (Make<Button>("A"), Make<Button>("B"), Make<Button>("C"));
        extra.newcolor = Color.yellow;
        extra.whenclickbutton2();
        // The colour is checked only after a frame, so the button is expected to be painted in
        // that frame rather than in the click.
        Engine.Frame();
        Assert.Equal(Color.yellow, extra.startButton1.colors.normalColor);
        Assert.NotEqual(Color.yellow, extra.startButton.colors.normalColor);
    }

    [Fact]
    public void MaterialButtonCyclesAndWrapsAndIgnoresAnEmptyArray()
    {
        Material[] materials = { new Material(), new Material(), new Material() };
        Change1 change = Make<Change1>("Change");
        change.materials = materials;
        change.Rend = Make<Renderer>("Ball");
        // Each press moves to the next material, starting from index 0, so three presses give 1, 2
        // and then wrap to 0. Assert.Same holds because sharedMaterial keeps the very instance it
        // is given.
        foreach (int expected in new[] { 1, 2, 0 })
        {
            change.buttonpressed4();
            Assert.Same(materials[expected], change.Rend.sharedMaterial);
        }
        change.materials = new Material[0];
        change.buttonpressed4();
        Assert.Same(materials[0], change.Rend.sharedMaterial);
    }

    [Fact]
    public void BallColourIsRestoredAndSavedAsItTurnsWhite()
    {
        PlayerPrefsX.SetColor("BallColor", Color.red);
        Change4 change = Make<Change4>("Change4");
        change.materials = new[] { new Material(), new Material() };
        change.Rend = Make<Renderer>("Ball");
        // The first frame is expected to restore the saved red; Rend.material is the renderer's
        // own copy, made on first use.
        Engine.Frame();
        Assert.Equal(Color.red, change.Rend.material.color);

        change.Rend.material.color = Color.green;
        // The press is expected to save the current green under BallColor and then turn the ball
        // white.
        change.buttonpressed4();
        Assert.Equal(Color.green, PlayerPrefsX.GetColor("BallColor"));
        Assert.Equal(Color.white, change.Rend.material.color);
    }

    [Fact]
    public void PlatformPresetPaintsTilesAndIsAppliedInTheNextScene()
    {
        GameObject[] tiles = Objects(3).Select(t => { t.tag = "One"; t.AddComponent<Renderer>(); return t; }).ToArray();
        change9 preset = Make<change9>("Preset");
        preset.buttonpressed6();
        // An alpha byte of 1 becomes 1/255. PlayerPrefsX writes each channel in the round-trip R
        // format, so the colour read back equals it exactly.
        Color chosen = new Color32(112, 10, 82, 1);
        Assert.All(tiles, t => Assert.Equal(chosen, t.GetComponent<Renderer>().material.color));
        Assert.Equal(chosen, PlayerPrefsX.GetColor("PColor"));

        // After Clear, the kept PColor is expected to reach a new tile, Rend, Rend2 and the
        // preset's own renderer in the first frame.
        Engine.Clear();
        GameObject tile = new GameObject("Tile") { tag = "One" };
        tile.AddComponent<Renderer>();
        preset = Make<change9>("Preset");
        preset.gameObject.AddComponent<Renderer>();
        (preset.Rend, preset.Rend2) = (Make<Renderer>("Ball"), Make<Renderer>("Floor"));
        Engine.Frame();
        foreach (Renderer painted in new[] { tile.GetComponent<Renderer>(), preset.Rend, preset.Rend2, preset.GetComponent<Renderer>() })
            Assert.Equal(chosen, painted.material.color);
    }

    [Fact]
    public void ClosePanelHidesItAndPlaysButton()
    {
        AudioSource speaker = SoundManager();
        ClosePanel close = Make<ClosePanel>("Close");
        close.Panel = new GameObject("Panel");
        close.Closedaleady();
        Assert.False(close.Panel.activeSelf);
        Assert.Equal(new[] { "button" }, speaker.played);
    }

    [Fact]
    public void SoundsPlayByNameUnlessMuted()
    {
        AudioSource speaker = SoundManager();
        SoundManagerScript manager = speaker.GetComponent<SoundManagerScript>();
        // hscorer is expected to play the twinkle clip, and jump to play nothing.
        SoundManagerScript.playSound("hscorer");
        SoundManagerScript.playSound("jump");
        Assert.Equal(new[] { "twinkle" }, speaker.played);

        // Togglesound mutes, so coin is not played; a second toggle unmutes.
        manager.Togglesound();
        SoundManagerScript.playSound("coin");
        Assert.Single(speaker.played);
        manager.Togglesound();
        SoundManagerScript.playSound("coin");
        Assert.Equal(new[] { "twinkle", "coin" }, speaker.played);
    }

    [Fact]
    public void MenuBallPressesTheMenuButtonsAndTakesTheSavedColour()
    {
        PlayerPrefsX.SetColor("BallColor", Color.green);
        GameObject canvas = new GameObject("Canvas") { tag = "GameController" };
        Material[] materials = { new Material(), new Material() };
        Change5 change5 = canvas.AddComponent<Change5>();
        (change5.materials, change5.Rend) = (materials, Make<Renderer>("Preview"));
        Change4 change4 = canvas.AddComponent<Change4>();
        (change4.materials, change4.Rend) = (materials, Make<Renderer>("ShopBall"));
        // A collider at the origin lies under the ball at y = 1, as a tile would.
        Make<Collider>("Floor");
        GameObject ball = new GameObject("Ball");
        ball.transform.position = new Vector3(0f, 1f, 0f);
        ball.AddComponent<Renderer>();
        ball.AddComponent<BallContollers>();

        // After one frame, the preview is expected to hold materials[1], the shop ball to be white
        // and the menu ball to take the saved green.
        Engine.Frame();
        Assert.Same(materials[1], change5.Rend.sharedMaterial);
        Assert.Equal(Color.white, change4.Rend.material.color);
        Assert.Equal(Color.green, ball.GetComponent<Renderer>().material.color);
    }
}
