/*
 * Aims a nozzle from joystick input. Each frame it adds joystick-scaled pitch and yaw, wraps the
 * yaw within ±360 and clamps the pitch from -max_x-10 to max_x. It then adds the vehicle's yaw so
 * the aim turns with the vehicle. Start needs "RCCCanvas(Clone)" to exist.
 */
using UnityEngine;

public class noozle_kontrol : MonoBehaviour {
    public float speed;
    public Transform arac;
    float rotate_x, y_hareket, x_hareket;
    float arac_y;
    public joystick Joystick;
    public float max_x;
    private kamera_kontrol kk;

    void Start ()
    {
        kk= GameObject.Find("RCCCanvas(Clone)").GetComponent<kamera_kontrol>();
        Joystick=kk.yok_et.joystick.GetComponent<joystick>();
    }
    
	
	// Update is called once per frame
	void Update () 
    {
        speed=Joystick.speed;
		arac_y= arac.eulerAngles.y;
        x_hareket = x_hareket + (-Joystick.joy_pozisyon.z * speed); 
        y_hareket = y_hareket + (Joystick.joy_pozisyon.x * speed); 

        if(y_hareket < -360)
        {
            y_hareket=y_hareket+360;
        }
        if(y_hareket > 360)
        {
            y_hareket=y_hareket-360;
        }
        // The range is uneven: with max_x 30 the pitch runs from -40 to 30.
        if(x_hareket < -max_x-10)
        {
            x_hareket = -max_x-10;
        }
        if(x_hareket > max_x)
        {
            x_hareket = max_x;
        }
        transform.eulerAngles = new Vector3(x_hareket, y_hareket+arac_y, 0);
    }
}
