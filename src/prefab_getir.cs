/*
 * On Awake, spawns one copy each of the sehir and canvas prefabs at the origin, unrotated.
 */
using UnityEngine;

public class prefab_getir : MonoBehaviour
{
    public GameObject sehir,canvas;
    void Awake()
    {
        Instantiate(sehir,new Vector3 (0,0,0), Quaternion.identity);
        Instantiate(canvas, new Vector3(0, 0, 0), Quaternion.identity);
    }

    // Update is called once per frame
    void Update()
    {
      
    }
}
