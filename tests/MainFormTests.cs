/*
 * Drives the window end to end: serves the widget page, types its address, clicks Check and reads
 * the results text.
 */
using System.Windows.Forms;
using Xunit;

namespace SEOConsultant.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void CheckShowsGradeTitleAndKeywords()
        {
            using (PageServer server = new PageServer(PageServer.WidgetPage))
            using (MainForm form = new MainForm())
            {
                form.Show();
                // Controls are looked up by the Name values set in InitializeComponent.
                form.Controls["addressTextBox"].Text = server.Address.AbsoluteUri;
                ((Button)form.Controls["checkButton"]).PerformClick();
                string results = form.Controls["resultsTextBox"].Text;

                // The grade line must come first, as the handler adds it before every other line.
                Assert.StartsWith("Grade: 50/100", results);
                Assert.Contains("Title: Widget Shop", results);
                Assert.Contains("widgets: 2", results);
            }
        }
    }
}
