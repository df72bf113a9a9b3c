/*
 * On touching a Floor-tagged collider, swaps this object for a fractured copy at the same pose,
 * which is destroyed 4 seconds later.
 */
using UnityEngine;

public class Fracture : MonoBehaviour
{

    public GameObject fractured;

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Floor")
            FractureObject();
    }

    private void FractureObject()
    {
        var pos = transform.position;
        Destroy(Instantiate(fractured, pos, gameObject.transform.rotation), 4);
        Destroy(gameObject);
    }
}
