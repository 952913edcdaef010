// Part of a plain stand-in for the Unity engine, which does not run here.
// UI components hold their data only; nothing is drawn.

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
	using UnityEngine.EventSystems;

	public class Graphic : UIBehaviour
	{
		public Color color { get; set; } = Color.white;
	}

	public class Text : Graphic
	{
		string value = "";

		public string text { get { return value; } set { this.value = value ?? ""; } }
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }
		public float fillAmount { get; set; } = 1f;
	}

	public class Selectable : UIBehaviour { }

	public class Toggle : Selectable
	{
		public bool isOn { get; set; } = true;
	}

	public abstract class LayoutGroup : UIBehaviour
	{
		RectOffset pad = new RectOffset();

		public RectOffset padding { get { return pad; } set { pad = value ?? new RectOffset(); } }
	}

	public class GridLayoutGroup : LayoutGroup { }
}
