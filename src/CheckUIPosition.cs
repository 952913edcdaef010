using UnityEngine;
using UnityEngine.UI;

public class CheckUIPosition : MonoBehaviour {

    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
        // World position, not anchored UI position, logged every frame.
        Debug.Log(transform.position);
    }

}
