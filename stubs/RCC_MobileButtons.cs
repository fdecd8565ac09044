// Stand-in for a vehicle asset's mobile controls (outside code that can't be had): keeps the chosen control,
// 0 buttons, 1 tilt, 2 steering wheel.
using UnityEngine;

public class RCC_MobileButtons : MonoBehaviour
{
    public int controller;
    public void ChangeController(int index) => controller = index;
}
