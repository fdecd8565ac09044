using EnergySuite;
using UnityEngine;
using Xunit;

public class MenuTests : OyunTesti
{
    [Fact]
    public void Buying_a_level_spends_diamonds_and_energy_unlocks_and_loads_it()
    {
        K("click \"Kod Obje\" bolum_manager enerji_kullan 2");
        K("click \"Kod Obje\" bolum_manager elmas_kullan 3");
        K("click \"Kod Obje\" bolum_manager sahne_ac bolum1");
        Assert.StartsWith("'2' Energy and '3' Diamonds", Yazi("satin_al_aciklama"));
        K("click \"Kod Obje\" bolum_manager satin_al_bt");
        Assert.Equal(7, EnergySuiteManager.GetAmount(TimeValue.elmas));
        Assert.Equal(8, EnergySuiteManager.GetAmount(TimeValue.Life));
        Assert.Equal(1, ZPlayerPrefs.GetInt("bolum1"));
        Assert.Equal("bolum1", Application.loadedLevelName);
    }

    [Fact]
    public void Buying_with_too_few_diamonds_spends_nothing()
    {
        K("click \"Kod Obje\" bolum_manager elmas_kullan 11");
        K("click \"Kod Obje\" bolum_manager sahne_ac bolum1");
        K("click \"Kod Obje\" bolum_manager satin_al_bt");
        Assert.Equal("Insufficient Diamond.!", Yazi("uyari_text"));
        Assert.Equal(10, EnergySuiteManager.GetAmount(TimeValue.elmas));
        Assert.Equal(10, EnergySuiteManager.GetAmount(TimeValue.Life));
        Assert.Equal("anamenu", Application.loadedLevelName);
    }
}
