using UnityEngine;

/// <summary>
/// Plays the band's song on the AudioSource beside it; AudioController asks for it when music is on.
/// </summary>
public class RadioController : MonoBehaviour
{
    public AudioClip TheFisherman;

    public void PlayTheFisherman()
    {
        AudioSource audioSource = GetComponent<AudioSource>();
        audioSource.clip = TheFisherman;
        audioSource.Play();
    }
}
