using UnityEngine;

/* This script is attached to the Player.
*  The mouse turns the cat about its Y axis, and the arrow keys move it along its own facing.
*  SceneManage switches it off while the game is paused.
*/
public class PlayerController : MonoBehaviour
{
    [SerializeField] private float speed = 5f;

    void Update()
    {
        transform.Rotate(new Vector3(0, Input.GetAxis("Mouse X"), 0));
        transform.Translate(new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical")) * speed * Time.deltaTime);
    }
}
