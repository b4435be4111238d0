/*
 * Custom iGUI container that takes a copy of the default panel style when created. Before its
 * items are drawn, it draws a box over its rect with its label in that style.
 */
using UnityEngine;

public class iGUIMyContainer : iGUI.iGUICustomContainer {
	
	public GUIStyle style;
	
	public iGUIMyContainer() : base() {}
	
	public override void onCreate() {
		base.onCreate();
		
		// get a copy of the default panel style
		style = iGUI.iGUIElement.getCopyStyle("panel","window");
	}
	
	protected override void beforeInitItems() {}
	
	protected override void afterInitItems() {}
	
	protected override void beforeDrawItems() {
		GUI.Box(rect,label,style);
	}
	
	protected override void afterDrawItems() {}
	
 }
