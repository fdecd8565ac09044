using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// On-screen stick: while dragged, joy_pozisyon is the pointer's offset from the stick's centre,
/// scaled to -1..1 (screen x into x, screen y into z); zero again on release.
/// </summary>
public class joystick : MonoBehaviour, IDragHandler, IPointerUpHandler
{
    // Nozzle sensitivity, set by ayarlar.
    public float speed = 1;
    public Vector3 joy_pozisyon;
    // How far in pixels the stick reaches from its centre.
    public float yaricap = 100;

    public void OnDrag(PointerEventData veri)
    {
        float x = (veri.position.x - transform.position.x) / yaricap;
        float z = (veri.position.y - transform.position.y) / yaricap;
        joy_pozisyon = new Vector3(Mathf.Clamp(x, -1, 1), 0, Mathf.Clamp(z, -1, 1));
    }

    public void OnPointerUp(PointerEventData veri)
    {
        joy_pozisyon = new Vector3(0, 0, 0);
    }
}
