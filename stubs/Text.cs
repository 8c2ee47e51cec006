// A stand-in for the Unity engine's UI Text, not Unity: only what the scripts and the example call.
namespace UnityEngine.UI;

public class Text : Behaviour
{
	public string text;
}
