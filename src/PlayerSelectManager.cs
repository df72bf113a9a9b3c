using UnityEngine;
using UnityEngine.UI;

/* This script is instantiated in the character select viewport. 
*   This script checks and disables the available options.
*/
public class PlayerSelectManager : MonoBehaviour
{
    [SerializeField] int catCount;
    // Start is called before the first frame update
    void Start()
    {
        var gameData = GameDataManager.readFile();
        // catCount must not exceed the four saved cats, and the scene objects must be named
        // "GridOverlay (1)", "GridElement (1)" and onward.
        for (int i = 0; i < catCount; i++)
        {
            GameObject gridOverlay = GameObject.Find("GridOverlay ("+(i+1).ToString()+")");
            GameObject gridElement = GameObject.Find("GridElement ("+(i+1).ToString()+")");
            // The overlay shows only over locked cats, whose buttons are not clickable.
            gridOverlay.SetActive(!gameData.getCats(i));
            gridElement.GetComponent<Button>().interactable = gameData.getCats(i);
        }
    }
}
