// The start: builds the scene, then runs a frame after each typed tap or key.
using System;
using System.Linq;
using RootMotion.FinalIK.Demos;
using UnityEngine;

public static class sahne
{
    /// <summary>
    /// Length of one simulated frame in seconds, so one second of "bekle" is 32 frames.
    /// </summary>
    public const float adim = 1f / 32;
    public static menu menuBetik;
    public static hedefYarat hedefBetik;

    /// <summary>
    /// Reads typed lines until input ends. The first pass feeds an empty line, which starts no
    /// coroutine and only runs one frame. Each pass then prints the HUD texts, the menu camera
    /// state and the active registered objects.
    /// </summary>
    static void Main()
    {
        // Application.LoadLevel calls motor.yukle, so a level load rebuilds this scene through
        // kur.
        motor.yukle = kur;
        kur();
        for (var satir = ""; satir != null; satir = Console.ReadLine())
        {
            oku(satir);
            var h = hedefBetik;
            Console.WriteLine($"mesafeYazi {h.mesafeYazi.text} | rakimYazi {h.rakimYazi.text} | aciYazi {h.aciYazi.text} | sendYazi {h.sendYazi.text}\nmenu camera {menuBetik.menuKamera.GetComponent<Camera>().enabled}\nactive: {string.Join(", ", motor.nesneler.Where(g => g.activeSelf).Select(g => g.name))}");
        }
    }

    public static void kur()
    {
        // The list is copied first because Destroy removes each object from motor.nesneler during
        // the loop.
        motor.nesneler.ToList().ForEach(GameObject.Destroy);
        var ses = new AudioClip { name = "tik" };
        var m = menuBetik = nesne("menu").AddComponent<menu>();
        m.gameObject.AddComponent<AudioSource>();
        m.ses = ses;
        m.menuKamera = nesne("menuKamera");
        m.menuKamera.AddComponent<Camera>();
        m.oyunKamera = nesne("oyunKamera", false);
        m.gorsel = nesne("gorsel");
        m.pauseButton = nesne("pauseButton", false);
        m.menuButton = nesne("menuButton");
        m.loading = nesne("loading", false);
        m.info = nesne("info", false);
        nesne("banner").AddComponent<kucukBanner>();

        var h = hedefBetik = nesne("hedefYarat", true, new Vector3(0, 400, 0)).AddComponent<hedefYarat>();
        h.gameObject.AddComponent<AudioSource>();
        h.ses = ses;
        // These prototypes are made directly, not through nesne, so they stay out of
        // motor.nesneler: frames, collisions and Find reach only their Instantiate clones.
        h.hedef = new[] { new GameObject("tas0"), new GameObject("tas1"), new GameObject("tas2") };
        foreach (var t in h.hedef)
        {
            t.tag = "hedef";
            t.AddComponent<Collider>();
        }
        h.ok = nesne("ok", true, new Vector3(0, 3, 0)).transform;
        h.mesafeYazi = nesne("mesafeYazi").AddComponent<TextMesh>();
        h.rakimYazi = nesne("rakimYazi").AddComponent<TextMesh>();
        h.aciYazi = nesne("aciYazi").AddComponent<TextMesh>();
        h.sendYazi = nesne("sendYazi").AddComponent<TextMesh>();
        h.arac = nesne("arac", true, new Vector3(0, 1, 0));
        h.arac.AddComponent<MechSpiderController>();
        h.arac.AddComponent<aracManager>();
        h.arac.AddComponent<Collider>().size = new Vector3(2, 3, 2);
        h.lazer = nesne("lazer", false);
        h.button = new[] { nesne("button0", false), nesne("button1", false) };
        h.yesil = new[] { nesne("yesil0", false), nesne("yesil1", false), nesne("yesil2", false) };
        h.target = nesne("target");
        h.radar = new[] { nesne("radar0", false), nesne("radar onu kirmizi", false, new Vector3(30, 1, 0)) };
        h.send = nesne("send", false);
        // Unregistered too, so the frame loop never runs this admobReklam; registered copies come
        // from Instantiate.
        h.admobObje = new GameObject("admob");
        h.admobObje.AddComponent<admobReklam>();
        nesne("zemin", true, new Vector3(0, -0.5f, 0)).AddComponent<Collider>().size = new Vector3(1000, 1, 1000);
        // This frame calls Start on the scripts of active objects before any input is read.
        motor.kare(adim);
    }

    /// <summary>
    /// The first word names a coroutine started on both the menu and hedefYarat scripts; a script
    /// without that method ignores it.
    /// </summary>
    public static void oku(string satir)
    {
        var p = satir.Split(' ');
        var h = hedefBetik;
        menuBetik.StartCoroutine(p[0]);
        h.StartCoroutine(p[0]);
        // Acts as a released 1 key for this line's frames only; the next line resets it.
        Input.birakilan = p[0] == "1" ? KeyCode.Alpha1 : KeyCode.None;
        // "yuru d" moves the spider and arrow toward the target at the spider's height, never past
        // it. At 10 units away, "yuru 4" scales the gap by 0.4, while "yuru 20" scales it by 1 and
        // stops on the target.
        if (p[0] == "yuru" && h.aktifHedef != null && h.arac.GetComponent<MechSpiderController>().enabled)
        {
            var a = h.arac.transform;
            var hedef = h.aktifHedef.transform.position;
            hedef.y = a.position.y;
            var yol = (hedef - a.position) * Math.Min(float.Parse(p[1]) / Vector3.Distance(hedef, a.position), 1);
            a.position = a.position + yol;
            h.ok.position = h.ok.position + yol;
        }
        // "bekle s" runs s/adim frames, truncated: bekle 7 gives 224 and bekle 0.01 gives none.
        // Any other line runs one frame.
        for (int i = p[0] == "bekle" ? (int)(float.Parse(p[1]) / adim) : 1; i > 0; i--)
        {
            motor.kare(adim);
        }
    }

    /// <summary>
    /// Registering here lets the object take part in frames, collisions and GameObject.Find.
    /// </summary>
    static GameObject nesne(string ad, bool aktif = true, Vector3 yer = default)
    {
        var g = new GameObject(ad);
        g.SetActive(aktif);
        g.transform.position = yer;
        motor.nesneler.Add(g);
        return g;
    }
}
