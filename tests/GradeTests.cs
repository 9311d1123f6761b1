/*
 * Checks the score and the exact report text that Grade.GradePage produces, for pages served
 * locally and for a WebPageCheck that was never loaded. In every case each message in the report
 * ends with ". ", and each message costs ten points from 100.
 */
using Xunit;

namespace SEOConsultant.Tests
{
    public class GradeTests
    {
        [Theory]
        // Passes every check.
        [InlineData(@"<html><head><title>Organic Garden Seeds and Tools for Home Growers</title>
<meta name=""description"" content=""Buy organic garden seeds and quality tools for every home grower this season""></head>
<body><h1>Organic Garden Seeds and Tools for Home Growers</h1>
<p>Buy organic garden seeds and quality tools for every home grower this season</p>
<a href=""/seeds"">Seeds</a><img src=""seed.png"" alt=""Seed packet""></body></html>",
            100, "")]
        // Fails the title, description, link text and alt checks.
        [InlineData(@"<html><head><title>Cheap</title><meta name=""description"" content=""Short words""></head>
<body><p>Nothing else here</p><a href=""/x""></a><img src=""x.png""></body></html>",
            40, "Title wrong length. Words in Title but not Body. Meta Description wrong length. "
                + "Words in Meta Description but not Body. Not all Links have Titles. Not all Images have ALT Tags. ")]
        // No title, and a description tag without content.
        [InlineData(@"<html><head><meta name=""description""></head><body><p>Some text</p></body></html>",
            70, "Title does not exist. Title wrong length. Meta Description does not exist. ")]
        // No body element.
        [InlineData("<html><head><title>Bare</title></head></html>",
            70, "Title wrong length. Words in Title but not Body. Meta Description does not exist. ")]
        // Not loaded, as after a failed load: Title and Body are null.
        [InlineData(null, 70, "Title does not exist. Title wrong length. Meta Description does not exist. ")]
        public void GradePageDeductsTenForEachFailedCheck(string html, int expectedGrade, string expectedReport)
        {
            // A null html skips the server entirely, so GradePage sees a fresh object with no load
            // done.
            WebPageCheck wpc = html == null ? new WebPageCheck() : PageServer.Load(html);
            Grade grade = new Grade();

            // In the second case the report holds six messages, so the grade is 100 - 6 * 10 = 40;
            // in the cases with three messages it is 100 - 3 * 10 = 70.
            Assert.Equal(expectedGrade, grade.GradePage(wpc));
            // The report is compared exactly, so message order and the trailing space both matter.
            Assert.Equal(expectedReport, grade.Report);
        }
    }
}
