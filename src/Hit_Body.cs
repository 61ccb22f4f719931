using UnityEngine;
/// <summary>
/// The shot, put on every bird that can be shot. A click on the bird's body keeps that body's name
/// in the static name, which every bird compares with its own, and sets GUI_Controller1.dir, so the
/// birds that fly on fire take off.
/// </summary>
public class Hit_Body : MonoBehaviour {
	public static new string name = string.Empty;

	void OnMouseDown () {
		name = transform.name;
		GUI_Controller1.dir = true;
	}
}
