// Stand-in for 2D Toolkit (tk2d), a paid Unity asset that is not here: text meshes and UI buttons,
// with only the members that src/ calls and the click that the host program delivers.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text;
}

public class tk2dUIItem : MonoBehaviour
{
	public GameObject sendMessageTarget;
	public string SendMessageOnClickMethodName;

	// A touch on the button: a toggle on it flips, then the target gets the click's message.
	public void Click()
	{
		tk2dUIToggleButton toggle = GetComponent<tk2dUIToggleButton>();
		if (toggle != null)
			toggle.IsOn = !toggle.IsOn;
		sendMessageTarget.SendMessage(SendMessageOnClickMethodName);
	}
}

public class tk2dUIToggleButton : MonoBehaviour
{
	public bool IsOn;
}

public class tk2dSpriteCollectionData : MonoBehaviour
{
}
