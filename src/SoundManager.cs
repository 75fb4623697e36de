using UnityEngine;

public class SoundManager  {

    /// <summary>
    /// Each call creates a temporary object that is destroyed after clip.length seconds. The clip
    /// must not be null.
    /// </summary>
    public static AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume)
    {
        //create empty game object
        GameObject go = new GameObject("One shot audio");
        go.transform.position = position;
        //add audio source component
        AudioSource source = go.AddComponent<AudioSource>();
        //set clip for audio source
        source.clip = clip;
        //set volume
        source.volume = volume;
        //play audio
        source.Play();
        //destroy audio source after [clip.length] seconds
        Object.Destroy(go, clip.length);

        return source;
    }

    public static AudioSource PlaySimple(AudioClip clip)
    {
        //create empty game object
        GameObject go = new GameObject("One shot audio");
        // The sound is placed at the main camera, so a camera tagged MainCamera must exist.
        go.transform.position = Camera.main.transform.position;
        //add audio source component
        AudioSource source = go.AddComponent<AudioSource>();
        //set clip for audio source
        source.clip = clip;
        //set volume
        source.volume = 1;
        //play audio
        source.Play();
        //destroy audio source after [clip.length] seconds
        Object.Destroy(go, clip.length);

        return source;

    }


}
