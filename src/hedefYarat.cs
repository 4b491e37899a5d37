/*
 * Runs the target loop. It places a random target box on the ground and points an arrow at it. It
 * shows distance, altitude and heading, and stops the vehicle once it is within 3 units. Update
 * spawns a new target whenever none is active. The kontrol flag blocks the arrival branch until
 * altYazi resets it. ornekAl counts samples and, after the third, aims at the red radar target.
 * ornekGonder clears the sample marks, shows the sending text and instantiates admobObje after 8
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class hedefYarat : MonoBehaviour
{
    public GameObject[] hedef;
    public GameObject aktifHedef;
    /// <summary>
    /// Index of the chosen prefab, 0 to 2; it also builds the clone name used to find the target.
    /// </summary>
    int no;
    public Transform ok;
    float mesafe;
    public TextMesh mesafeYazi;
    public TextMesh rakimYazi;
    public TextMesh aciYazi;
    public GameObject arac;
    public GameObject lazer;
    public GameObject[] button;
    public GameObject[] yesil;
    /// <summary>
    /// Samples taken so far, 0 to 2, used to index yesil.
    /// </summary>
    int alinanHedef;
    public GameObject target;
    public GameObject[] radar;
    public GameObject send;
    public TextMesh sendYazi;
    public GameObject admobObje;
    public AudioClip ses;
    /// <summary>
    /// True while arrival is checked; set false on arrival and back to true at the end of altYazi.
    /// </summary>
    bool kontrol = true;


    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Alpha1))
        {
            StartCoroutine("yeniHedef");
        }

        // Hit every frame while no target exists, including frames after a missed raycast in
        // yeniHedef.
        if (aktifHedef == null)
        {
            StartCoroutine("yeniHedef");
        }

        else
        {
            ok.LookAt(aktifHedef.transform);
            mesafe = Vector3.Distance(arac.transform.position, aktifHedef.transform.position);

            if (kontrol)
            {
                if (mesafe < 3)// Araç ile hedef arasındaki mesafe 3 birimden daha az olursa
                {
                    // The radar target shows button[1] and the radar view; any other target turns
                    // on the laser and button[0] instead.
                    if (aktifHedef.name == "radar onu kirmizi")
                    {
                        mesafeYazi.text = "0";
                        ok.gameObject.SetActive(false);
                        arac.GetComponent<RootMotion.FinalIK.Demos.MechSpiderController>().enabled = false;
                        button[1].SetActive(true);
                        radar[0].SetActive(true);
                        radar[1].SetActive(false);
                    }
                    else
                    {
                        mesafeYazi.text = "0";
                        ok.gameObject.SetActive(false);
                        lazer.SetActive(true);
                        arac.GetComponent<RootMotion.FinalIK.Demos.MechSpiderController>().enabled = false;
                        button[0].SetActive(true);
                    }
                    kontrol = false;

                }

                else
                {
                    // Rounds to whole units, e.g. a distance of 12.6 shows "13".
                    mesafeYazi.text = string.Format("{0:0}", mesafe);

                    if (aktifHedef.name == "radar onu kirmizi")
                    {
                        radar[1].SetActive(true);
                    }
                }
            }

        }

        rakimYazi.text = string.Format("{0:0}", arac.transform.position.y);
        // Heading is the y Euler angle, in the range 0 to 360.
        aciYazi.text = string.Format("{0:0}", arac.transform.rotation.eulerAngles.y);
        // Spins the target marker 80 degrees per second about its local forward axis.
        target.transform.Rotate(Vector3.forward * Time.deltaTime * 80);
    }

    void yeniHedef() // Yeni hedef olarak rastgele kutulardan biri üretilir.
    {
        // Önceki hedef kalmışsa önlemek için yok edilir.

        Destroy(GameObject.Find("tas0(Clone)"));
        Destroy(GameObject.Find("tas1(Clone)"));
        Destroy(GameObject.Find("tas2(Clone)"));

        aktifHedef = null;

        // The int overload excludes the upper bound, so no is 0, 1 or 2; hedef needs at least
        // three entries.
        no = Random.Range(0, 3);
        // x and z are whole numbers from -500 to 499; the height comes from this object.
        Vector3 rastgeleKonum = new Vector3(Random.Range(-500, 500), transform.position.y, Random.Range(-500, 500));

        RaycastHit hit;
        // On a miss nothing spawns and aktifHedef stays null, so Update tries again next frame.
        if (Physics.Raycast(rastgeleKonum, Vector3.down, out hit, 500))//eğer rastgele konumdan aşağıya 500 birim bakılarak bir collider veya dağa çarpılırsa
        {
            Instantiate(hedef[no], hit.point + Vector3.up * 2, Quaternion.identity);// çarpılan noktanın 2 birim yukarısında hedefi yarat

            // Instantiate names the copy after the prefab plus "(Clone)", e.g. no = 1 finds
            // "tas1(Clone)", so this lookup depends on the prefab names.
            aktifHedef = GameObject.Find("tas" + no + "(Clone)");
        }
    }
    
    void ornekAl()
    {
        sendYazi.text = "P  R  O  C  E  S  S  I  N  G";
        StartCoroutine("altYazi");

        // The third sample lights yesil[2], resets the count and aims at radar[1] instead of
        // spawning a box.
        if (alinanHedef == 2)
        {
            aktifHedef = radar[1];// radar üzerindeki kırmızı hedefe ok yönelt
            Destroy(GameObject.Find("tas0(Clone)"));
            Destroy(GameObject.Find("tas1(Clone)"));
            Destroy(GameObject.Find("tas2(Clone)"));
            radar[1].SetActive(true);
            yesil[2].SetActive(true);
            alinanHedef = 0;
        }
        else
        {
            // E.g. the first sample lights yesil[0] and the count becomes 1.
            yesil[alinanHedef].SetActive(true);
            alinanHedef += 1;
            Destroy(GameObject.Find("tas0(Clone)"));
            Destroy(GameObject.Find("tas1(Clone)"));
            Destroy(GameObject.Find("tas2(Clone)"));
            StartCoroutine("yeniHedef");
        }

    }

    IEnumerator ornekGonder()
    {
        StartCoroutine("yeniHedef");
        yesil[0].SetActive(false);
        yesil[1].SetActive(false);
        yesil[2].SetActive(false);

        sendYazi.text = "S  E  N  D  I  N  G";
        StartCoroutine("altYazi");
        yield return new WaitForSeconds(8);
        Instantiate(admobObje,transform.position,transform.rotation);
    }

    IEnumerator altYazi() // anının arkasından gözüken yazı
    {
        // At 0 s the panel shows, at 4 s the completed text, and at 7 s the arrow, controller and
        // kontrol are restored so the next arrival can be detected.
        audio.PlayOneShot(ses);
        send.SetActive(true);
        button[0].SetActive(false);
        button[1].SetActive(false);
        yield return new WaitForSeconds(4f);
        sendYazi.text = "T  H  E    O  P  E  R  A  T  I  O  N    C  O  M  P  L  A  T  E  D";
        audio.PlayOneShot(ses);
        yield return new WaitForSeconds(3);
        ok.gameObject.SetActive(true);
        lazer.SetActive(false);
        arac.GetComponent<RootMotion.FinalIK.Demos.MechSpiderController>().enabled = true;
        radar[0].SetActive(false);
        radar[1].SetActive(false);
        audio.PlayOneShot(ses);
        send.SetActive(false);
        kontrol = true;
    }
}
