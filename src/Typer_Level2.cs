using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Typer_Level2 : MonoBehaviour
{
    public string myString;         // A STRING 
    public AudioClip startSound;    //  AUDIO CLIP FOR EACH LETTER

    
    // Use this for initialization
    void Start()
    {
        StartCoroutine("AutoType");   //  START A COROUTINE FOR DISPLAY LETTER BY LETTER
    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator AutoType()     //  A COROUTINE FOR DISPLAY
    {
        foreach (char letter in myString.ToCharArray())    // FOR EACH LETTERS IN STRING
        {
            // Letters are appended to any text already in the component, so existing text stays in
            // front.
            GetComponent<Text>().text += letter;           // GET COMPONENT OF THE TEXT AND ADD THAT LETTER
            GetComponent<AudioSource>().PlayOneShot(startSound, 1f);     // GET COMPONENT AND PLAY AT A DESIRED RATE

            // At 0.02 seconds per letter a 100 letter string takes about 2 seconds to type.
            yield return new WaitForSeconds(0.02f);       // WAIT FOR 0.02 SEC AND 

            // Each letter schedules another Breaks call, so the object is destroyed 7 seconds
            // after the first letter, even if typing has not finished.
            Invoke("Breaks", 7f);       // INVOKE FUNCTION TO BREAKS ON
        }
    }

    public void Breaks()        // FUNCTION FOR DESTROYING THIS OBJECT
    {
        Destroy(gameObject);
       
    }
}
