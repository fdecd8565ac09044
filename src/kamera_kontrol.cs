using UnityEngine;

/// <summary>
/// On the level canvas; holds the controls that the camera view hides, among them the joystick
/// that noozle_kontrol reads.
/// </summary>
public class kamera_kontrol : MonoBehaviour
{
    [System.Serializable]
    public class yok_edilecekler
    {
        public GameObject joystick;
    }
    public yok_edilecekler yok_et;
}
