/*
 * Plays the assigned Sound as a one-shot on this object's AudioSource when SSound_AD is called.
 */
using UnityEngine;

public class GrannySound : MonoBehaviour
{
    public AudioClip Sound;
    public AudioSource Source;
    void Start()
    {
        Source = GetComponent<AudioSource>();
    }

    void Update()
    {
        
    }
    public void SSound_AD()
    {
        Source.PlayOneShot(Sound);
    }
}
