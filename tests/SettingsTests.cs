/*
 * Changes a control on each tab of the dialog that miSettings_Click opens. It then checks
 * SharpSwordConfig.xml, and after Ui.Start(false) it checks the Settings values. Ui.WhenShown
 * registers the handler before the click that shows the form.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using SharpSwordPC;
using Xunit;

public class SettingsTests
{
	[Fact]
	public void SettingsFromEveryTabAreKeptAcrossARestart()
	{
		MainWin main = new MainWin(Ui.Start());
		Ui.WhenShown(f =>
		{
			Ui.Get<CheckBox>(f, "cbQwerty").CheckState = CheckState.Checked;
			Ui.Get<ComboBox>(f, "cmbPeriods").SelectedItem = "Every 2 Days";
			Ui.Click(f, "btn4_Click");
			Ui.Get<ComboBox>(f, "cmbIndentSizeVerse").SelectedIndex = 3;
			Ui.Get<ComboBox>(f, "cmbKeysX").SelectedItem = "5";
			Ui.Get<CheckBox>(f, "cbColor").CheckState = CheckState.Checked;
			Ui.Get<ComboBox>(f, "cmbFontSize").SelectedItem = "8";
			Ui.Click(f, "btnReset_Click");
			// The colour dialog is closed unchanged, so it gives black.
			Ui.Get<ComboBox>(f, "cmbControlType").SelectedIndex = 4;
			// This nested handler closes the colour dialog without touching it.
			Ui.WhenShown(dialog => { });
			Ui.Click(f, "btnPicker_Click");
		});
		Ui.Click(main, "miSettings_Click");

		XmlDocument prefs = new XmlDocument();
		prefs.Load(Ui.Dir + "SharpSwordConfig.xml");
		Assert.Equal("True", prefs.SelectSingleNode("/Settings/Qwerty").InnerText);
		// Picking "Every 2 Days" for the fourth button stores index 2 in the fourth slot, so the
		// list reads 0,1,3,2.
		Assert.Equal("0,1,3,2", prefs.SelectSingleNode("/Settings/Periods").InnerText);
		Assert.Equal("3", prefs.SelectSingleNode("/Settings/IndentSizeVerse").InnerText);
		Assert.Equal("5", prefs.SelectSingleNode("/Settings/KeysX").InnerText);
		Assert.Equal("True", prefs.SelectSingleNode("/Settings/UseColors").InnerText);
		// btnReset_Click, clicked after 8 was chosen, leaves FontSize at 13. UseColors stays True.
		Assert.Equal("13", prefs.SelectSingleNode("/Settings/FontSize").InnerText);
		Assert.Equal(Color.Black.ToArgb().ToString(), prefs.SelectSingleNode("/Settings/FacingColor").InnerText);
		Assert.Equal("Every 2 Days", Ui.Get<Button>(main, "btnPeriod3").Text);

		// The values must read the same after the restart, so they are kept across it.
		Ui.Start(false);
		Assert.True(Settings.GetBool("qwerty"));
		Assert.Equal(2, Settings.GetIntArray("periods")[3]);
		Assert.Equal(3, Settings.GetInt("indentSizeVerse"));
		Assert.Equal(5, Settings.GetInt("keysX"));
		// Colours are stored as their ARGB integer.
		Assert.Equal(Color.Black.ToArgb(), Settings.GetInt32("facingColor"));
		Assert.Equal(Color.Black.ToArgb(), Utils.GetColor("facingColor").ToArgb());
	}
}
