using System.Windows.Forms;
using System.Xml;
using SharpSwordPC;
using Xunit;

public class ReviewListTests
{
	static string Buttons(ReviewList list)
	{
		string s = "";
		foreach (Control c in Ui.Get<Panel>(list, "p1").Controls)
			s += (s == "" ? "" : ",") + c.Text;
		return s;
	}

	[Fact]
	public void IgnorePeriodListsTheCategorysVersesWhateverTheirDate()
	{
		XmlDocument doc = Ui.Start();
		Settings.config["ignorePeriod"] = true;
		doc.DocumentElement.InnerXml += "<Verse reference='John 3:16' xmlBook='John' category='General' period='0' date='29990101' future='False' includeNum='False'>x</Verse>"
			+ "<Verse reference='John 1:1' xmlBook='John' category='Other' period='0' date='29990101' future='False' includeNum='False'>x</Verse>";
		Assert.Equal("John 3:16", Buttons(new ReviewList(doc, 0, " and @category='General'")));
	}
}
