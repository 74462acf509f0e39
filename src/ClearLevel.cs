/*
 * Ends a level when something tagged Basement enters this trigger. It shows the particles and
 * switches from cam2 to Cam; three seconds later it marks the level cleared and stops every
 * AudioSource it finds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ClearLevel : MonoBehaviour
{
    public GameObject Particals;
    public GameObject Cam;
    public GameObject cam2;
    AudioSource[] AllAudioSource;
    void Start()
    {
        // Cam stays off until the trigger fires.
        Cam.SetActive(false);
        cam2.SetActive(true);
    }

    void Update()
    {

    }
    public void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag == "Basement")
        {
            Particals.SetActive(true);
            Cam.SetActive(true);
            cam2.SetActive(false);

            Invoke("Activate", 3);
        }
    }
    public void Activate()
    {
        FindObjectOfType<GamePlay_Controls>().Cleared_Level();
        StopAllAudio();
    }
    public void StopAllAudio()
    {
        AllAudioSource = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        foreach (var audioS in AllAudioSource)
        {
            audioS.Stop();
        }
    }

}
