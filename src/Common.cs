using System;

namespace SharpSwordPC
{
	/// <summary>
	/// Positions in the forms' fixed lists, so code can select an item by its name.
	/// </summary>
	public class Common
	{
		/// <summary>
		/// The exercises' cmbDifficulty items: Easy, Medium, Hard, All the way!
		/// </summary>
		public enum DIFFICULTY { EASY, MEDIUM, HARD, INSANE }

		/// <summary>
		/// Search's cmbQuickPick items: Entire Bible, Old Testament, New Testament, Torah,
		/// Gospels, Epistles.
		/// </summary>
		public enum QUICKPICK { ALL, OT, NT, TORAH, GOSPELS, EPISTLES }
	}
}
