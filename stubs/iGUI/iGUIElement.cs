// Stand-in for the iGUI asset's elements. Every element is a component on its own child object of
// the screen's root object; it keeps its label, style, image, colour, opacity, rotation, position
// and value. setEnabled fires the screen's NAME_Enable / NAME_Disable handlers on a change only.
// An element may sit in a container (a window, panel or alert element): it is shown only while it
// and every container around it are enabled, and a click reaches NAME_Click / NAME_ClickDown /
// NAME_ClickUp only while it is shown.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace iGUI
{
	public class iGUIElement : MonoBehaviour
	{
		public Rect positionAndSize = new Rect(0, 0, 0.1f, 0.1f);
		public Rect rect;
		public GUIContent label = new GUIContent();
		public GUIStyle style = new GUIStyle();
		public Color color = Color.white;
		public float opacity = 1;
		public float rotation;
		/// <summary>The window, panel or alert element the element sits in; null for the root's own.</summary>
		[NonSerialized] public iGUIElement container;

		[NonSerialized] internal readonly List<(string kind, MonoBehaviour code, MethodInfo method)> handlers = new List<(string, MonoBehaviour, MethodInfo)>();

		static readonly Dictionary<string, GUIStyle> skin = new Dictionary<string, GUIStyle> {
			{ "window", new GUIStyle { name = "window" } },
			{ "box", new GUIStyle { name = "box" } },
			{ "label", new GUIStyle { name = "label" } },
			{ "button", new GUIStyle { name = "button" } },
		};

		public static GUIStyle getCopyStyle(string styleName, string fallbackStyleName)
		{
			if (skin.TryGetValue(styleName, out GUIStyle s) || skin.TryGetValue(fallbackStyleName, out s)) { return new GUIStyle(s); }
			return new GUIStyle { name = styleName };
		}

		public virtual void onCreate() { }

		public void setEnabled(bool enabled)
		{
			if (this.enabled == enabled) { return; }
			this.enabled = enabled;
			Fire(enabled ? "Enable" : "Disable");
		}

		public void setOpacity(float opacity) { this.opacity = Math.Clamp(opacity, 0f, 1f); }
		public void setPosition(Vector2 position) { positionAndSize = new Rect(position.x, position.y, positionAndSize.width, positionAndSize.height); }
		public void setX(float x) { setPosition(new Vector2(x, positionAndSize.y)); }
		public void setY(float y) { setPosition(new Vector2(positionAndSize.x, y)); }
		public void setWidth(float width) { positionAndSize = new Rect(positionAndSize.x, positionAndSize.y, width, positionAndSize.height); }
		public void setHeight(float height) { positionAndSize = new Rect(positionAndSize.x, positionAndSize.y, positionAndSize.width, height); }
		public void setRotation(float rotation) { this.rotation = rotation; }

		/// <summary>Enabled and active, in containers that are all shown.</summary>
		public bool shown { get { return enabled && gameObject.activeInHierarchy && (container == null || container.shown); } }

		/// <summary>A touch on the element: Click, ClickDown or ClickUp. Refused (false) while it is not shown.</summary>
		public bool click(string kind)
		{
			if (!shown) { return false; }
			Fire(kind);
			return true;
		}

		void Fire(string kind)
		{
			foreach (var h in handlers.ToArray()) {
				if (h.kind != kind || !h.code) { continue; }
				try {
					h.method.Invoke(h.code, new object[] { this });
				} catch (Exception e) {
					Engine.Error(h.code.GetType().Name + "." + h.method.Name, e);
				}
			}
		}

		// The absolute rect: values of 1 or less are fractions of the screen, as iGUI's relative sizes.
		internal void Place()
		{
			Rect p = positionAndSize;
			rect = new Rect(p.x <= 1 ? p.x * Screen.width : p.x, p.y <= 1 ? p.y * Screen.height : p.y,
				p.width <= 1 ? p.width * Screen.width : p.width, p.height <= 1 ? p.height * Screen.height : p.height);
		}

		internal virtual void draw() { Place(); }
	}

	public class iGUIContainer : iGUIElement
	{
		[NonSerialized] internal readonly List<iGUIElement> items = new List<iGUIElement>();

		protected virtual void beforeInitItems() { }
		protected virtual void afterInitItems() { }
		protected virtual void beforeDrawItems() { }
		protected virtual void afterDrawItems() { }

		internal void initItems(Action create)
		{
			beforeInitItems();
			create();
			afterInitItems();
		}

		internal override void draw()
		{
			Place();
			beforeDrawItems();
			foreach (iGUIElement item in items.ToArray()) {
				if (item && item.shown) { item.draw(); }
			}
			afterDrawItems();
		}
	}

	public class iGUICustomElement : iGUIElement
	{
		public iGUICustomElement() { }

		protected virtual void customDraw() { }

		internal override void draw()
		{
			Place();
			customDraw();
		}
	}

	public class iGUICustomContainer : iGUIContainer
	{
		public iGUICustomContainer() { }
	}

	public class iGUIImage : iGUIElement
	{
		public Texture image;
	}

	public class iGUIButton : iGUIElement { }
	public class iGUILabel : iGUIElement { }
	public class iGUIPanel : iGUIContainer { }
	public class iGUIListBox : iGUIContainer { }
	public class iGUICheckboxGroup : iGUIElement { }
	public class iGUIDropDownList : iGUIElement { }
	public class iGUIIntHorizontalSlider : iGUIElement { }
	public class iGUINumberField : iGUIElement { }
	public class iGUISwitch : iGUIElement { }
	public class iGUITouchJoystick : iGUIElement { }

	public class iGUIGauge : iGUIElement
	{
		public float value;
		public float maxValue = 1;
	}

	public class iGUIProgressBar : iGUIElement
	{
		public float value;
		public float max = 1;
	}
}
