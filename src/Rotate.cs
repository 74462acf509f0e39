using UnityEngine;
using UnityEngine.UI;
public class Rotate : MonoBehaviour {
    public GameObject Object;   // A OBJECT WHICH ROTATE AROUND 
    public Vector3 offset;      // AXIS IT WILL ROTATE AROUND
    public float speed = 2f;  // SPPED OF ROTATING 

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Speed is in degrees per second, so the default of 2 takes 180 seconds for a full circle.
        transform.RotateAround(Object.transform.position, offset, Time.deltaTime * speed); // TRANSFORM THE OBJ ROTATE AROUND 
	}


}
