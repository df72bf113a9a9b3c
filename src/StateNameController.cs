using UnityEngine;

/* This script acts as a way to save the config settings. These settings will be used throughout the project
*  The project will need to save the currently selected player
*  paw color and texture will be saved in this context. 
*  The game will save the sound volumn
*/
public class StateNameController : MonoBehaviour
{
    /// <summary>
    /// Names double as ChangeCharacter strings, and the order matches the cat indices used by
    /// UnlockPlayer.
    /// </summary>
    public enum Player {Cupa, Poli, Cici, Boki}
    /// <summary>
    /// Static, so it survives scene loads. Defaults to 0.5.
    /// </summary>
    public static float soundVolumn = 0.5f;
    public static Player player;

    public void setPlayer(Player input)
    {
        player = input;
    }    
}
