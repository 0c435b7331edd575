/*
 * Each buttonpressed4 call steps index and applies materials[index - 1] to Rend, wrapping to slot
 * 0 after the last; empty arrays do nothing.
 */
using UnityEngine;

public class Change3 : MonoBehaviour
{
    public static Change3 instance;

    public Material[] materials;
    int index = 1;
    public Renderer Rend;

    



    public void buttonpressed4()
    {
        if (materials.Length == 0)
        {
            return;
        }
        index++;
        if (index == (materials.Length + 1))
        {
            index = 1;
        }
        print(index);
        Rend.sharedMaterial = materials[index - 1];
    }
}
