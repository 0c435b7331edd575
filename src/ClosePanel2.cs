using UnityEngine;
using UnityEngine.UI;

public class ClosePanel2 : MonoBehaviour
{
    public GameObject Panel;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Button handler: hides Panel, then plays the "button" click sound.
    /// </summary>
    public void Closedaleady2(){
        
        Panel.gameObject.SetActive(false);
        SoundManagerScript.playSound("button");
    }

}
