/*
 * Exposes two public toggles: sis_ak shows or hides the sis object, and ps_ak flips whether the
 * PostProcessingBehaviour component runs.
 */
using UnityEngine;
using UnityEngine.PostProcessing;
public class TEST : MonoBehaviour
{
    public PostProcessingBehaviour ps;
    public GameObject sis;
    /// <summary>
    /// sis_acik starts true, so the first sis_ak call hides sis.
    /// </summary>
    bool sis_acik = true,ps_acik;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void sis_ak()
	{
        sis_acik = !sis_acik;
        if(sis_acik)
		{
            sis.SetActive(true);
        }
		else
		{
            sis.SetActive(false);

        }
    }
    public void ps_ak()
	{
        ps.enabled = !ps.enabled;
    }
}
