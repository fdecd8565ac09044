/*
 * Swaps four in-level panel sprites to match the stored language. dil_degisti reads "dil" and, for
 * 0, 1 or 2, copies the matching set's sprites into the Images' overrideSprite. Start calls it
 * once, and it is public so it can run again. Other values leave the sprites unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class bolumler_ceviri : MonoBehaviour
{
    [System.Serializable]
    public class turkce
    {
        public Sprite pause_panel, ayar_ic, ayar_dis, evet_hayir_panel;
    }
    [System.Serializable]
    public class ingilizce
    {
        public Sprite pause_panel, ayar_ic, ayar_dis, evet_hayir_panel;
    }
    [System.Serializable]
    public class cince
	{
        public Sprite pause_panel, ayar_ic, ayar_dis, evet_hayir_panel;
    }

    /// <summary>
    /// Public but hidden in the Inspector, and overwritten on every dil_degisti call.
    /// </summary>
    [HideInInspector]
    public int dil_no;
    public turkce tr;
    public ingilizce en;
    public cince zh;

    /// <summary>
    /// Note the target names differ from the set fields: ayar_ic_panel receives ayar_ic, and
    /// ayar_dis_panel receives ayar_dis.
    /// </summary>
    public Image pause_panel, ayar_ic_panel, ayar_dis_panel, evet_hayir_panel;
    void Start()
    {
        dil_degisti();

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void dil_degisti()
    {
        dil_no = ZPlayerPrefs.GetInt("dil");
        if(dil_no == 0)
        {
            pause_panel.overrideSprite = en.pause_panel;
            ayar_ic_panel.overrideSprite = en.ayar_ic;
            ayar_dis_panel.overrideSprite = en.ayar_dis;
            evet_hayir_panel.overrideSprite = en.evet_hayir_panel;
        }
        else if (dil_no == 1)
        {
            pause_panel.overrideSprite = tr.pause_panel;
            ayar_ic_panel.overrideSprite = tr.ayar_ic;
            ayar_dis_panel.overrideSprite = tr.ayar_dis;
            evet_hayir_panel.overrideSprite = tr.evet_hayir_panel;
        }
        else if (dil_no == 2)
        {
            pause_panel.overrideSprite = zh.pause_panel;
            ayar_ic_panel.overrideSprite = zh.ayar_ic;
            ayar_dis_panel.overrideSprite = zh.ayar_dis;
            evet_hayir_panel.overrideSprite = zh.evet_hayir_panel;
        }

    }
}
