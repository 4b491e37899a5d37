// A plain stand-in for the Unity engine: what the scripts and the start call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 up => new Vector3(0, 1, 0);
    public static Vector3 down => new Vector3(0, -1, 0);
    public static Vector3 forward => new Vector3(0, 0, 1);
    public float this[int i] => i == 0 ? x : i == 1 ? y : z;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

    public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt(Enumerable.Range(0, 3).Sum(i => (a[i] - b[i]) * (a[i] - b[i])));
}

public struct Quaternion
{
    public float x, y, z, w;

    public Quaternion(float x, float y, float z, float w) => (this.x, this.y, this.z, this.w) = (x, y, z, w);

    public static Quaternion identity => new Quaternion(0, 0, 0, 1);

    public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
        a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
        a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
        a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
        a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

    public static Quaternion Euler(float x, float y, float z) => eksen(0, 1, 0, y) * eksen(1, 0, 0, x) * eksen(0, 0, 1, z);

    static Quaternion eksen(float x, float y, float z, float derece)
    {
        float s = MathF.Sin(derece * MathF.PI / 360);
        return new Quaternion(x * s, y * s, z * s, MathF.Cos(derece * MathF.PI / 360));
    }

    // Degrees in 0..360, for Unity's z, x, y order.
    public Vector3 eulerAngles => new Vector3(aci(MathF.Asin(2 * (w * x - y * z))), aci(MathF.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y))), aci(MathF.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z))));

    static float aci(float r) => (r * 180 / MathF.PI + 360) % 360;
}

public struct RaycastHit
{
    public Vector3 point;
}

public class Object
{
    public string name;
    internal bool yok;

    // As in Unity, a destroyed object equals null.
    public static bool operator ==(Object a, Object b) => (a is null || a.yok) && (b is null || b.yok) || ReferenceEquals(a, b);
    public static bool operator !=(Object a, Object b) => !(a == b);

    /// <summary>
    /// Unity destroys a passed component and waits for the end of the frame. This stub acts only on
    /// a GameObject, marking it destroyed and unregistering it at once.
    /// </summary>
    public static void Destroy(Object obj)
    {
        if (obj is GameObject g)
        {
            g.yok = true;
            motor.nesneler.Remove(g);
        }
    }

    /// <summary>
    /// Unlike Unity, a non-GameObject original makes the cast throw, and the clone is always active
    /// even when the original is not.
    /// </summary>
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        var o = (GameObject)original;
        var k = new GameObject(o.name + "(Clone)") { tag = o.tag };
        motor.nesneler.Add(k);
        k.transform.position = position;
        k.transform.rotation = rotation;
        foreach (var b in o.bilesenler)
        {
            var c = (Component)b.MemberwiseClone();
            c.gameObject = k;
            k.bilesenler.Add(c);
        }
        return k;
    }
}

public class GameObject : Object
{
    public string tag;
    public readonly Transform transform;
    internal readonly List<Component> bilesenler = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
    }

    public bool activeSelf { get; private set; } = true;
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => bilesenler.OfType<T>().FirstOrDefault();
    public static GameObject Find(string name) => motor.nesneler.Find(g => g.activeSelf && g.name == name);

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        bilesenler.Add(c);
        return c;
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public AudioSource audio => gameObject.GetComponent<AudioSource>();
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;

    public void LookAt(Transform target)
    {
        var d = target.position - position;
        float derece = 180 / MathF.PI;
        rotation = Quaternion.Euler(-MathF.Asin(d.y / Vector3.Distance(d, default)) * derece, MathF.Atan2(d.x, d.z) * derece, 0);
    }

    public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    internal bool basladi;

    public static void print(object message) => Console.WriteLine(message);

    public void StartCoroutine(string methodName)
    {
        if (motor.cagir(this, methodName) is IEnumerator e)
        {
            var r = new motor.rutin(this, e);
            motor.rutinler.Add(r);
            motor.ilerlet(r);
        }
    }
}

// A box of this size around the object.
public class Collider : Component
{
    public Vector3 size = new Vector3(1, 1, 1);
}

public class TextMesh : Component
{
    public string text;
}

public class Camera : Behaviour
{
}

public class AudioClip : Object
{
}

public class AudioSource : Behaviour
{
    public void PlayOneShot(AudioClip clip) => Console.WriteLine("play " + clip.name);
}

