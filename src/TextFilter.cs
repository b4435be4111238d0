/*
 * Static IMGUI helpers that draw a label twice or more with different colors to give it an outline
 * or a drop shadow. Both change the passed style's text color while drawing and put it back
 * afterwards.
 */
using UnityEngine;

public class TextFilter : MonoBehaviour {

	//輪郭付き
	public static void DrawOutline(Rect rect, string text, GUIStyle style, Color outColor, Color inColor, float size){
		float halfSize = size * 0.5f;
		GUIStyle backStyle = new GUIStyle (style);
		Color savedColor = GUI.color;
		// 縁取り文字を描画
		style.normal.textColor = outColor;
		GUI.color = outColor;
		// The four outline copies sit half of size left, right, up and down from the original
		// rect. For example, size 2 shifts each copy by 1, and the last step brings the rect back
		// to centre.
		rect.x -= halfSize;
		GUI.Label (rect, text, style);
		rect.x += size;
		GUI.Label (rect, text, style);
		rect.x -= halfSize;
		rect.y -= halfSize;
		GUI.Label (rect, text, style);
		rect.y += size;
		GUI.Label (rect, text, style);
		rect.y -= halfSize;

		// 表面の文字を描画
		style.normal.textColor = inColor;
		// GUI.color was tinted for the outline, so it is restored before the face text is drawn.
		GUI.color = savedColor;
		GUI.Label (rect, text, style);
		
		style.normal.textColor = backStyle.normal.textColor;
	}

	//影つき
	public static void DrawShadow(Rect rect, GUIContent content, GUIStyle style, Color txtColor, Color shadowColor, Vector2 direction){
		GUIStyle backupStyle = new GUIStyle(style);

		// 影の描画
		style.normal.textColor = shadowColor;
		rect.x += direction.x;
		rect.y += direction.y;
		GUI.Label (rect, content, style);
		// テキスト本体の描画
		style.normal.textColor = txtColor;
		rect.x -= direction.x;
		rect.y -= direction.y;
		GUI.Label (rect, content, style);
		
		// スタイルを復元
		style.normal.textColor = backupStyle.normal.textColor;
	}
}
