/*
 * Setting tas_at launches the object on the next Update. The flag is cleared, the Rigidbody gets a
 * forward acceleration of power, and gravity is switched on.
 */
using UnityEngine;

public class tas_firlama : MonoBehaviour
{
    public bool tas_at;
    public int power;
       
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
        if (tas_at)
        {
            tas_at = false;
            // Acceleration mode ignores the Rigidbody's mass.
            GetComponent<Rigidbody>().AddForce(transform.forward * power, ForceMode.Acceleration);
            GetComponent<Rigidbody>().useGravity = true;
        }
    }

    void FireUpAndOver(Vector3 launchAngle, int power)
    {

        GetComponent<Rigidbody>().AddForce(launchAngle * 5f * power);
        GetComponent<Rigidbody>().useGravity = true;
    }
}
