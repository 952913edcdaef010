/*
 * Shows one of five tap-check UI objects, picked by the main camera's aspect ratio when the
 * component starts, and hides the other four.
 */
using UnityEngine;

public class EagleBattle_CheckTapController : MonoBehaviour {

	//-------------------------------------------
	// UI
	[Header("UI Object")]
	public GameObject Aspect_16_9;
	public GameObject Aspect_5_3;
	public GameObject Aspect_8_5;
    public GameObject Aspect_3_2;
    public GameObject Aspect_4_3;
    //-------------------------------------------

    private void Start () {
		SetCheckTapFromAspectRatio();
	}

	private void SetCheckTapFromAspectRatio () {
		// Thresholds run from widest down and the first match wins; 16:9 is about 1.778, and wider
		// screens such as 2.0 also land here.
		if(Camera.main.aspect >= 1.7f) // aspect 16:9
		{
			Aspect_16_9.SetActive(true);
			Aspect_5_3.SetActive(false);
			Aspect_8_5.SetActive(false);
            Aspect_3_2.SetActive(false);
            Aspect_4_3.SetActive(false);

        }
		else if(Camera.main.aspect >= 1.66f) // aspect 5:3
		{
			// 5:3 is about 1.667, so it fails 1.7 but passes 1.66.
			Aspect_16_9.SetActive(false);
			Aspect_5_3.SetActive(true);
			Aspect_8_5.SetActive(false);
            Aspect_3_2.SetActive(false);
            Aspect_4_3.SetActive(false);
        }
		else if(Camera.main.aspect >= 1.6) // aspect 8:5
		{
			// 8:5 is exactly 1.6.
			Aspect_16_9.SetActive(false);
			Aspect_5_3.SetActive(false);
			Aspect_8_5.SetActive(true);
            Aspect_3_2.SetActive(false);
            Aspect_4_3.SetActive(false);
        }else if(Camera.main.aspect >= 1.5) // aspect 3:2
        {
            // 3:2 is exactly 1.5.
            Aspect_16_9.SetActive(false);
            Aspect_5_3.SetActive(false);
            Aspect_8_5.SetActive(false);
            Aspect_3_2.SetActive(true);
            Aspect_4_3.SetActive(false);
        }else // aspect 4:3
        {
            // Everything below 1.5 lands here, 4:3 at about 1.333 as well as portrait screens.
            Aspect_16_9.SetActive(false);
            Aspect_5_3.SetActive(false);
            Aspect_8_5.SetActive(false);
            Aspect_3_2.SetActive(false);
            Aspect_4_3.SetActive(true);
        }
	}
}
