/*
 * Custom iGUI element that draws its texture across its rect, if a texture is set.
 */
using UnityEngine;

public class iGUIMyTile : iGUI.iGUICustomElement {
	
	public Texture texture;
	
	public iGUIMyTile() : base() {}
	
	protected override void customDraw() {
		if(texture != null) {
			GUI.DrawTextureWithTexCoords(
				rect,
				texture,
				new Rect(0,0,rect.width/texture.width,rect.height/texture.height)
			);
		}
	}
	
}
