/*
 * Advances the dialogue on each mouse release, driven by the counter duiHua.duiHuaInt.
 */
using UnityEngine;

public class dianJi : MonoBehaviour
{
	void Start () {

	}

	void Update () {

	}

	void OnMouseUp () {
		Debug.Log("up");
		// Step 2 is set by duiHua's first click, and each later release moves the counter from 2
		// to 3 to 4.
		if (duiHua.duiHuaInt == 2) {
			GameObject.Find("duiHua").guiText.text = "獨坐幽篁裏，彈琴複長嘯";
			duiHua.duiHuaInt = 3;
		}
		else if (duiHua.duiHuaInt == 3) {
			GameObject.Find("duiHua").guiText.text = "……";
			duiHua.duiHuaInt = 4;
		}
		else if (duiHua.duiHuaInt == 4) {
			// At step 4 the box closes, JianZao and the timer textures come back, and the counter
			// returns to 1 so the dialogue can run again.
			GameObject.Find("duihuaKuang").guiTexture.enabled = false;
			(GameObject.Find("Empty").GetComponent(typeof(JianZao)) as JianZao).enabled = true;
			GameObject.Find("Timer1").guiTexture.enabled = true;
			GameObject.Find("timer2").guiTexture.enabled = true;
			GameObject.Find("Tishi").guiText.text = "拖動時間条演示:";
			GameObject.Find("duiHua").guiText.text = "";
			GameObject.Find("duiTouX").guiTexture.enabled = false;
			GameObject.Find("npcName").guiText.text = "";
			duiHua.duiHuaInt = 1;
		}
	}
}
