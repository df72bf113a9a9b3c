/*
 * Each frame, eases the object's X rotation back and forth while holding its Y and Z angles fixed.
 */
using UnityEngine;
public class JiggleAnimation : MonoBehaviour
{
	[SerializeField]
	public int startPosX;

	[SerializeField]
	public int startPosY;

	public float speed = 1f;

	public float rotAngleY;

	[SerializeField]
	public int posZ;

	private void Update()
	{
		// PingPong cycles 0→1→0 every 2/speed seconds, and SmoothStep eases y between startPosX
		// and rotAngleY - startPosY.
		float y = Mathf.SmoothStep(startPosX, rotAngleY - startPosY, Mathf.PingPong(Time.time * speed, 1f));
		transform.rotation = Quaternion.Euler(y - startPosY, startPosX, posZ);
	}
}
