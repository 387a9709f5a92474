/*
 * Moves this object one unit per second along its local x axis, flipping direction each time it
 * touches a trigger tagged diba.
 */
using UnityEngine;

public class scriptforpeoples : MonoBehaviour {
	public Transform Translate;
    public bool moveLeft;


    void Update()
    {
        // Time.deltaTime keeps speed independent of frame rate.
        if (moveLeft)
            transform.Translate(Vector3.left * Time.deltaTime);
        else
            transform.Translate(Vector3.right * Time.deltaTime);
    }

    void OnTriggerEnter(Collider other)
    {
        
      
        if (other.tag == "diba")
        {
            print ("Working");
            moveLeft = !moveLeft;

        }

    }

	// Use this for initialization
	void Start () {
	
	}

}
