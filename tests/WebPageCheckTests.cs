/*
 * Checks what LoadPage collects from a served page, and that a second load on the same object
 * keeps nothing from the first page.
 */
using Xunit;

namespace SEOConsultant.Tests
{
    public class WebPageCheckTests
    {
        [Fact]
        public void LoadPageCollectsThePage()
        {
            // The 200 ms server wait is what makes the lower bound in the next assert hold.
            WebPageCheck wpc = PageServer.Load(PageServer.WidgetPage, 200);

            Assert.True(wpc.LoadTime >= 200, "LoadTime " + wpc.LoadTime);
            Assert.Equal("Widget Shop", wpc.Title);
            Assert.Equal("Widgets for sale", wpc.META_Description);
            Assert.Equal("OK", wpc.Properties["StatusCode"]);
            Assert.Equal("served", wpc.Headers["X-Test"]);
            // The number counts within each tag name, so the first h2 is 0_h2 and the second is
            // 1_h2.
            Assert.Equal("Main heading", wpc.HTAGS["0_h1"]);
            Assert.Equal("Second sub", wpc.HTAGS["1_h2"]);
            Assert.Equal("Blue widgets are the best widgets about town.", wpc.Paragraphs["0"]);
            Assert.Equal(new[] { "0", "1", "2" }, wpc.Lists.Keys);
            Assert.Equal("three", wpc.Lists["2"]);
            // Link keys are a running index plus the href, so the two links to /a stay separate
            // and the link without href ends in an empty suffix.
            Assert.Equal(new[] { "0_/a", "1_/a", "2_" }, wpc.Links.Keys);
            Assert.Equal("No href", wpc.Links["2_"]);
            Assert.Equal("A widget", wpc.Images["w.png"]);
            // An image without alt maps to an empty string.
            Assert.Equal("", wpc.Images["x.png"]);

            // "widgets" appears twice in the paragraph, and "one widget" pairs words split by a
            // line break inside the first list item.
            Assert.Equal(2, wpc.SingleKeywords["widgets"]);
            Assert.Equal(1, wpc.SingleKeywords["widget"]);
            Assert.Equal(1, wpc.DoubleKeywords["one widget"]);
            // The total equals the number of distinct single words, not the sum of their counts.
            Assert.Equal(wpc.SingleKeywords.Count, wpc.TotalSingleWordCount);
            // "about" appears in the paragraph yet must not be a keyword.
            Assert.DoesNotContain("about", wpc.SingleKeywords.Keys);
            Assert.DoesNotContain("scriptkeyword", wpc.SingleKeywords.Keys);
            Assert.DoesNotContain("stylekeyword", wpc.SingleKeywords.Keys);
            Assert.DoesNotContain("commentkeyword", wpc.SingleKeywords.Keys);
            Assert.NotEmpty(wpc.DoubleKeywords);
            Assert.NotEmpty(wpc.TripleKeywords);
        }

        [Fact]
        public void LoadPageKeepsNoDescriptionOrBodyFromThePreviousPage()
        {
            WebPageCheck wpc = PageServer.Load(PageServer.WidgetPage);
            using (PageServer server = new PageServer("<html><head><title>Bare</title></head></html>"))
            {
                wpc.CurrentUri = server.Address;
                wpc.LoadPage();
            }

            Assert.Equal("Bare", wpc.Title);
            // Both are null after the second load even though the widget page set them on the
            // first.
            Assert.Null(wpc.META_Description);
            Assert.Null(wpc.Body);
        }
    }
}
