/*
 * Draws texture ac as a 29 by 30 cursor at the mouse, flipping y because GUI coordinates run
 * downward.
 */
using UnityEngine;

public class mouse : MonoBehaviour
{
	public Texture2D ac;

	void Start () {

	}

	void OnGUI () {
		Vector3 v = Input.mousePosition;
		GUI.DrawTexture(new Rect(v.x, Screen.height - v.y, 29, 30), ac);
	}

	void Update () {

	}
}
