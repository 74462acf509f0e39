/*
 * Hides every object in Controls on start, and ten seconds later loads the scene at build index 2
 * from a loop over that array.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Controlshide : MonoBehaviour {

    public GameObject[] Controls;
 
    void Start () {
        for (int i = 0; i < Controls.Length; i++)
        {
            Controls[i].SetActive(false);
        }
        Invoke("Active", 10f);
    }
	
	void Update () {
		
	}
    public void Active()
    {
        for (int i = 0; i < Controls.Length; i++)
        {
            SceneManager.LoadScene(2);
        }
    }
}
