/*
 * Hides one of four GameObjects according to the persisted HiddenButton1 number. That number is
 * applied on Start and again after each of the five click handlers stores and saves its own value.
 */
using UnityEngine;
using UnityEngine.UI;
public class WhenThemsChange : MonoBehaviour {
void Start () {
HideAndShowButtons();
}
void Update () {
}
public static WhenThemsChange instance;
    
public GameObject object1;
public GameObject object2;
public GameObject object3;
public GameObject object4;
public void HideAndShowButtons () {
// With no key saved yet, the objects keep their scene-set state.
if (PlayerPrefs.HasKey("HiddenButton1")) {
// An object is active unless its number matches; a stored 5 from whenclickbutton5 matches none, so
// all four show.
object1.gameObject.SetActive (PlayerPrefs.GetInt("HiddenButton1") !=1);
object2.gameObject.SetActive (PlayerPrefs.GetInt("HiddenButton1") !=2);
object3.gameObject.SetActive (PlayerPrefs.GetInt("HiddenButton1") !=3);
object4.gameObject.SetActive (PlayerPrefs.GetInt("HiddenButton1") !=4);


}
}
    

    

    
    

        
public void whenclickbutton1 () {
	
	PlayerPrefs.SetInt("HiddenButton1",1);
	PlayerPrefs.Save(); 
 HideAndShowButtons();
}
       
public void whenclickbutton2 () {
	
	PlayerPrefs.SetInt("HiddenButton1",2);
	PlayerPrefs.Save(); 
 HideAndShowButtons();
}
       
public void whenclickbutton3 () {
	
	PlayerPrefs.SetInt("HiddenButton1",3);
	PlayerPrefs.Save(); 
 HideAndShowButtons();
}
       
public void whenclickbutton4 () {
	
	PlayerPrefs.SetInt("HiddenButton1",4);
	PlayerPrefs.Save(); 
 HideAndShowButtons();
}
public void whenclickbutton5 () {
	
	PlayerPrefs.SetInt("HiddenButton1",5);
	PlayerPrefs.Save(); 
 HideAndShowButtons();
}
}
