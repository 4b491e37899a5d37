// The jobs, on the start's scene, driven by typed lines.
using System;
using System.IO;
using RootMotion.FinalIK.Demos;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a fresh instance whose constructor rebuilds the scene. Tests run one at a time
/// because the engine state is static and shared.
/// </summary>
public class oyunTestleri
{
    readonly StringWriter cikti = new();

    public oyunTestleri()
    {
        // Redirected before kur, so output from building the scene onward is captured for later
        // asserts.
        Console.SetOut(cikti);
        motor.yukle = sahne.kur;
        sahne.kur();
    }

    static hedefYarat h => sahne.hedefBetik;
    static bool menuKamerasi => sahne.menuBetik.menuKamera.GetComponent<Camera>().enabled;
    static bool kontrolcu => h.arac.GetComponent<MechSpiderController>().enabled;
    /// <summary>
    /// Find sees only active registered objects, so this checks presence and activity together.
    /// </summary>
    static bool acik(string ad) => GameObject.Find(ad) != null;
    static void oyna(params string[] satirlar) => Array.ForEach(satirlar, sahne.oku);

    // Walks the spider to kalan units from the target, along the ground.
    static void yaklas(float kalan)
    {
        var a = h.arac.transform.position;
        var t = h.aktifHedef.transform.position;
        t.y = a.y;
        oyna("yuru " + (Vector3.Distance(a, t) - kalan));
    }

    static void ornekAl()
    {
        // Stops at 2.5 units, which the arrival test shows is near enough, then waits the 7
        // seconds after which ornekAlmaSirasi sees the spider released.
        yaklas(2.5f);
        oyna("ornekAl", "bekle 7");
    }

    [Fact]
    public void hedefYerdeRastgeleCikarVe1Degistirir()
    {
        var ilk = h.aktifHedef;
        var p = ilk.transform.position;
        Assert.Matches(@"^tas[012]\(Clone\)$", ilk.name);
        // The first target is a clone at height 2 inside a 1000-unit square.
        Assert.True(p.y == 2 && p.x >= -500 && p.x <= 499 && p.z >= -500 && p.z <= 499);
        oyna("1");
        Assert.True(ilk == null && h.aktifHedef != null);
    }

    [Fact]
    public void hudMesafeRakimAciOkVeDonenHedef()
    {
        // Yaw 270 is the value the angle text is expected to show.
        h.arac.transform.rotation = Quaternion.Euler(0, 270, 0);
        // The horizontal gap is sqrt(12.6² − 1) ≈ 12.56. With the 1-unit rise to the target, the
        // straight distance is 12.6, expected as "13", and the height as "1".
        yaklas(MathF.Sqrt(12.6f * 12.6f - 1));
        Assert.Equal("13 1 270", h.mesafeYazi.text + " " + h.rakimYazi.text + " " + h.aciYazi.text);
        // The expected rotation is a LookAt from the arrow's position to the active target.
        var ok = new Transform { position = h.ok.position };
        ok.LookAt(h.aktifHedef.transform);
        Assert.Equal(ok.rotation, h.ok.rotation);
        var once = h.target.transform.rotation.eulerAngles.z;
        oyna("bekle 1");
        // In 1 second (32 frames) the marker turns about 80 degrees around z, checked to one
        // decimal place.
        Assert.Equal(80, h.target.transform.rotation.eulerAngles.z - once, 1);
    }

    [Fact]
    public void ucBirimdenYakindaVarir()
    {
        // Arrival falls between 3 and 2.5 units away.
        yaklas(3);
        Assert.False(acik("button0"));
        yaklas(2.5f);
        Assert.Equal("0", h.mesafeYazi.text);
        Assert.True(!acik("ok") && acik("lazer") && acik("button0") && !acik("button1") && !kontrolcu);
    }

