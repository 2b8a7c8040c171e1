// Stand-in for Unity's UI package (UnityEngine.UI: Text, Button, Image, Slider): not Unity itself.
// Nothing is drawn; each holds what it shows, so that the host's `show` and the tests can read it.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}

	public class Image : MonoBehaviour
	{
		public Sprite sprite;
	}

	public class Button : MonoBehaviour
	{
		public bool interactable = true;
		public Image image;
	}

	/// <summary>Clamps its value to [minValue, maxValue] as Unity's does.</summary>
	public class Slider : MonoBehaviour
	{
		float min = 0f, max = 1f, current;
		public float minValue { get { return min; } set { min = value; this.value = current; } }
		public float maxValue { get { return max; } set { max = value; this.value = current; } }
		public float value { get { return current; } set { current = Mathf.Clamp(value, min, max); } }
	}
}
