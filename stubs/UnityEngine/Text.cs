// A stand-in for the Unity engine: UnityEngine.UI's Text.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		/// <summary>
		/// A plain field here; Unity's text property also schedules a redraw.
		/// </summary>
		public string text;
	}
}
