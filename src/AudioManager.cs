using UnityEngine;

/* This script is attached to the services of each scene that plays sounds.
*  It gives each Sound its own AudioSource and plays them by name, at the volume chosen in the menu.
*/
public class AudioManager : MonoBehaviour
{
    public Sound[] sounds;
    // The scene's AudioManager, so that other scripts can play a sound by its name.
    private static AudioManager instance;

    void Awake()
    {
        instance = this;
        foreach (Sound s in sounds)
        {
            s.source = gameObject.AddComponent<AudioSource>();
            s.source.clip = s.clip;
            s.source.pitch = s.pitch;
            s.source.loop = s.loop;
        }
        // Applies the menu's volume, so it holds in every scene loaded afterwards.
        setVolume();
    }

    public static void Play(string name)
    {
        Sound s = System.Array.Find(instance.sounds, sound => sound.name == name);
        if (s == null)
        {
            Debug.Log("Sound " + name + " not found");
            return;
        }
        s.source.Play();
    }

    public static void setVolume()
    {
        foreach (Sound s in instance.sounds)
        {
            s.source.volume = s.volume * StateNameController.soundVolumn;
        }
    }
}
