/*
 * Stages the final scene from two triggers. A Doll-tagged object starts a timed sequence that
 * switches to Camera_B and plays Ide's Attack clip; over four seconds it shows effects and text,
 * hides the doll and Granny, and restores the view. A Clear-tagged object shows clear_CAm and ends
 * the level after two seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FinalLevel : MonoBehaviour
{
    public GameObject Particals;
    public GameObject Knife2;
    public GameObject Camera_B;
    public GameObject Ide;
    public GameObject doll;
    public GameObject Danda;
    public GameObject P2;
    public GameObject Nx_Partical;
    public GameObject Granny;
    public GameObject Text_Show;
    public GameObject clear_CAm;
    public AnimationClip Attack;
    void Start()
    {
        Particals.SetActive(false);
        Camera_B.SetActive(false);
        Knife2.SetActive(true);
        P2.SetActive(false);
        Text_Show.SetActive(false);
        clear_CAm.SetActive(false);
    }

    void Update()
    {

    }
    public void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag == "Doll")
        {
            Camera_B.SetActive(true);
            Knife2.SetActive(false);
            Danda.SetActive(false);

            Ide.GetComponent<Animation>().Play(Attack.name);
            P2.SetActive(true);
            // These delays run on this component, so they still fire after the doll object is
            // destroyed below. At 2 s effects and text show, at 3 s the doll hides, and at 4 s
            // Granny hides and the view returns.
            Invoke("Wait", 2f);
            Invoke("Doll_Destroy", 3f);
            Invoke("Desto", 4f);
            Destroy(obj.gameObject);

        }
        if (obj.gameObject.tag == "Clear")
        {
            clear_CAm.SetActive(true);
            Invoke("L_Clear", 2f);
            Danda.SetActive(false);
        }
    }
    void Wait()
    {
        Particals.SetActive(true);
        Nx_Partical.SetActive(true);
        Text_Show.SetActive(true);
    }
    void Doll_Destroy()
    {
        Nx_Partical.SetActive(true);
        doll.SetActive(false);
    }
    void Desto()
    {
        Granny.SetActive(false);
        Camera_B.SetActive(false);
        Danda.SetActive(true);
        Text_Show.SetActive(false);
    }
    void L_Clear()
    {
        FindObjectOfType<GamePlay_Controls>().Cleared_Level();
    }
}
