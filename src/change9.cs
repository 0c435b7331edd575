/*
 * Applies a colour saved under PColor through PlayerPrefsX to every object tagged One, to this
 * object's renderer and to two assigned renderers. Start applies it once and Update applies it
 * again every frame. buttonpressed6 writes a fixed colour to the tagged objects and saves it, and
 * Update spreads that colour from the next frame on.
 */
using UnityEngine;

public class change9 : MonoBehaviour
{

	public Renderer Rend;
	public Renderer Rend2;

    void Start()
    {
        
        if (PlayerPrefs.HasKey("PColor"))
        {
            GameObject[] objects = GameObject.FindGameObjectsWithTag("One");
            foreach (GameObject go in objects)
            {
                Color col = PlayerPrefsX.GetColor("PColor");
                go.GetComponent<Renderer>().material.color = col;
            }
        }
        
        if (PlayerPrefs.HasKey("PColor"))
        {
            Color col = PlayerPrefsX.GetColor("PColor");
            Rend.GetComponent<Renderer>().material.color = col;

            Rend2.GetComponent<Renderer>().material.color = col; 
           
            
            // Reads back the colours just set and stores them again; both hold col, and the second
            // call replaces the first under the same key.
            Color col1 = Rend.GetComponent<Renderer>().material.color;
            PlayerPrefsX.SetColor("PColor", col1);
            
            Color col2 = Rend2.GetComponent<Renderer>().material.color;
            PlayerPrefsX.SetColor("PColor", col2);
            
        }

    }

    void Update()
    {
        
        if (PlayerPrefs.HasKey("PColor"))
        {
            GameObject[] objects = GameObject.FindGameObjectsWithTag("One");
            foreach (GameObject go in objects)
            {
                Color col = PlayerPrefsX.GetColor("PColor");
                go.GetComponent<Renderer>().material.color = col;
            }
        }
        
        if (PlayerPrefs.HasKey("PColor"))
        {
            Color col = PlayerPrefsX.GetColor("PColor");
            // Unlike Start, Update colours this object's own renderer and not Rend or Rend2.
            GetComponent<Renderer>().material.color = col;
        }

    }

    public void buttonpressed6()
    {
        

        // If no object carries the tag, nothing is stored; otherwise each tagged object writes and
        // saves the same colour.
        GameObject[] objects = GameObject.FindGameObjectsWithTag("One");
            foreach (GameObject go in objects)
            {
                go.GetComponent<Renderer>().material.color = new Color32(112, 10, 82, 1);
                Color col = go.GetComponent<Renderer>().material.color;
                PlayerPrefsX.SetColor("PColor", col);
                PlayerPrefs.Save();
            }   

    }
}
