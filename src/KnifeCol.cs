/*
 * When a Knife-tagged object enters, shows Knife2, particles and the box-opening animation through
 * a cut-in camera. It turns the camera off after 2 s and clears the level at 3 s.
 */
using UnityEngine;

public class KnifeCol : MonoBehaviour
{
    public GameObject Knife;
    public GameObject Knife2;
    public GameObject particals;
    public GameObject cam;
    public Animator BoxOpen;
    void Start()
    {
        particals.SetActive(false);
        // The box animator stays disabled so its animation waits until the trigger enables it.
        BoxOpen.enabled = false;
        Knife2.SetActive(false);
        cam.SetActive(false);
    }

    void Update()
    {

    }
    public void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag == "Knife")
        {
            Knife2.SetActive(true);
            cam.SetActive(true);
            BoxOpen.enabled = true;
            particals.SetActive(true);
            Invoke("switchCam", 2f);
            Invoke("ClearThis", 3f);

        }
    }
    void switchCam()
    {
        cam.SetActive(false);
    }
    void ClearThis()
    {
        FindObjectOfType<GamePlay_Controls>().Cleared_Level();
    }
}
