// Stand-in for the Daikon Forge GUI: the controls, their visibility, enabling and clicks.
// Nothing is drawn; the host lists what is shown.
using UnityEngine;

public class dfControl : MonoBehaviour {
	bool isVisible = true, isEnabled = true;
	public int ZOrder;

	dfControl Parent {
		get { return transform.parent != null ? transform.parent.GetComponent<dfControl>() : null; }
	}

	// Shown while it and every control above it is visible.
	public bool IsVisible {
		get { return isVisible && (Parent == null || Parent.IsVisible); }
		set { isVisible = value; }
	}

	// Clickable while it and every control above it is enabled, and shown.
	public bool IsEnabled {
		get { return isEnabled && (Parent == null || Parent.IsEnabled); }
		set { isEnabled = value; }
	}

	// OnMouseDown, then OnMouseUp, on every script of the control's object that has them.
	public void Click() {
		dfMouseEventArgs args = new dfMouseEventArgs();
		foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" }) {
			foreach (Component component in gameObject.components.ToArray()) {
				if (component is MonoBehaviour script) {
					script.Call(handler, this, args);
				}
			}
		}
	}
}

public class dfMouseEventArgs {
}

public class dfPanel : dfControl {
}

public class dfButton : dfControl {
	public string BackgroundSprite;
}

public class dfLabel : dfControl {
	public string Text;
}

public class dfSprite : dfControl {
}

public class dfTextureSprite : dfControl {
	public Texture Texture;
}
