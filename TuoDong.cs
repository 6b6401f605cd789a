/*
 * Lets the player drag a GUI texture sideways to pick an hour from 8 to 18. It shows that hour as
 * hours and minutes in the timers text and turns the lighter object to match. While the button is
 * held, the pixel inset is clamped to -144..136, and every 28 pixels adds one hour.
 */
using System.Collections;
using UnityEngine;

public class TuoDong : MonoBehaviour
{
	public float timer;
	public float xe;
	public float xj;
	public float ye;
	public float yj;
	public float weidu;
	/// <summary>
	/// These angles are in degrees and shared by all instances; each use converts them to radians
	/// by dividing by 180 and multiplying by pi.
	/// </summary>
	public static float chiweiGlobal = 23.27f;
	public static float weiduGlobal = 34.15f;

	void Start () {

	}

	void Update () {

	}

	IEnumerator OnMouseDown() {
		// Both start values are recorded so the drag moves the texture relative to where the press
		// began.
		float startMouseX = Input.mousePosition.x;
		float startInsetX = guiTexture.pixelInset.x;
		print("anxia");
		while (Input.GetMouseButton(0))
		{
			print("anzhu");
			if (guiTexture.pixelInset.x >= -144) {
				if (guiTexture.pixelInset.x <= 136) {
					Rect inset = guiTexture.pixelInset;
					inset.x = startInsetX + (Input.mousePosition.x - startMouseX);
					guiTexture.pixelInset = inset;
					if (guiTexture.pixelInset.x < -144) {
						inset = guiTexture.pixelInset;
						inset.x = -144;
						guiTexture.pixelInset = inset;
					}
					if (guiTexture.pixelInset.x > 136) {
						inset = guiTexture.pixelInset;
						inset.x = 136;
						guiTexture.pixelInset = inset;
					}
					// For example, x = 0 gives 144 / 28 + 8 ≈ 13.14, which is shown as 13:08.
					timer = ((guiTexture.pixelInset.x + 144) / 28) + 8;
					GameObject.Find("timers").guiText.text = Mathf.FloorToInt(timer).ToString() + ":" + Mathf.FloorToInt((timer - Mathf.FloorToInt(timer)) * 60).ToString("00");
					float shiJiao;
					if (timer == 12) {
						shiJiao = 1;
					}
					else {
						// The angle grows by 15 degrees per hour away from noon, so 14:00 gives
						// cos 30°.
						shiJiao = Mathf.Cos(15 * (timer - 12) / 180 * Mathf.PI);
					}
					xe = Mathf.Asin(Mathf.Sin(weiduGlobal / 180 * Mathf.PI) * Mathf.Sin(chiweiGlobal / 180 * Mathf.PI) + Mathf.Cos(weiduGlobal / 180 * Mathf.PI) * Mathf.Cos(chiweiGlobal / 180 * Mathf.PI) * shiJiao);
					xj = xe / Mathf.PI * 180;
					// Min(1, ...) keeps rounding from passing Acos a value above 1.
					ye = Mathf.Acos(Mathf.Min(1, (Mathf.Sin(xe) * Mathf.Sin(weiduGlobal / 180 * Mathf.PI) - (Mathf.Sin(chiweiGlobal / 180 * Mathf.PI))) / (Mathf.Cos(xe) * Mathf.Cos(weiduGlobal / 180 * Mathf.PI))));
					if (timer > 12) {
						yj = ye / Mathf.PI * 180;
					}
					else {
						// Before noon the angle is mirrored to 360 minus it, so morning and
						// afternoon face opposite sides.
						yj = 360 - ye / Mathf.PI * 180;
					}
					GameObject.Find("lighter").transform.rotation = Quaternion.Euler(xj, yj, 0);
					// Waits one frame per pass while the button stays held.
					yield return null;
				}
			}
		}
	}

	void OnMouseUp() {
	}
}
