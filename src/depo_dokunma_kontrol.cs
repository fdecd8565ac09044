using UnityEngine;

/// <summary>
/// On the water station: arac_dokundu stays true while the vehicle is inside its trigger.
/// </summary>
public class depo_dokunma_kontrol : MonoBehaviour
{
    public bool arac_dokundu;

    void OnTriggerEnter(Collider nesne)
    {
        if (nesne.CompareTag("arac"))
        {
            arac_dokundu = true;
        }
    }
    void OnTriggerExit(Collider nesne)
    {
        if (nesne.CompareTag("arac"))
        {
            arac_dokundu = false;
        }
    }
}
