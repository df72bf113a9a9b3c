/*
 * Swings the object back and forth about Y with eased motion. With the defaults, Y runs between
 * 102 and 245 degrees and X stays at 2.
 */
using UnityEngine;

public class SmoothRotation : MonoBehaviour
{
    public float speed = 1f;
    public float rotAngleY = 45f;
    [SerializeField] public int startPosX = 2;
    [SerializeField] public int startPosY = -100;

    void Update()
    {
        float yRot = Mathf.SmoothStep(startPosX, rotAngleY-startPosY, Mathf.PingPong(Time.time * speed, 1.0f));
        transform.rotation = Quaternion.Euler(startPosX, yRot-startPosY, 0.0f);
    }
}
