/*
 * Shares one color, saved under "PColor", across all objects tagged "One", Rend, Rend2 and this
 * object's renderer. Start applies it once if the key exists. Update reapplies it every frame, so
 * whatever the button stores appears on every tagged object and on this one by the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Change6 : MonoBehaviour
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

            // Storing the colors just applied writes the loaded value back to PColor twice;
            // Rend2's write is the one that remains.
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
            // Colors the renderer on this GameObject itself, separate from Rend and Rend2.
            GetComponent<Renderer>().material.color = col;
        }
    }
   public void buttonpressed6()
    {
         GameObject [] myobj=GameObject.FindGameObjectsWithTag("One");
             foreach(GameObject gameObj1 in myobj)
            {

                 // Color32 channels are divided by 255 when converted to Color, so 96 becomes
                 // about 0.376. Each pass stores the same value, so PColor ends up holding this
                 // color.
                 gameObj1.GetComponent<Renderer>().material.color = new Color32(0,96,115,1);
             Color col4 = gameObj1.GetComponent<Renderer>().material.color;
            PlayerPrefsX.SetColor("PColor", col4);

            }

    }
     

  
}
