using UnityEngine;

/// <summary>
/// Sends OnTouchDown to the object whose collider lies under each finger that touches the screen
/// this frame, so that several fingers at once each reach their tile.
/// </summary>
public class TouchScript : MonoBehaviour {

	void Update () {
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch (i);
			if (touch.phase == TouchPhase.Began) {
				Collider2D hit = Physics2D.OverlapPoint (Camera.main.ScreenToWorldPoint (touch.position));
				if (hit != null) {
					hit.gameObject.SendMessage ("OnTouchDown", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
}
