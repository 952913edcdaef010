/*
 * Shows the tutorial window at most once per app run: the static isShowTutorial flag is set on the
 * first Start and makes every later Start return early, even after a scene reload. When the stored
 * preference says to show it, attacks are paused and the window opens 0.7 s later. Closing the
 * window resumes attacks and saves the toggle's choice.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class EagleBattle_TutorialController : MonoBehaviour
{
	[Header("UI Object")]
	public GameObject Window_Tutorial;
	public Toggle toggle_ShowTutorial;
	
	[Header("Sound")]
	public AudioClip click_sound;
	public AudioClip close_sound;

	[Tooltip("Normal Variable")]
	private bool showTutorialWhenStart = true;
	
	public static bool isShowTutorial = false; //first check tutorial

	void Start()
	{
		CheckStartTutorial();
	}
	
	private void CheckStartTutorial()
	{
		if(isShowTutorial) //first check tutorial
		{
			return;
		}
		else
		{
			isShowTutorial = true;
		}
		
		LoadPlayerPrefs();
		
		if(showTutorialWhenStart == true)
		{
			StaticStatus_Game.isStopAttack = true;
			Invoke("SetLabel", 0.7f);
		}
	}

	private void SetLabel()
	{
		Window_Tutorial.SetActive(true);	
		toggle_ShowTutorial.isOn = showTutorialWhenStart;
	}
	
	public void SwipeSound()
	{
		AudioSource.PlayClipAtPoint(click_sound, transform.position);
	}
	
	public void CloseTutorial()
	{
		AudioSource.PlayClipAtPoint(close_sound, transform.position);
		
		StaticStatus_Game.isStopAttack = false;
		
		SavePlayerPrefs();

		Window_Tutorial.SetActive(false);
	}

	private void LoadPlayerPrefs()
	{
		// The stored value is inverted, so 0 means show. A missing key reads as 0, which makes the
		// tutorial appear on the very first launch.
		if(PlayerPrefs.GetInt("showTutorialWhenStart") == 0) //show when start
		{
			showTutorialWhenStart = true;
		}
		else
		{
			showTutorialWhenStart = false;
		}
	}

	private void SavePlayerPrefs()
	{
		if(showTutorialWhenStart == true) //show when start
		{
			PlayerPrefs.SetInt("showTutorialWhenStart", 0);
		}
		else
		{
			PlayerPrefs.SetInt("showTutorialWhenStart", 1);
		}
	}

	public void CheckTutorial_Toggle(bool newToggle)
	{
		AudioSource.PlayClipAtPoint(click_sound, transform.position);
		
		// Reads the toggle itself rather than the passed value, and the choice is written to
		// PlayerPrefs only when CloseTutorial runs.
		showTutorialWhenStart = toggle_ShowTutorial.isOn;
	}
	
}
