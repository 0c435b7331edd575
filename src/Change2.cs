/*
 * Cycles materials onto Rend per buttonpressed4 call using a 1-based index that wraps after the
 * last slot; an empty array is ignored.
 */
using UnityEngine;

public class Change2 : MonoBehaviour
{
    public static Change2 instance;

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
