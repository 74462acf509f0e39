using UnityEngine;
using UnityEngine.UI;

public class Typerrrrrr : MonoBehaviour
{
    
    public AudioClip startSound;      // AUDIO CLIP


    public string msg01;        //  THE STRING TO DISPLAY
    string msg02;     
    string msg03;    
    public int count;                 // INTEGER COUNT
    public string[] output;                // ARRAY OF STORING STRINGS
    public int pos;              //  POSITION
    int pos1;
    int pos2;
    public float currentTime;      // CURRENT TIME

    public Text typer;         //  TEXT DEFINITION

    public static bool showoff = false;     // STATIC BOOL
    public static int valueofMassage;           // STATIC INTEGER

    // Use this for initialization
    void Start ()
    {
       
        // valueofMassage is static, so every instance shares it and each Start resets it to 0 for
        // all.
        valueofMassage = 0;      
        
    }
	
	// Update is called once per frame
	void Update ()
    {
        
        // Adds one letter every 0.05 seconds until msg01 matches the current output entry, so 20
        // letters take about 1 second.
        if (Time.time >= currentTime + 0.05f && msg01 != output[valueofMassage] )    // Current Time plus some amount of increments
        {
            pos++;  // POSITION START INCREMENT
            currentTime = Time.time;
            // pos is never reset, so a shorter message at a new index would make Substring throw
            // once pos exceeds its length.
            msg01 = output[valueofMassage].Substring(0, pos);  // THE STRING DISPLAY WHICH WE WRITE IN ARRAY 
            // count makes the typing sound start only once per object lifetime.
            if (count.Equals(0))         // IF COUNT CONDITION IS 0 
            {
                GetComponent<AudioSource>().enabled = true;    // GETTING AUDIO SOURCE OF THE CURRENT OBJ THEN ENABLING THE SOUND
                GetComponent<AudioSource>().PlayOneShot(startSound, 2f);  // THIS GETTING CURRENT AUDIO SOURCE AND PLAYING AUDIO CLIP
                count = 1;
            }
        }
      
    }

    public void ListOfMassagesCall()
    {
     
        }
        
    
    /// <summary>
    /// OnGUI can run several times a frame, so once the message is complete off may be scheduled
    /// many times.
    /// </summary>
    public void OnGUI()      //   WHEN THE FUNCTION IS ON GUI BUILT IN RUNNING
    {
        // msg01 must not be null here, so it needs a value before the first GUI call.
        typer.text = msg01.ToString();     // TEXT COMPONENT GET A CURRENT STRING 
        if (msg01 == output[valueofMassage] )       // SO IT JUST A VALIDATION THAT CURRENT STRING = OUTPUT[INTEGER IS CURRENTY AT?]
        {
            if (GetComponent<AudioSource>().enabled.Equals(true))         // IF AUDIO IS ENABLED THEN 
            {
               
                Invoke("off", 2f);      // INVOKE AFTER 2 SECOND
            }

            
        }
       
    }

    private void off()      // IT BASICALLY JUST OFF SOUND AFTER 2 SECOND
    {
        GetComponent<AudioSource>().enabled = false;  
    }
}
