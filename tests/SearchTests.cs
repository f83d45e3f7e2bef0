/*
 * Drives the Search window through the Ui helpers: pick a range, type a query, click, then read
 * the result list and status label. The second test presses the button again while a search is
 * pumping messages.
 */
using System.Windows.Forms;
using SharpSwordPC;
using Xunit;

public class SearchTests
{
	[Fact]
	public void QuickPickAndQueryListMatchingVersesOrSayNothingWasFound()
	{
		Ui.Start();
		Search win = new Search();
		Ui.Get<ComboBox>(win, "cmbQuickPick").SelectedItem = "Gospels";
		Ui.Get<TextBox>(win, "tbQuery").Text = "jesus wept";
		Ui.Click(win, "btnSearch_Click");
		// The lower-case query still finds "Jesus wept.", so matching ignores case.
		Assert.Equal("John 11:35 Jesus wept.", Ui.Join(win.lbResults.Items));
		Assert.Equal("Search complete.", Ui.Get<Label>(win, "lbSearch").Text);

		Ui.Get<TextBox>(win, "tbQuery").Text = "Jesus wept";
		Ui.Get<ComboBox>(win, "cmbQuickPick").SelectedItem = "Torah";
		Ui.Click(win, "btnSearch_Click");
		// The Torah range excludes John, so the same text finds nothing.
		Assert.Empty(win.lbResults.Items);
		Assert.Equal("Text not found.", Ui.Get<Label>(win, "lbSearch").Text);
	}

	[Fact]
	public void ASecondClickDuringASearchStartsNoSearchInsideIt()
	{
		Ui.Start();
		Search win = new Search();
		win.Show();
		Ui.Get<ComboBox>(win, "cmbQuickPick").SelectedItem = "Gospels";
		Ui.Get<TextBox>(win, "tbQuery").Text = "jesus wept";
		Button search = Ui.Get<Button>(win, "btnSearch");
		// Runs while the search pumps messages.
		win.BeginInvoke(new MethodInvoker(search.PerformClick));
		search.PerformClick();
		Assert.Equal("John 11:35 Jesus wept.", Ui.Join(win.lbResults.Items));
		// The button must be enabled again once the search is done.
		Assert.True(search.Enabled);
		win.Close();
	}
}
