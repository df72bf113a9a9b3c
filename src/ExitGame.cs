/*
 * Resets Time.timeScale to 1, undoing any pause, then loads the main menu through LevelManager.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ExitGame : MonoBehaviour
{
    void TaskOnClick()
    {
        Debug.Log("You have clicked the button!");
        Time.timeScale = 1;
        LevelManager.Instance.LoadScene("MainMenu");
    }

    public void exit()
    {
        TaskOnClick();
    }
}
