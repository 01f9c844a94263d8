/*
 * Hides the system mouse cursor by clearing Screen.showCursor.
 */
using UnityEngine;

public static class WelsabexMousePointer {

	public static void DisableMousePointer(){
		Screen.showCursor = false;
	}
}
