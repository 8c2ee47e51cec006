using UnityEngine;
using UnityEngine.UI;

MissionStartAnimation intro = Program.BuildScene();
for (int second = 1; second <= 12; second++)
{
	Player.Run(1);
	Console.WriteLine($"{second,2}s cameras: {string.Join(", ", Program.Shown<Camera>()),-14} canvases: {string.Join(", ", Program.Shown<Canvas>()),-6} help: {intro.HelpLabel.text}");
}

public partial class Program
{
	public static MissionStartAnimation BuildScene()
	{
		Player.Clear();
		new GameObject("Main Camera").AddComponent<Camera>();
		new GameObject("Map Camera").AddComponent<Camera>().enabled = false;
		new GameObject("HUD").AddComponent<Canvas>();
		GameObject introObject = new GameObject("Intro");
		introObject.AddComponent<Canvas>();
		// Inactive, so its canvas and its child Help Label stay out of Shown until something
		// activates it.
		introObject.SetActive(false);
		GameObject label = new GameObject("Help Label");
		label.transform.parent = introObject.transform;
		label.AddComponent<TextCharacterByCharacterAppearance>();
		MissionStartAnimation intro = new GameObject("Mission Start").AddComponent<MissionStartAnimation>();
		intro.HelpLabel = label.AddComponent<Text>();
		intro.ObjectsToEnable = new[] { introObject };
		intro.MissionStartCameras = new[] { IntroCamera("Intro Camera 1"), IntroCamera("Intro Camera 2") };
		intro.MissionStartCamerasSwitchTimings = new[] { 4f, 3f };
		intro.AnimDuration = 10;
		intro.NextHelpTextDelay = 3;
		intro.MissionStartObjectiveTexts = new[] { "Reach the bridge", "Hold it until dawn" };
		return intro;
	}

	static Camera IntroCamera(string name)
	{
		Camera camera = new GameObject(name).AddComponent<Camera>();
		camera.transform.parent = new GameObject(name + " Rig").transform;
		return camera;
	}

	/// <summary>
	/// The Map Camera is disabled, so it never appears here.
	/// </summary>
	public static string[] Shown<T>() where T : Behaviour =>
		UnityEngine.Object.FindObjectsOfType<T>().Where(b => b.enabled).Select(b => b.gameObject.name).ToArray();
}
