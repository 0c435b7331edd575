/*
 * Colours up to three buttons from the persisted ExtraButton value, which the three click handlers
 * set to 1, 2 or 3 and save. Update checks that value every frame and gives the matching button's
 * normal colour newcolor. When the key is absent, startButton1 gets newcolor1 instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class WhenClickExtraButton : MonoBehaviour {

    public GameObject object1;
    public GameObject object2; 
    public GameObject object3;
    public Button startButton; 
    public Button startButton1; 
    public Button startButton2;
    public Color  newcolor; 
    public Color  newcolor1; 
	 void Start () {
    }
   
   void Update () {
       		
       		if(PlayerPrefs.HasKey("ExtraButton"))
       		{
        if(PlayerPrefs.GetInt("ExtraButton")==1)
        {
          // ColorBlock is a struct, so it is copied, edited and assigned back; assigning
          // startButton.colors.normalColor directly would not compile.
          var colorsWhite = startButton.colors;
          colorsWhite.normalColor = newcolor;
          startButton.colors = colorsWhite; 

        }
        }
        else if(PlayerPrefs.GetInt("ExtraButton")==0)
        {
        }
        
        		if(PlayerPrefs.HasKey("ExtraButton"))
       		{
        if(PlayerPrefs.GetInt("ExtraButton")==2)
        {
          var colorsWhite = startButton1.colors;
          colorsWhite.normalColor = newcolor;
          startButton1.colors = colorsWhite; 

        }
        }
        else if(PlayerPrefs.GetInt("ExtraButton")==0) 
        {
          // A missing ExtraButton key gives startButton1 newcolor1 on every frame.
          var colorsWhite = startButton1.colors;
          colorsWhite.normalColor = newcolor1;
          startButton1.colors = colorsWhite;

        }
        
        		if(PlayerPrefs.HasKey("ExtraButton"))
       		{
        if(PlayerPrefs.GetInt("ExtraButton")==3)
        {
          var colorsWhite = startButton2.colors;
          colorsWhite.normalColor = newcolor;
          startButton2.colors = colorsWhite; 

        }
        }
        else if(PlayerPrefs.GetInt("ExtraButton")==0) 
        {
        }
   }
   

   
   public void whenclickbutton1 ()
    {
        PlayerPrefs.SetInt("ExtraButton",1);
        PlayerPrefs.Save(); 
    }
    
     public void whenclickbutton2 ()
    {     	
       PlayerPrefs.SetInt("ExtraButton",2);
    PlayerPrefs.Save(); 
    }
    
     public void whenclickbutton3 ()
    {
    PlayerPrefs.SetInt("ExtraButton",3);
	PlayerPrefs.Save(); 
    }
}
