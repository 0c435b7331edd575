using UnityEngine;

public class CoinAnimation : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // One degree per frame, so at 60 fps it spins 60° a second.
        transform.Rotate(1f, 0, 0);
    }
}
