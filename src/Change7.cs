/*
 * Keeps objects tagged "One", Rend, Rend2 and this object's renderer colored with the "PColor"
 * preference, the same key Change6 and Change8 write. Start applies it once when the key exists,
 * and Update reapplies it each frame. Whichever button handler stored PColor last therefore sets
 * the color for all of them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Change7 : MonoBehaviour
{
    public Renderer Rend;
    public Renderer Rend2;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.HasKey("PColor"))
        {

            GameObject [] myobj=GameObject.FindGameObjectsWithTag("One");
            foreach(GameObject gameObj1 in myobj)
            {
                Color col = PlayerPrefsX.GetColor("PColor");
                gameObj1.GetComponent<Renderer>().material.color = col;
            }
        }

            if (PlayerPrefs.HasKey("PColor"))
        {
            Color col = PlayerPrefsX.GetColor("PColor");
              Rend.GetComponent<Renderer>().material.color = col;
          Rend2.GetComponent<Renderer>().material.color = col;

            // Storing the just-applied colors rewrites PColor with the loaded value; Rend2's write
            // is the one that remains.
            Color col1 = Rend.GetComponent<Renderer>().material.color;
            PlayerPrefsX.SetColor("PColor", col1);

            Color col2 = Rend2.GetComponent<Renderer>().material.color;
            PlayerPrefsX.SetColor("PColor", col2);


        }
    }

    // Update is called once per frame
    void Update()
    {
       
            if (PlayerPrefs.HasKey("PColor"))
        {

            GameObject [] myobj=GameObject.FindGameObjectsWithTag("One");
            foreach(GameObject gameObj1 in myobj)
            {
                Color col = PlayerPrefsX.GetColor("PColor");
                gameObj1.GetComponent<Renderer>().material.color = col;
            }
        }

            if (PlayerPrefs.HasKey("PColor"))
        {
            Color col = PlayerPrefsX.GetColor("PColor");
            GetComponent<Renderer>().material.color = col;
        }
    }
   public void buttonpressed6()
    {
         GameObject [] myobj=GameObject.FindGameObjectsWithTag("One");
             foreach(GameObject gameObj1 in myobj)
            {

                  // When converted to Color, each byte is divided by 255, so 112 gives about
                  // 0.439.
                  gameObj1.GetComponent<Renderer>().material.color = new Color32(10,31,112,1);
              Color col4 = gameObj1.GetComponent<Renderer>().material.color;
            PlayerPrefsX.SetColor("PColor", col4);
                // Saving inside the loop writes the preferences to disk once per tagged object.
                PlayerPrefs.Save();

            }

    }

  
}
