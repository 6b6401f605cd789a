/*
 * Opens a dialogue box when its object is clicked, and swaps the system cursor for a drawn one
 * while the mouse is over it. duiHuaInt is the dialogue step shared with dianJi: this class moves
 * it from 1 to 2, and dianJi carries it on and resets it.
 */
using UnityEngine;

public class duiHua : MonoBehaviour
{
	public static int duiHuaInt = 1;

	void Start () {

	}

	void Update () {
		// On each Fire1 press, the collider hit by the ray from the mouse gets an ApplyDamage
		// message, and objects without that method are ignored.
		if (Input.GetButtonDown("Fire1")) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);//创建一条射线，确定射线的传送方向
			RaycastHit hit;

			if (Physics.Raycast(ray, out hit)) {
				hit.collider.SendMessage("ApplyDamage", 1, SendMessageOptions.DontRequireReceiver);

			}
		}
	}

	void ApplyDamage() {
		Debug.Log("HitMe!");
	}

	void OnMouseUp() {
		Debug.Log("up");
		GameObject.Find("duihuaKuang").guiTexture.enabled = true;
		GameObject.Find("duiTouX").guiTexture.enabled = true;
		GameObject.Find("npcName").guiText.text = "獨孤錯";
		(GameObject.Find("Empty").GetComponent(typeof(JianZao)) as JianZao).enabled = false;
		GameObject.Find("Timer1").guiTexture.enabled = false;
		GameObject.Find("timer2").guiTexture.enabled = false;
		GameObject.Find("Tishi").guiText.text = "";
		// Only step 1 writes the first line; a click at any other step opens the box but keeps the
		// current text.
		if (duiHuaInt == 1) {
			GameObject.Find("duiHua").guiText.text = "歲月催人老，春夢了無痕";
			duiHuaInt = 2;
		}
	}

	void OnMouseEnter() {
		Debug.Log("Huaru");
		// The system cursor is hidden while the mouse component draws its own.
		Screen.showCursor = false;
		(GameObject.Find("ZY").GetComponent(typeof(mouse)) as mouse).enabled = true;
	}

	void OnMouseExit() {
		Debug.Log("Huachu");
		(GameObject.Find("ZY").GetComponent(typeof(mouse)) as mouse).enabled = false;
		Screen.showCursor = true;
	}
}
