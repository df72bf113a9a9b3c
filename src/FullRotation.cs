/*
 * Spins the object about _axis at _degreesPerSecond, scaled by frame time so the speed does not
 * depend on frame rate.
 */
using UnityEngine;

public class FullRotation : MonoBehaviour
{
    [SerializeField] private float _degreesPerSecond = 30f;
    [SerializeField] private Vector3 _axis = Vector3.forward;

    void Update()
    {
        transform.Rotate(_axis.normalized * _degreesPerSecond * Time.deltaTime);
    }
}
