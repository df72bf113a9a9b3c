using UnityEngine;

/* This simple script for quitting the game from the main menu.
*  Unity recommend that for security reason, we cant quit in the viewport. 
*/
public class GameFunctions : MonoBehaviour
{
    public void QuiteApplication()
    {
        // Has no effect in the Unity editor, only in builds.
        Application.Quit();
    }
}
