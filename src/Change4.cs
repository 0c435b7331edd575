/*
 * Keeps the Rend material's color and the saved "BallColor" preference in step. Start applies the
 * saved color, and Update saves the current color every frame. The button handler saves the color
 * and then sets the material white, so Update stores white on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Change4 : MonoBehaviour
{
    public static Change4 instance;
    public Material[] materials;
    public Renderer Rend;
    int index = 1;
    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        Color col = PlayerPrefsX.GetColor("BallColor");
        Rend.GetComponent<Renderer>().material.color = col;

        Color col1 = Rend.GetComponent<Renderer>().material.color;
        PlayerPrefsX.SetColor("BallColor", col1);
        PlayerPrefs.Save();
    }

    // Update is called once per frame
    void Update()
    {
        Color col = Rend.GetComponent<Renderer>().material.color;
        PlayerPrefsX.SetColor("BallColor", col);
        PlayerPrefs.Save();
    }

    public void buttonpressed4()
    {

        if (materials.Length == 0)
            return;
        // With 3 materials, index steps 2, 3 and then wraps back to 1.
        index++;
        if (index == materials.Length + 1)
            index = 1;
        print(index);
        Color col = Rend.GetComponent<Renderer>().material.color;
        PlayerPrefsX.SetColor("BallColor", col);
        PlayerPrefs.Save();
        Rend.GetComponent<Renderer>().material.color = Color.white;
    }

  

}
