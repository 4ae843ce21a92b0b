// Stand-in for 2D Toolkit's tk2dButton: a tap that reaches a live button sends its message to
// its target object; a button that is switched off, or whose object is hidden, does nothing.
// Where taps come from is the player's part.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;

	// Says whether the tap went through.
	public bool Press(object value)
	{
		if (!enabled || !gameObject.activeSelf)
			return false;
		targetObject.SendMessage(messageName, value);
		return true;
	}
}
