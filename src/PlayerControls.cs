using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Tags Door, Door2 to Door7 map in order to Counter 1 to 7 and to AnimDoor, AnimD2 to AnimD7.
/// </summary>
public class PlayerControls : MonoBehaviour {

    public Animator AnimDoor;    //OBJ OPEN A DOOR 
    public Animator AnimD2;
    public Animator AnimD3;
    public Animator AnimD4;
    public Animator AnimD5;
    public Animator AnimD6;
    public Animator AnimD7;

    public GameObject Hand;
    public int Counter;           //CHECK WICH OBJ IN TRIGGER
    public AudioClip Sound;       //PLAYING AUDIO CLIP 
    public AudioSource Source;    //REFFERENCE TO AUDIO SOURCE IN PLAYER WHICH IS CHILD

    /// <summary>
    /// All door animators start disabled so no door plays its open animation until the button
    /// enables it.
    /// </summary>
    void Start()    //SETTING THE BOOLS
    {
        AnimDoor.enabled = false;    //HANDLING A ANIMATION 
        AnimD2.enabled = false;
        AnimD3.enabled = false;
        AnimD4.enabled = false;
        AnimD5.enabled = false;
        AnimD6.enabled = false;
        AnimD7.enabled = false;

        Hand.SetActive(false);     // HAND ICON NOT SHOWN INITIALLY
        // This overwrites any AudioSource set in the inspector, so the player object itself must
        // carry one.
        Source = GetComponent<AudioSource>();    //GETTING A COMPONENT
    }

    
    void Update()
    {

    }

    /// <summary>
    /// Counter keeps the last door entered and is never reset, so leaving a trigger still lets the
    /// button replay that door's sound and animation.
    /// </summary>
    public void OnTriggerEnter(Collider obj)   //TRIGGER FOR A WHEN PLAYER IS IN THE BOX
    {
        // Only one door is tracked at a time; entering a second door trigger overwrites Counter
        // while the first hand stays shown.
        if (obj.gameObject.tag == "Door")  //IF ITS DOOR THEN
        {
            Hand.SetActive(true);    //SHOW HAND 
            Counter = 1;             // COUNTER =1       
        }
        else if (obj.gameObject.tag == "Door2")
        {
            Counter = 2;
            Hand.SetActive(true);
        }
        else if (obj.gameObject.tag == "Door3")
        {
            Counter = 3;
            Hand.SetActive(true);
        }
        else if (obj.gameObject.tag == "Door4")
        {
            Counter = 4;
            Hand.SetActive(true);
        }
        else if (obj.gameObject.tag == "Door5")
        {
            Counter = 5;
            Hand.SetActive(true);
        }
        else if (obj.gameObject.tag == "Door6")
        {
            Counter = 6;
            Hand.SetActive(true);
        }
        else  if (obj.gameObject.tag == "Door7")
        {
            Counter = 7;
            Hand.SetActive(true);
        }
        else  // IF NO OBJ FOUND  DONT SHOW HAND
        {
            Hand.SetActive(false);
        }
    }

    public void OnTriggerExit(Collider obj)   //WHEN PLAYER EXIT THE TRIGGER
    {
        if (obj.gameObject.tag == "Door")  //IF ITS DOOR THEN
        {
            Hand.SetActive(false);  // HAND SHOW FALSE 
            // Disabling the animator on exit freezes the door wherever its animation had reached.
            AnimDoor.enabled = false;  // DOOR OPENING ANIM SHOWS FALSE
        }
        else if (obj.gameObject.tag == "Door2")
        {
            Hand.SetActive(false);
            AnimD2.enabled = false;
        }
        else if (obj.gameObject.tag == "Door3")
        {
            Hand.SetActive(false);
            AnimD3.enabled = false;
        }
        else if (obj.gameObject.tag == "Door4")
        {
            Hand.SetActive(false);
            AnimD4.enabled = false;
        }
        else if (obj.gameObject.tag == "Door5")
        {
            Hand.SetActive(false);
            AnimD5.enabled = false;
        }
        else if (obj.gameObject.tag == "Door6")
        {
            Hand.SetActive(false);
            AnimD6.enabled = false;
        }
        else if (obj.gameObject.tag == "Door7")
        {
            Hand.SetActive(false);
            AnimD7.enabled = false;
        }
        else
        {

        }
    }

    /// <summary>
    /// Counter 0 or any value outside 1 to 7 does nothing, so a click before touching a door is
    /// ignored.
    /// </summary>
    public void OpenGateOnClickkk()  // BUTTON CLICKED 
    {
        

        if (Counter == 1)    // IF COUNTER IS 1 THEN PLAY DOOR ANIMATION AND PLAY SOUND
        {
            // PlayOneShot lets repeated clicks overlap the sound instead of restarting it.
            Source.PlayOneShot(Sound); //PLAY SOUND FUNCTION 
            AnimDoor.enabled = true;   // ENABLE ANIMATION TO PLAY
        }
        else if (Counter == 2)
        {
            Source.PlayOneShot(Sound);
            AnimD2.enabled = true;
        }
        else if (Counter == 3)
        {
            Source.PlayOneShot(Sound);
            AnimD3.enabled = true;
        }
        else if (Counter == 4)
        {
            Source.PlayOneShot(Sound);
            AnimD4.enabled = true;
        }
        else if (Counter == 5)
        {
            Source.PlayOneShot(Sound);
            AnimD5.enabled = true;
        }
        else if (Counter == 6)
        {
            Source.PlayOneShot(Sound);
            AnimD6.enabled = true;
        }
        else if (Counter == 7)
        {
            Source.PlayOneShot(Sound);
            AnimD7.enabled = true;
        }
        else
        {

        }
    }

    
    
}
