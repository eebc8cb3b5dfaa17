// Stand-in for Unity's UI (UnityEngine.UI): the values that the scripts set on texts, images,
// buttons and sliders. Nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
		public Color color;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public Sprite overrideSprite;
		float fill = 1f;

		/// <summary>
		/// Held in 0 to 1, as Unity does.
		/// </summary>
		public float fillAmount {
			get { return fill; }
			set { fill = Mathf.Clamp01 (value); }
		}
	}

	public class Button : Behaviour
	{
		public Image image;
	}

	public class Slider : Behaviour
	{
		public float value;
	}
}
