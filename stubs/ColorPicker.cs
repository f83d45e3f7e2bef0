// Stand-in for the outside colour picker that the About box credits, which no package registry
// serves: it hands on to WinForms' own ColorDialog and returns the colour chosen there.
using System.Windows.Forms;

namespace ColorPicker
{
	public class ColorPicker
	{
		/// <summary>
		/// Shows the colour dialog and returns its Color, boxed; Cancel returns the dialog's
		/// starting colour.
		/// </summary>
		public static object getcolor()
		{
			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.ShowDialog();
				return dialog.Color;
			}
		}
	}
}
