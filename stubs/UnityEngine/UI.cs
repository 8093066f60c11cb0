// Stand-in for Unity's UI: a text and an image that keep what they show.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = new Color(1f, 1f, 1f);
	}

	public class Image : Behaviour
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = new Color(1f, 1f, 1f);
	}
}
