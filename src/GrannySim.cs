/*
 * When a Granny-tagged collider enters, shows the particles, then 2.5 s later activates Gran and
 * hides them again.
 */
using UnityEngine;

public class GrannySim : MonoBehaviour
{
    public GameObject Gran;
    public GameObject Particals;

    void Start()
    {
        
    }

    void Update()
    {
        
    }
    public void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag=="Granny")
        {
            Particals.SetActive(true);
            Invoke("Granny_Active", 2.5f);
            // Removes only the entering Collider component, not its GameObject.
            Destroy(col);
        }
    }
    public void Granny_Active()
    {
        Gran.SetActive(true);
        Particals.SetActive(false);
    }
}
