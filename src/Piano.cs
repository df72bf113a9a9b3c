using UnityEngine;

/* This script takes care of the character hitting the piano with the music.
*  Special objects like boks and others has a piano music easter egg.
*/
public class Piano : MonoBehaviour
{
    [SerializeField] GameObject UIText;
    [SerializeField] private string pianoSound;
    [SerializeField] private bool mainPiano;

    private void OnTriggerEnter(Collider other) 
    {
        
        // Only the main piano scores. Others play their sound on every trigger contact, from any
        // collider.
        if (mainPiano)
        {
            if (other.tag == "Player" & this.tag == "Objective")
            {
                
                AudioManager.Play(pianoSound);
                // Sets the fourth objective directly and adds 20 points. Retagging makes this
                // happen only once.
                SceneManage.objective.setObjective4(true);
                UIManager.UpdateObjectives(4,SceneManage.objective);
                FloorCollision.gameScore += 20;
                UIManager.UpdateScore(FloorCollision.gameScore);
                UIText.SetActive(true);
                this.tag = "Object";
                Destroy(UIText, 3);
                
            }
        }
        else
        {
            AudioManager.Play(pianoSound);
        }
    }
}
