/*
 * When a Key-tagged object enters, reveals level_C, the particles, BoxKey and the box-opening
 * animation, and enables the door collider that Start had disabled. It also shows cam for 2 s;
 * unlike the other trigger scripts, it does not end the level.
 */
using UnityEngine;
using UnityEngine.UI;
public class Level3S : MonoBehaviour
{
    public GameObject BoxKey;
    public GameObject level_C;
    public GameObject particals;
    public GameObject cam;
    public Collider doorcol;
    public Animator BoxOpen;
    void Start()
    {
        level_C.SetActive(false);
        doorcol.enabled = false;
        particals.SetActive(false);
        BoxOpen.enabled = false;
        BoxKey.SetActive(false);
        cam.SetActive(false);
    }

    void Update()
    {

    }
    public void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag == "Key")
        {
            level_C.SetActive(true);
            particals.SetActive(true);
            doorcol.enabled = true;
            BoxOpen.enabled = true;
            BoxKey.SetActive(true);
            cam.SetActive(true);
            Invoke("switchCam", 2f);

        }
    }
    void switchCam()
    {
        cam.SetActive(false);
    }
}
