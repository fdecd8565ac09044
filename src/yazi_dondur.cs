using UnityEngine;

/// <summary>
/// Spins the object 5 degrees per frame, so the speed depends on frame rate.
/// </summary>
public class yazi_dondur : MonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(0, 5, 0);
    }
}
