using UnityEngine;
using UnityEngine.UI;

/* The script changes the volumn between levels. 
*/
public class ChangeAudioButton : MonoBehaviour
{
    [SerializeField] private Slider audioSlider;
    public void changeAudio()
    {

        print(StateNameController.soundVolumn);
        // Kept in a static field that outlives scene loads. The previous value is logged first.
        StateNameController.soundVolumn = audioSlider.value;
        AudioManager.setVolume();

    }

}
