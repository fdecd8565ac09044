using UnityEngine;

/// <summary>
/// Spraying missions: karakteri_kaybet lets a bystander be removed at the end of its run.
/// </summary>
public class puskurtme_gorevleri : MonoBehaviour
{
    public bool karakteri_kaybet;
}
