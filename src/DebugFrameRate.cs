using UnityEngine;

public class DebugFrameRate : MonoBehaviour {

	// Update is called once per frame
	void Update () {
        // Frame rate from one frame's duration, e.g. 0.02 s logs 50.
        Debug.Log(1d/Time.deltaTime);
    }
}
