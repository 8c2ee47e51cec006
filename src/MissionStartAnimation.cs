/*
 * Plays an intro sequence when a mission starts. It hides every active canvas and disables every
 * camera it finds, remembering each camera's enabled state, then shows ObjectsToEnable and steps
 * through MissionStartCameras on a timetable. After AnimDuration seconds,
 * BackToNormalAfterMissionStartAnim restores the canvases and cameras and turns the intro objects
 * off. Meanwhile, objective texts are revealed one by one on HelpLabel.
 */
using UnityEngine;


using UnityEngine.UI;

public class MissionStartAnimation : MonoBehaviour
{
    public Canvas[] AllCanvases;
    public Camera[] AllOtherCams;
    public bool[] AllOtherCamsOlderStates;
    public GameObject[] ObjectsToEnable;
    public float AnimDuration;
	public float NextHelpTextDelay = 5f;
	public string[] MissionStartObjectiveTexts;
	public Text HelpLabel;
	public TextCharacterByCharacterAppearance CBCApearance;
	public int CurrentHelpTextIndex;
    public Camera[] MissionStartCameras;
    public float[] MissionStartCamerasSwitchTimings;
    public int currentSelectedMissionStartCamera;

    void Start()
    {
        

        currentSelectedMissionStartCamera = 0;
        CurrentHelpTextIndex = 0;
		// HelpLabel must carry this component, and MissionStartObjectiveTexts needs at least one
		// entry for the next call.
		CBCApearance = HelpLabel.GetComponent<TextCharacterByCharacterAppearance>();

        ShowCurrentHelpTextFromStart() ;

		// FindObjectsOfType returns only active objects, so canvases and cameras already inactive
		// are neither hidden now nor reactivated later.
		AllCanvases = FindObjectsOfType<Canvas>();
        AllOtherCams = FindObjectsOfType<Camera>();

        // Runs in parallel with AllOtherCams by index, so each camera gets back its own prior
        // state.
        AllOtherCamsOlderStates = new bool[AllOtherCams.Length];

		for (int i = 0; i < AllCanvases.Length; i++)
		{
			AllCanvases[i].gameObject.SetActive(false);	

		}

        for (int i = 0; i < AllOtherCams.Length; i++)
        {
            AllOtherCamsOlderStates[i] = AllOtherCams[i].enabled;
            AllOtherCams[i].enabled = false;

        }

        for (int i = 0; i < ObjectsToEnable.Length; i++)
        {
            ObjectsToEnable[i].SetActive(true);
		    if (ObjectsToEnable[i].GetComponent<Camera>() != null) 
				ObjectsToEnable [i].GetComponent<Camera> ().enabled = true;
		}

        Invoke("BackToNormalAfterMissionStartAnim", AnimDuration);


        RefreshMissionStartCameras();

        float currentTiming = 0;

        // Timings are gaps between switches, summed into absolute times: {2, 3} schedules switches
        // at 2 s and 5 s.
        for (int i = 0; i < MissionStartCamerasSwitchTimings.Length; i++)
        {
            currentTiming = currentTiming + MissionStartCamerasSwitchTimings[i];
            Invoke("SwitchToNextCamera", currentTiming);
        }
        
      

    }

    /// <summary>
    /// Turns on only the selected camera and its parent object and deactivates the parents of all
    /// others, so every camera needs a parent transform.
    /// </summary>
    void RefreshMissionStartCameras()
    {
        for (int i = 0; i < MissionStartCameras.Length; i++)
        {
            if (i == currentSelectedMissionStartCamera)
            {
                MissionStartCameras[i].enabled = true;
                MissionStartCameras[i].gameObject.transform.parent.gameObject.SetActive(true);
            }
            else
            {
                MissionStartCameras[i].enabled = false;
                MissionStartCameras[i].transform.parent.gameObject.SetActive(false);
            }
        }
    }


    public void SwitchToNextCamera()
    {
        currentSelectedMissionStartCamera++;

        // Once the index passes the end, the last camera stays on until the animation ends.
        if (currentSelectedMissionStartCamera < MissionStartCameras.Length)
            RefreshMissionStartCameras();
    }

    public void BackToNormalAfterMissionStartAnim()
    {
        for (int i = 0; i < AllCanvases.Length; i++)
        {
            AllCanvases[i].gameObject.SetActive(true);
        }

        for (int i = 0; i < AllOtherCams.Length; i++)
        {

            AllOtherCams[i].enabled = AllOtherCamsOlderStates[i];
        }

        for (int i = 0; i < ObjectsToEnable.Length; i++)
        {
            ObjectsToEnable[i].SetActive(false);
        }

        // Drops switches still pending when AnimDuration is shorter than the summed timings.
        CancelInvoke("SwitchToNextCamera");
        for (int i = 0; i < MissionStartCameras.Length; i++)
        {
            MissionStartCameras[i].enabled = false;
            MissionStartCameras[i].transform.parent.gameObject.SetActive(false);
        }
    }

	void ShowCurrentHelpTextFromStart()
	{
		CBCApearance.OriginalText = MissionStartObjectiveTexts[CurrentHelpTextIndex];
		CBCApearance.StartAppearance();
		CBCApearance.Target = gameObject;
	}

	void ShowNextHelpText()
	{
		CurrentHelpTextIndex++;

		// Past the last text the chain stops.
		if (CurrentHelpTextIndex < MissionStartObjectiveTexts.Length) {
			ShowCurrentHelpTextFromStart ();
		}
			
		
	}


	void TextCompletelyShownWithCharacterIncrement()
	{
		// Schedules the next text NextHelpTextDelay seconds after the current one is fully shown.
		Invoke ("ShowNextHelpText", NextHelpTextDelay);
	}

    // Update is called once per frame
    void Update () {
	
	}
}
