/*
 * Floating text that turns its root toward the main camera, rises 1.5 units per second and loses 2
 * alpha per second. The root is destroyed once the alpha reaches zero, so a starting alpha of 1
 * disappears after about 0.5 seconds. SetDamage sets the text and its starting color.
 */
using UnityEngine;

public class TextDamage : MonoBehaviour {

	public GameObject root;

	void Update(){
		// メインカメラが存在しなければ処理終了
		if (Camera.main == null) {
			return;
		}

		if (GetComponent<TextMesh>() != null) {
			root.transform.LookAt (Camera.main.transform.position);
			GetComponent<TextMesh> ().GetComponent<Renderer> ().material.color -= new Color (0, 0, 0, 2 * Time.deltaTime);
			transform.Translate(Vector3.up * 1.5f * Time.deltaTime);

			if(GetComponent<TextMesh> ().GetComponent<Renderer> ().material.color.a <= 0){
				Destroy(root.gameObject);
			}
		}
	}

	public void SetDamage(string damage, Color colotText){ 
		GetComponent<TextMesh>().text = damage.ToString();
		GetComponent<TextMesh> ().GetComponent<Renderer> ().material.color = colotText;
	}
}
