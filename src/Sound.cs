using UnityEngine;


//This class is used in the AudioManager class to define each meta data of the Audio file
[System.Serializable]
public class Sound
{
    /// <summary>
    /// Ranges limit Inspector input: volume 0 to 1, pitch 0.1 to 3.
    /// </summary>
    public string name;
    public AudioClip clip;
    [Range(0f,1f)]
    public float volume;
    [Range(.1f,3f)]
    public float pitch;
    public bool loop;
    [HideInInspector]
    public AudioSource source;

}
