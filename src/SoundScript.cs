using UnityEngine;
using UnityEngine.Advertisements;
public class SoundScript : MonoBehaviour {
    public AudioClip Sound;
    public AudioSource Source;
    // Use this for initialization
    void Start () {

        // Source is replaced here, so the clip plays from this object's own AudioSource.
        Source = GetComponent<AudioSource>();       // Getting A Component
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OnTriggerEnter(Collider obj)     // When OnTrigger
    {
        // Plays again on every entry, with no limit on repeats.
        if (obj.gameObject.tag == "Player")     // IF THERE IS A TAG PLAYER ON TRIGGER THEN PLAY AUDIO
        {
            Source.PlayOneShot(Sound);
        }
    }
}
