using UnityEngine;

/// <summary>
/// The player's vehicle, which the bystanders turn to face.
/// </summary>
public class arac_sec : MonoBehaviour
{
    public Transform arac;
}
