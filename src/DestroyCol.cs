/*
 * Destroys the assigned Destroyy object as soon as anything tagged Player enters this trigger.
 */
using UnityEngine;

public class DestroyCol : MonoBehaviour
{
    public GameObject Destroyy;
    public void OnTriggerEnter(Collider obj)
    {
        if(obj.gameObject.tag=="Player")
        {
            Destroy(Destroyy.gameObject);
        }
    }

}
