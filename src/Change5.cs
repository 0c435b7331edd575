/*
 * Awake publishes this component as the static instance. Each button press then assigns Rend the
 * next materials entry, wrapping index from Length back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Change5 : MonoBehaviour
{
   public static Change5 instance;
    public Material[] materials;
    public Renderer Rend;
    int index = 1;

    void Awake()
    {
        instance = this;
    }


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