    [Fact]
    public void degilenHedefYokOlurYerineYenisiCikar()
    {
        var ilk = h.aktifHedef;
        // "yuru 1000" stops on the target, and the empty line runs one more frame before the
        // check.
        oyna("yuru 1000", "");
        Assert.True(ilk == null && h.aktifHedef != null && acik("zemin"));
    }

    [Fact]
    public void ornekAlmaSirasi()
    {
        yaklas(2.5f);
        var ilk = h.aktifHedef;
        oyna("ornekAl");
        Assert.Equal("P  R  O  C  E  S  S  I  N  G", h.sendYazi.text);
        Assert.True(!acik("button0") && acik("yesil0") && !acik("yesil1") && ilk == null && h.aktifHedef != null);
        // After 4 seconds the text changes; 3 seconds later the spider is released, so a full
        // sample takes 7 seconds.
        oyna("bekle 4");
        Assert.StartsWith("T  H  E    O  P  E  R  A  T  I  O  N", h.sendYazi.text);
        Assert.False(acik("ok"));
        oyna("bekle 3");
        Assert.True(acik("ok") && !acik("lazer") && !acik("send") && kontrolcu);
    }

    [Fact]
    public void ucuncuOrnekRadaraYoneltirOradanGonderilir()
    {
        // Three samples turn the active target to the red radar object, and walking onto it swaps
        // the radar and button states.
        ornekAl();
        ornekAl();
        Assert.True(acik("yesil1") && !acik("yesil2"));
        ornekAl();
        Assert.True(acik("yesil2") && acik("radar onu kirmizi") && h.aktifHedef == h.radar[1]);
        yaklas(0);
        Assert.True(acik("button1") && acik("radar0") && !acik("radar onu kirmizi") && !acik("button0") && !acik("lazer"));
        oyna("ornekGonder");
        Assert.Equal("S  E  N  D  I  N  G", h.sendYazi.text);
        Assert.True(!acik("yesil0") && !acik("yesil2") && h.aktifHedef.name.StartsWith("tas"));
        // The admob copy appears within 8 seconds of sending and is gone 2 seconds later, with an
        // interstitial printed.
        oyna("bekle 8");
        Assert.True(acik("admob(Clone)"));
        oyna("bekle 2");
        Assert.Contains("interstitial shown", cikti.ToString());
        Assert.False(acik("admob(Clone)"));
    }

    [Fact]
    public void bannerSahneBaslayincaCikarOyunlaKalkar()
    {
        Assert.Contains("banner shown", cikti.ToString());
        oyna("oyunStart");
        Assert.Contains("banner removed", cikti.ToString());
    }

    [Fact]
    public void menuIlkAcilisDuraklatDevamAnaMenuVeAdresler()
    {
        // PlayerPrefs is shared across tests in memory, so the flag is cleared to get the
        // first-launch info panel.
        PlayerPrefs.SetInt("ilk acilis", 0);
        oyna("oyunStart");
        Assert.True(acik("info") && !acik("oyunKamera") && !acik("menuButton") && menuKamerasi);
        oyna("ok", "oyunPause");
        Assert.True(!acik("info") && menuKamerasi && acik("pauseButton") && acik("gorsel") && !acik("oyunKamera"));
        oyna("resume");
        Assert.True(!menuKamerasi && !acik("pauseButton") && !acik("gorsel") && acik("oyunKamera"));
        // Main menu reloads the level, which runs kur again, so the old menu object is destroyed
        // and compares equal to null.
        var eski = sahne.menuBetik.gameObject;
        oyna("oyunPause", "mainMenu");
        Assert.True(eski == null && menuKamerasi && acik("menuButton") && !acik("pauseButton") && !acik("loading"));
        oyna("oyunStart", "rate", "like");
        Assert.True(!acik("info") && acik("oyunKamera") && !menuKamerasi);
        Assert.Contains("open https://play.google.com/", cikti.ToString());
        Assert.Contains("open https://www.facebook.com/", cikti.ToString());
    }
}
