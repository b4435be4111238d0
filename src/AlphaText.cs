/*
 * Pulses a GUITexture's grey colour alpha as a sine of time accumulated at speedFade.
 */
using UnityEngine;

/*フェード点滅
 * */
public class AlphaText : MonoBehaviour
{
	
	public float speedFade;	//点滅速度
	
	private float count = 0;
	
	void Update ()
	{
		//計算
		count = count + speedFade * Time.deltaTime;	//時間経過
		this.GetComponent<GUITexture>().color = new Color(0.5f,0.5f,0.5f,Mathf.Sin(count)*0.5f);
	}
}
