/*
 * Each buttonpressed4 call advances a 1-based index through materials onto Rend; with three
 * materials, presses pick slots 1, 2, 0.
 */
using UnityEngine;

public class Change1 : MonoBehaviour
{
    public static Change1 instance;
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
