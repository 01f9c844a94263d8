using UnityEngine;

// The game's commands, each true while its key is held.
public static class WelsabexDefaultInput {
	public static bool selectCommand { get { return Input.GetKey(KeyCode.Return); } }
	public static bool upCommand { get { return Input.GetKey(KeyCode.UpArrow); } }
	public static bool downCommand { get { return Input.GetKey(KeyCode.DownArrow); } }
}
