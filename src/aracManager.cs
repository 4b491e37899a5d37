/*
 * Destroys any object tagged "hedef" while it stays inside this object's trigger; Start and Update
 * are empty.
 */
using UnityEngine;

public class aracManager : MonoBehaviour 
{
    void Start()
    {
    }   

    void Update()
    {
    }

    // Araba hedefe girince hedef objesini yokeder.  
    void OnTriggerStay(Collider nesne)
    {

        if (nesne.gameObject.tag == "hedef")
        {
            Destroy(nesne.gameObject);
        }
    }

}
