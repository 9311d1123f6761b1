/*
 * Reads an absolute address when Check is clicked, loads that page through WebPageCheck, grades it
 * with Grade and writes a plain-text report into the read-only results box. The handler clears the
 * results before anything else, so a rejected address or a failed load leaves the box empty. The
 * report is built as a list of lines: grade and report summary first, then title, description and
 * load time, then one section per collected dictionary through AddSection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SEOConsultant
{
    partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void checkButton_Click(object sender, EventArgs e)
        {
            resultsTextBox.Clear();
            Uri uri;
            // Only absolute URIs pass, so an address typed without a scheme is treated as relative
            // and gets the same "Not Found" message as a page that fails to load.
            if (!Uri.TryCreate(addressTextBox.Text, UriKind.Absolute, out uri))
            {
                MessageBox.Show("Not Found");
                return;
            }
            WebPageCheck wpc = new WebPageCheck();
            wpc.CurrentUri = uri;
            wpc.LoadPage();
            // LoadPage sets Title on every load that gets a page; null means it showed "Not Found".
            if (wpc.Title == null)
            {
                return;
            }
            Grade grade = new Grade();
            List<string> lines = new List<string>();
            // GradePage runs before Report is read on the next line, the same order the tests use.
            lines.Add("Grade: " + grade.GradePage(wpc) + "/100");
            lines.Add("Report: " + grade.Report);
            lines.Add("Title: " + wpc.Title);
            lines.Add("META_Description: " + wpc.META_Description);
            lines.Add("LoadTime: " + wpc.LoadTime + " ms");
            AddSection(lines, "Properties", wpc.Properties);
            AddSection(lines, "Headers", wpc.Headers);
            AddSection(lines, "HTAGS", wpc.HTAGS);
            AddSection(lines, "Paragraphs", wpc.Paragraphs);
            AddSection(lines, "Lists", wpc.Lists);
            AddSection(lines, "Links", wpc.Links);
            AddSection(lines, "Images", wpc.Images);
            AddSection(lines, "SingleKeywords (total " + wpc.TotalSingleWordCount + ")", wpc.SingleKeywords);
            AddSection(lines, "DoubleKeywords (total " + wpc.TotalDoubleWordCount + ")", wpc.DoubleKeywords);
            AddSection(lines, "TripleKeywords (total " + wpc.TotalTripleWordCount + ")", wpc.TripleKeywords);
            // Assigning Lines replaces the whole text in one step rather than appending.
            resultsTextBox.Lines = lines.ToArray();
        }

        /// <summary>
        /// Adds a heading and one "key: value" line per entry; a null dictionary is left out.
        /// </summary>
        private static void AddSection<T>(List<string> lines, string heading, Dictionary<string, T> items)
        {
            if (items == null)
            {
                return;
            }
            // The blank line separates this section from the previous one.
            lines.Add("");
            lines.Add(heading);
            foreach (KeyValuePair<string, T> kvp in items)
            {
                // The value is joined by string concatenation, so a null value prints as nothing
                // after "key: ".
                lines.Add(kvp.Key + ": " + kvp.Value);
            }
        }
    }
}
