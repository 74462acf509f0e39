/*
 * Types myString into the child Text one character every 0.02 seconds from Start, turning
 * startSound on, and schedules Breaks to remove this object and silence the sound ten seconds
 * later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Typer : MonoBehaviour
{
    //Declaration
    public string myString;
    public GameObject startSound;
    void Start()
    {
        StartCoroutine("AutoType");
    }
    void Update()
    {

    }

    IEnumerator AutoType()
    {
        foreach (char letter in myString.ToCharArray())
        {
            //Changing the attribute of the text
            GetComponentInChildren<Text>().text += letter;
            yield return new WaitForSeconds(0.02f);
            // This runs once per letter, so one Breaks call is queued for each character, and the
            // earliest fires about ten seconds after the first letter.
            Invoke("Breaks", 10f);
            startSound.SetActive(true);
        }
    }
    public void Breaks()
    {
        // Destroy only takes effect at the end of the frame, so the next line still runs.
        Destroy(gameObject);
        startSound.SetActive(false);
        
    }
}
