/*
 * Keeps one of five GameObjects hidden by storing its number under the persisted HiddenButton key
 * and reapplying that number on Start and after each click. Each of the six click handlers first
 * turns Extra, Extra1 and Extra3 from 0 to 1 where those keys exist. It then moves an ExtraButton
 * value of 1, 2 or 3 to 4, writes its own number to HiddenButton, saves, and refreshes the
 * objects. ExtraButton 4 matches none of the branches in WhenClickExtraButton.Update, so after a
 * click here that script no longer recolours any button.
 */
using UnityEngine;
using UnityEngine.UI;
public class WhenClickButton : MonoBehaviour {
void Start () {
HideAndShowButtons();
}
void Update () {
}
public static WhenClickButton instance;
    
public GameObject object1;
public GameObject object2;
public GameObject object3;
public GameObject object4;
public GameObject object5;
public void HideAndShowButtons () {
// Without the key nothing is changed, so the objects keep their scene-set active state until the
// first click.
if (PlayerPrefs.HasKey("HiddenButton")) {
// Each object is active unless its number equals the stored value; a stored 3 turns off only
// object3, and a value outside 1 to 5 leaves all five active.
object1.gameObject.SetActive (PlayerPrefs.GetInt("HiddenButton") !=1);
object2.gameObject.SetActive (PlayerPrefs.GetInt("HiddenButton") !=2);
object3.gameObject.SetActive (PlayerPrefs.GetInt("HiddenButton") !=3);
object4.gameObject.SetActive (PlayerPrefs.GetInt("HiddenButton") !=4);
object5.gameObject.SetActive (PlayerPrefs.GetInt("HiddenButton") !=5);

}
}
    

    

    
    

        
public void whenclickbutton1 () {
    // HasKey is checked so a missing key is not created here; only an existing 0 becomes 1, and
    // any other value is left as it is.
    if (PlayerPrefs.HasKey("Extra")&&PlayerPrefs.GetInt("Extra")==0)
    {
       	PlayerPrefs.SetInt("Extra",1);
    }
    if (PlayerPrefs.HasKey("Extra1")&&PlayerPrefs.GetInt("Extra1")==0)
    {
       	PlayerPrefs.SetInt("Extra1",1);
    }
    if (PlayerPrefs.HasKey("Extra3")&&PlayerPrefs.GetInt("Extra3")==0)
    {
       	PlayerPrefs.SetInt("Extra3",1);
    }
     // Together these three checks map ExtraButton 1, 2 or 3 to 4; a value of 0 or 4, or a missing
     // key, is left unchanged.
     if (PlayerPrefs.HasKey("ExtraButton")&&PlayerPrefs.GetInt("ExtraButton")==1)
     {
          PlayerPrefs.SetInt("ExtraButton",4);
     }
      if (PlayerPrefs.HasKey("ExtraButton")&&PlayerPrefs.GetInt("ExtraButton")==2)
    {
         PlayerPrefs.SetInt("ExtraButton",4);
    }
     if (PlayerPrefs.HasKey("ExtraButton")&&PlayerPrefs.GetInt("ExtraButton")==3)
    {
        PlayerPrefs.SetInt("ExtraButton",4); 
    }
    // Save flushes this write and the Extra changes above to disk before the objects are
    // refreshed.
    PlayerPrefs.SetInt("HiddenButton",1);
	PlayerPrefs.Save(); 
 HideAndShowButtons();
}
       
/// <summary>
/// Same steps as whenclickbutton1, but it stores 2, so object2 is the one hidden.
/// </summary>
public void whenclickbutton2 () {
	 if (PlayerPrefs.HasKey("Extra")&&PlayerPrefs.GetInt("Extra")==0)
    {
       	PlayerPrefs.SetInt("Extra",1);
    }
    if (PlayerPrefs.HasKey("Extra1")&&PlayerPrefs.GetInt("Extra1")==0)
    {
       	PlayerPrefs.SetInt("Extra1",1);
    }
    if (PlayerPrefs.HasKey("Extra3")&&PlayerPrefs.GetInt("Extra3")==0)
    {
       	PlayerPrefs.SetInt("Extra3",1);
    }
     if (PlayerPrefs.HasKey("ExtraButton")&&PlayerPrefs.GetInt("ExtraButton")==1)
     {
          PlayerPrefs.SetInt("ExtraButton",4);
     }
      if (PlayerPrefs.HasKey("ExtraButton")&&PlayerPrefs.GetInt("ExtraButton")==2)
    {
         PlayerPrefs.SetInt("ExtraButton",4);
    }
     if (PlayerPrefs.HasKey("ExtraButton")&&PlayerPrefs.GetInt("ExtraButton")==3)
    {
        PlayerPrefs.SetInt("ExtraButton",4); 
    }
    PlayerPrefs.SetInt("HiddenButton",2);
	PlayerPrefs.Save(); 
 HideAndShowButtons();
}
       
public void whenclickbutton3 () {
	 if (PlayerPrefs.HasKey("Extra")&&PlayerPrefs.GetInt("Extra")==0)
    {
       	PlayerPrefs.SetInt("Extra",1);
    }
     if (PlayerPrefs.HasKey("Extra1")&&PlayerPrefs.GetInt("Extra1")==0)
    {
       	PlayerPrefs.SetInt("Extra1",1);
    }
    if (PlayerPrefs.HasKey("Extra3")&&PlayerPrefs.GetInt("Extra3")==0)
    {
       	PlayerPrefs.SetInt("Extra3",1);
    }
     if (PlayerPrefs.HasKey("ExtraButton")&&PlayerPrefs.GetInt("ExtraButton")==1)
     {
          PlayerPrefs.SetInt("ExtraButton",4);
     }
      if (PlayerPrefs.HasKey("ExtraButton")&&PlayerPrefs.GetInt("ExtraButton")==2)
    {
         PlayerPrefs.SetInt("ExtraButton",4);
    }
     if (PlayerPrefs.HasKey("ExtraButton")&&PlayerPrefs.GetInt("ExtraButton")==3)
    {
        PlayerPrefs.SetInt("ExtraButton",4); 
    }
    PlayerPrefs.SetInt("HiddenButton",3);
	PlayerPrefs.Save(); 
 HideAndShowButtons();
}
       
public void whenclickbutton4 () {
	 if (PlayerPrefs.HasKey("Extra")&&PlayerPrefs.GetInt("Extra")==0)
    {
       	PlayerPrefs.SetInt("Extra",1);
    }
     if (PlayerPrefs.HasKey("Extra1")&&PlayerPrefs.GetInt("Extra1")==0)
    {
       	PlayerPrefs.SetInt("Extra1",1);
    }
    if (PlayerPrefs.HasKey("Extra3")&&PlayerPrefs.GetInt("Extra3")==0)
    {
       	PlayerPrefs.SetInt("Extra3",1);
    }
     if (PlayerPrefs.HasKey("ExtraButton")&&PlayerPrefs.GetInt("ExtraButton")==1)
     {
          PlayerPrefs.SetInt("ExtraButton",4);
     }
      if (PlayerPrefs.HasKey("ExtraButton")&&PlayerPrefs.GetInt("ExtraButton")==2)
    {
         PlayerPrefs.SetInt("ExtraButton",4);
    }
     if (PlayerPrefs.HasKey("ExtraButton")&&PlayerPrefs.GetInt("ExtraButton")==3)
    {
        PlayerPrefs.SetInt("ExtraButton",4); 
    }
    PlayerPrefs.SetInt("HiddenButton",4);
	PlayerPrefs.Save(); 
 HideAndShowButtons();
}
/// <summary>
/// Stores 5, which hides object5, the last of the five objects.
/// </summary>
public void whenclickbutton5 () {
	 if (PlayerPrefs.HasKey("Extra")&&PlayerPrefs.GetInt("Extra")==0)
    {
       	PlayerPrefs.SetInt("Extra",1);
    }
     if (PlayerPrefs.HasKey("Extra1")&&PlayerPrefs.GetInt("Extra1")==0)
    {
       	PlayerPrefs.SetInt("Extra1",1);
    }
    if (PlayerPrefs.HasKey("Extra3")&&PlayerPrefs.GetInt("Extra3")==0)
    {
       	PlayerPrefs.SetInt("Extra3",1);
    }
     if (PlayerPrefs.HasKey("ExtraButton")&&PlayerPrefs.GetInt("ExtraButton")==1)
     {
          PlayerPrefs.SetInt("ExtraButton",4);
     }
      if (PlayerPrefs.HasKey("ExtraButton")&&PlayerPrefs.GetInt("ExtraButton")==2)
    {
         PlayerPrefs.SetInt("ExtraButton",4);
    }
     if (PlayerPrefs.HasKey("ExtraButton")&&PlayerPrefs.GetInt("ExtraButton")==3)
    {
        PlayerPrefs.SetInt("ExtraButton",4); 
    }
    PlayerPrefs.SetInt("HiddenButton",5);
	PlayerPrefs.Save(); 
 HideAndShowButtons();
}
/// <summary>
/// Same steps as the other handlers, but 6 matches none of the five objects, so all of them become
/// active.
/// </summary>
public void whenclickbutton6 () {
	 if (PlayerPrefs.HasKey("Extra")&&PlayerPrefs.GetInt("Extra")==0)
    {
       	PlayerPrefs.SetInt("Extra",1);
    }
     if (PlayerPrefs.HasKey("Extra1")&&PlayerPrefs.GetInt("Extra1")==0)
    {
       	PlayerPrefs.SetInt("Extra1",1);
    }
    if (PlayerPrefs.HasKey("Extra3")&&PlayerPrefs.GetInt("Extra3")==0)
    {
       	PlayerPrefs.SetInt("Extra3",1);
    }
     if (PlayerPrefs.HasKey("ExtraButton")&&PlayerPrefs.GetInt("ExtraButton")==1)
     {
          PlayerPrefs.SetInt("ExtraButton",4);
     }
      if (PlayerPrefs.HasKey("ExtraButton")&&PlayerPrefs.GetInt("ExtraButton")==2)
    {
         PlayerPrefs.SetInt("ExtraButton",4);
    }
     if (PlayerPrefs.HasKey("ExtraButton")&&PlayerPrefs.GetInt("ExtraButton")==3)
    {
        PlayerPrefs.SetInt("ExtraButton",4); 
    }
    PlayerPrefs.SetInt("HiddenButton",6);
	PlayerPrefs.Save(); 
 HideAndShowButtons();
}
}
