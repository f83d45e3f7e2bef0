using System.Windows.Forms;

namespace SharpSwordPC {
	/// <summary>
	/// Holds no controls of its own; it only sets DPI autoscaling.
	/// </summary>
	public class ButtonList : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			// 
			// ButtonList
			//
			this.AutoScaleMode = AutoScaleMode.Dpi;
		}
		#endregion

		public ButtonList()
		{
			InitializeComponent();
		}
	}
}
