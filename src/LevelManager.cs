using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/* This script is attached to the menu (under servies). This script acts as a singleton. 
*   Everytime that need to switch between levels and the menus we call this singleton script. 
*   The script will only change the scene asychronously. 
*   This allows the change scene to have a faster transition time.
*/
public class LevelManager : MonoBehaviour
{
   public static LevelManager Instance;
   [SerializeField] private GameObject _loaderCanvas;
   [SerializeField] private Image _progressBar;
   

   // Singleton:
   private void Awake() {
       // The first instance wins. Later ones stay alive but are never stored in Instance.
       if (Instance == null)
       {
           Instance = this;
       }
   }

   public async void LoadScene(string sceneName)
   {
        var scene = SceneManager.LoadSceneAsync(sceneName);
        scene.allowSceneActivation = false;

        // With activation off, progress stops at 0.9, so this loop waits there, a frame at a time,
        // before activating the scene.
        while (scene.progress < 0.9f)
        {
            await Task.Yield();
        }

        scene.allowSceneActivation = true;
        // Frees the cursor for menus. SceneManage.Start locks it again in game scenes.
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
   }
}
