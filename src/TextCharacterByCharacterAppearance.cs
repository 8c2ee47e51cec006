/*
 * Types OriginalText into this object's Text one character per DelayBetweenCharacters,
 * rescheduling itself with Invoke, then messages Target when all of it shows.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextCharacterByCharacterAppearance : MonoBehaviour
{
	public string OriginalText;
	public GameObject Target;
	public float DelayBetweenCharacters = 0.05f;

	public void StartAppearance()
	{
		GetComponent<Text>().text = "";
		Invoke("AddNextCharacter", DelayBetweenCharacters);
	}

	void AddNextCharacter()
	{
		Text label = GetComponent<Text>();
		// The prefix length comes from the label, one more on each call.
		label.text = OriginalText.Substring(0, label.text.Length + 1);
		if (label.text.Length < OriginalText.Length)
			Invoke("AddNextCharacter", DelayBetweenCharacters);
		else
			Target.SendMessage("TextCompletelyShownWithCharacterIncrement");
	}
}
