/*
 * Loads four clips from Resources at start and keeps them, with this object's AudioSource, in
 * static fields, so any code can call the static playSound by key. It plays nothing while the
 * persisted Muted value is 1, which Togglesound flips.
 */
using UnityEngine;

public class SoundManagerScript : MonoBehaviour
{

    public static AudioClip ball, coin, button, hscore;
    static AudioSource audiosrc;

    // Use this for initialization
    void Start()
    {

        ball = Resources.Load<AudioClip>("ball");
        coin = Resources.Load<AudioClip>("coin");
        button = Resources.Load<AudioClip>("button");
        hscore = Resources.Load<AudioClip>("twinkle");

        // playSound reads this static source, so this Start must have run before any sound is
        // requested.
        audiosrc = GetComponent<AudioSource>();

    }

    // Update is called once per frame
    void Update()
    {


    }

    public static void playSound(string clip)
    {
        // Togglesound sets "Muted" to 1, and then nothing plays.
        if (PlayerPrefs.GetInt("Muted", 0) == 1)
        {
            return;
        }
        switch (clip)
        {
            case "ball":
                audiosrc.PlayOneShot(ball);
                break;
            case "coin":
                audiosrc.PlayOneShot(coin);
                break;
            case "button":
                audiosrc.PlayOneShot(button);
                break;
            // The key "hscorer" plays the clip loaded from "twinkle"; an unmatched key plays
            // nothing.
            case "hscorer":
                audiosrc.PlayOneShot(hscore);
                break;

        }
    }
    public void Togglesound()
    {
        // An absent key reads as 0, so the first call mutes.
        if (PlayerPrefs.GetInt("Muted", 0) == 0)
        {
            PlayerPrefs.SetInt("Muted", 1);

        }
        else
        {
            PlayerPrefs.SetInt("Muted", 0);
        }
    }
}
