using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class TextBox : MonoBehaviour {
    public GameObject TextBoxx;     //   REFFERENCE A OBJECT 
    // Use this for initialization
    void Start () {

        TextBoxx.SetActive(false);     //   INTIALLY SET FALSE THE VALUE 
        
    }
	
	// Update is called once per frame
	void Update () {
        
	}

    public void OnTriggerEnter(Collider obj)      //  TRIGGER ON PLAYER FOT TEXT AREA
    {
        if (obj.gameObject.tag=="Text")       // IF ITS HAS A TAG TEXT
        {
            TextBoxx.SetActive(true);        // SHOW THE OBJECT
            // The box stays shown and the level clears four seconds later even if the player
            // leaves the trigger.
            Invoke("ClearThis", 4f);         // INVOKE CLEAR THIS DOOR FUNCTION AFTER 4 SECONDS
        }
        
    }

    public void ClearThis()        // USED FOR LOADING THE NEW LEVEL
    {
        // Needs a GamePlay_Controls in the scene; with none, FindObjectOfType returns null and this
        // throws.
        FindObjectOfType<GamePlay_Controls>().Cleared_Level();
    }
}