public class WaitForSeconds
{
    internal readonly float saniye;

    public WaitForSeconds(float seconds) => saniye = seconds;
}

public enum KeyCode
{
    None,
    Alpha1
}

public static class Input
{
    public static KeyCode birakilan;

    public static bool GetKeyUp(KeyCode key) => key == birakilan;
}

public static class Time
{
    public static float deltaTime, time;
}

public static class Random
{
    static readonly System.Random uretec = new();

    public static int Range(int min, int max) => uretec.Next(min, max);
}

public static class PlayerPrefs
{
    /// <summary>
    /// Values live only in memory, unlike Unity, where they persist between runs.
    /// </summary>
    static readonly Dictionary<string, int> degerler = new();

    public static int GetInt(string key) => degerler.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => degerler[key] = value;
}

public static class Application
{
    /// <summary>
    /// The index is ignored: any call rebuilds through motor.yukle instead of loading that build
    /// index as Unity does.
    /// </summary>
    public static void LoadLevel(int index) => motor.yukle();
    public static void OpenURL(string url) => Console.WriteLine("open " + url);
}

public static class Physics
{
    /// <summary>
    /// Unlike Unity, a box that contains the origin is hit at distance 0.
    /// </summary>
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
    {
        hitInfo = default;
        float enYakin = float.PositiveInfinity;
        foreach (var c in motor.colliderlar())
        {
            float giris = 0, cikis = maxDistance;
            for (int i = 0; i < 3; i++)
            {
                float a = (c.transform.position[i] - c.size[i] / 2 - origin[i]) / direction[i];
                float b = (c.transform.position[i] + c.size[i] / 2 - origin[i]) / direction[i];
                giris = Math.Max(giris, Math.Min(a, b));
                cikis = Math.Min(cikis, Math.Max(a, b));
            }
            if (giris <= cikis && giris < enYakin)
            {
                enYakin = giris;
                hitInfo.point = origin + direction * giris;
            }
        }
        return enYakin <= maxDistance;
    }
}

public static class motor
{
    public static readonly List<GameObject> nesneler = new();
    public static Action yukle;
    internal static readonly List<rutin> rutinler = new();

    internal record rutin(MonoBehaviour sahip, IEnumerator adimlar)
    {
        public float zaman;
    }

    public static void kare(float adim)
    {
        Time.deltaTime = adim;
        Time.time += adim;
        foreach (var m in betikler().Where(m => !m.basladi))
        {
            m.basladi = true;
            cagir(m, "Start");
        }
        foreach (var m in betikler())
        {
            cagir(m, "Update");
        }
        rutinler.RemoveAll(r => r.sahip.gameObject.yok);
        foreach (var r in rutinler.Where(r => Time.time >= r.zaman).ToArray())
        {
            ilerlet(r);
        }
        var c = colliderlar().ToArray();
        // Unity needs a trigger and a Rigidbody. Here OnTriggerStay reaches the scripts of both
        // objects in every overlapping pair of active boxes.
        foreach (var (a, b) in from a in c from b in c where a != b && a.gameObject != null && b.gameObject != null && ortusur(a, b) select (a, b))
        {
            foreach (var m in a.gameObject.bilesenler.OfType<MonoBehaviour>().ToArray())
            {
                cagir(m, "OnTriggerStay", b);
            }
        }
    }

    internal static IEnumerable<Collider> colliderlar() => nesneler.Where(g => g.activeSelf).SelectMany(g => g.bilesenler.OfType<Collider>());

    internal static object cagir(MonoBehaviour m, string ad, params object[] a) => m.GetType().GetMethod(ad, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(m, a);

    internal static void ilerlet(rutin r)
    {
        if (r.adimlar.MoveNext())
        {
            r.zaman = Time.time + (r.adimlar.Current is WaitForSeconds w ? w.saniye : 0);
        }
        else
        {
            rutinler.Remove(r);
        }
    }

    static IEnumerable<MonoBehaviour> betikler() => nesneler.ToArray().Where(g => g.activeSelf && !g.yok).SelectMany(g => g.bilesenler.OfType<MonoBehaviour>().ToArray()).Where(m => m.enabled);

    static bool ortusur(Collider a, Collider b) => Enumerable.Range(0, 3).All(i => Math.Abs(a.transform.position[i] - b.transform.position[i]) < (a.size[i] + b.size[i]) / 2);
}
