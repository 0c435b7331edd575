/*
 * Each button press assigns Rend the next entry of materials. index runs from 1 to Length, so 3
 * materials give elements 1, 2, 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Change4b : MonoBehaviour
{
   public static Change4b instance;
    public Material[] materials;
    public Renderer Rend;
    int index = 1;
   


    public void buttonpressed4()
    {

        if (materials.Length == 0)
            return;
        index++;
        if (index == materials.Length + 1)
            index = 1;
        print(index);
        Rend.sharedMaterial = materials[index - 1];
    }
    
    
}
