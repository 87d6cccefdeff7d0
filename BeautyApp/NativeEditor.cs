using Xamarin.Forms;

namespace BeautyApp
{
	/// <summary>
	/// Multi-line text input; a platform may give it its own renderer.
	/// </summary>
	public class NativeEditor : Editor
	{
	}
}
