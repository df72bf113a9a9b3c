using UnityEngine;
using UnityEngine.SceneManagement;

/* Used in the Main Menu to switch the scene. 
* This will be used in multiple different contexts.
* Scene switch will switch between main menu scene and main game scene. 
* Character switch is in the character select context. It has to look up each character's name. 
* It will then mark the name in memory to prepare to instantiate.
* */
public class ChangeSceneButton : MonoBehaviour
{
    /// <summary>
    /// The scene name must be one included in the build.
    /// </summary>
    public void ChangeScene(string sceneName)
    {
        LevelManager.Instance.LoadScene(sceneName);
    }
    public void ChangeCharacter(string input)
    {
        
        // Input must match a Player enum name exactly, including case. Any other string makes
        // Enum.Parse throw.
        StateNameController.player = (StateNameController.Player)System.Enum.Parse(typeof(StateNameController.Player), input);
    }
}
