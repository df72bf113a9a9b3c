using UnityEngine;

/* This script takes care of the character interacting with the phone in the living room in the personal apartment
*  Only special character objects has phone that will react. 
*/

public class Phone : MonoBehaviour
{
    [SerializeField] GameObject UIText;
    private void OnTriggerEnter(Collider other) 
    {
        // The Objective tag works as a one-shot flag. After the first player touch it becomes
        // Object, so the 20 seconds are added only once.
        if (other.gameObject.tag == "Player" & this.tag == "Objective")
        {
            AudioManager.Play("MuffledTalking");
            SceneManage.countDownTime = SceneManage.countDownTime + 20;
            UIText.SetActive(true);
            this.tag = "Object";
            Destroy(UIText, 3);
        }
    }
}
