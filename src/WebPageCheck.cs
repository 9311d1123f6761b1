/*
 * Downloads the page at CurrentUri and splits it into the parts that Grade and other callers read:
 * response properties, headers, title, meta description, images, headings, paragraphs, lists,
 * links, body text and keyword counts. LoadPage times the download and parses the HTML with
 * HtmlAgilityPack after stripping scripts, styles and comments. It then calls getBodyCount for
 * one-, two- and three-word phrases, and those calls also set the body text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using HtmlAgilityPack;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace SEOConsultant
{
    class WebPageCheck
    {

        /// <summary>
        /// Must be set before LoadPage, because it supplies the absolute URI for the request.
        /// </summary>
        public Uri CurrentUri { get; set; }

        /// <summary>
        /// Maps each header name to its value, and only the first occurrence of a name is kept.
        /// </summary>
        private Dictionary<string, string> headers = new Dictionary<string, string>();
        public Dictionary<string, string> Headers { get { return headers; } }

        private Dictionary<string, string> properties = new Dictionary<string, string>();
        public Dictionary<string, string> Properties { get { return properties; } }

        /// <summary>
        /// Maps each image src to its ALT text, with one entry per distinct src.
        /// </summary>
        private Dictionary<string, string> images = new Dictionary<string, string>();
        public Dictionary<string, string> Images { get { return images;} }

        private Dictionary<string, string> paragraphs = new Dictionary<string, string>();
        public Dictionary<string, string> Paragraphs { get { return paragraphs;} }

        /// <summary>
        /// Keys are the index within that heading level plus the tag, such as "2_h3" for the third
        /// h3.
        /// </summary>
        private Dictionary<string, string> htags = new Dictionary<string, string>();
        public Dictionary<string, string> HTAGS { get { return htags;} }

        private Dictionary<string, string> lists = new Dictionary<string, string>();
        public Dictionary<string, string> Lists { get { return lists;} }

        /// <summary>
        /// Keys join the anchor's index and href, such as "0_/home", so repeated hrefs stay
        /// distinct. Values are the inner text.
        /// </summary>
        private Dictionary<string, string> links = new Dictionary<string, string>();
        public Dictionary<string, string> Links { get { return links;} }

        /// <summary>
        /// Maps each phrase to its occurrence count. Each load replaces these dictionaries, and
        /// they are null when the page has no body element.
        /// </summary>
        private Dictionary<string, int> singleKeywords = new Dictionary<string, int>();
        public Dictionary<string, int> SingleKeywords { get { return singleKeywords; } }
        private Dictionary<string, int> doubleKeywords = new Dictionary<string, int>();
        public Dictionary<string, int> DoubleKeywords { get { return doubleKeywords; } }
        private Dictionary<string, int> tripleKeywords = new Dictionary<string, int>();
        public Dictionary<string, int> TripleKeywords { get { return tripleKeywords; } }

        private string title;
        public string Title { get { return title; } }
        private string body;
        public string Body {get{return body;}}
        private long loadTime;
        private string meta_description;
        public string META_Description { get { return meta_description; } }
        public long LoadTime {get {return loadTime;}}
        private int totalsinglewordcount;
        public int TotalSingleWordCount { get { return totalsinglewordcount; } }
        private int totaldoublewordcount;
        public int TotalDoubleWordCount { get { return totaldoublewordcount; } }
        private int totaltriplewordcount;
        public int TotalTripleWordCount { get { return totaltriplewordcount; } }



        public void LoadPage()
        {
            // The keyword dictionaries are not cleared here because they are reassigned later.
            // Title, body and description are reset, so an early return leaves Title null and a
            // page without a body or description keeps none from the previous load.
            title = null;
            body = null;
            meta_description = null;
            Headers.Clear();
            Properties.Clear();
            Images.Clear();
            Paragraphs.Clear();
            HTAGS.Clear();
            Lists.Clear();
            Links.Clear();
            WebRequest request = WebRequest.Create(CurrentUri.AbsoluteUri);
            HttpWebRequest hwr = (HttpWebRequest)request;
            hwr.UserAgent = "UK SEO Consultant - http://www.seo-checker.example";
            WebResponse response;
            string htmlstring = "";
            try
            {
                // The timing covers the request and reading the whole response, but not the
                // parsing that follows.
                System.Diagnostics.Stopwatch stopwatch = System.Diagnostics.Stopwatch.StartNew();
                response = request.GetResponse();
                Stream respStream = response.GetResponseStream();
                StreamReader respReader = new StreamReader(respStream);
                htmlstring = respReader.ReadToEnd();
                loadTime = stopwatch.ElapsedMilliseconds;
                respReader.Close();
            }
            catch
            {
                MessageBox.Show("Not Found");
                return;
            }
            HttpWebResponse hwrp = (HttpWebResponse)response;
            // Add throws on an existing key, so the Clear calls at the start are what let LoadPage
            // run again on the same instance.
            properties.Add("CharacterSet", hwrp.CharacterSet);
            properties.Add("ContentEncoding", hwrp.ContentEncoding);
            properties.Add("ContentLength", hwrp.ContentLength.ToString());
            properties.Add("ContentType", hwrp.ContentType);
            properties.Add("Cookies", hwrp.Cookies.Count.ToString());
            properties.Add("IsFromCache", hwrp.IsFromCache.ToString());
            try
            {
                properties.Add("IsMutuallyAuthenticated", hwrp.IsMutuallyAuthenticated.ToString());
            }
            catch (NotImplementedException)
            {
                // Mono does not implement IsMutuallyAuthenticated, so that entry is left out there.
            }
            properties.Add("LastModified", hwrp.LastModified.ToString());
            properties.Add("ProtocolVersion", hwrp.ProtocolVersion.ToString());
            properties.Add("Server", hwrp.Server);
            properties.Add("StatusCode", hwrp.StatusCode.ToString());
            properties.Add("StatusDescription", hwrp.StatusDescription.ToString());

            if (hwrp.SupportsHeaders)
            {
                foreach (object item in response.Headers)
                {
                    string kStr = item.ToString();
                    string vStr = response.Headers[kStr];
                    if (!headers.ContainsKey(kStr))
                    {
                        headers.Add(kStr, vStr);
                    }
                }
            }


            hwrp.Close();
            response.Close();

            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(htmlstring);
            // Scripts and styles are removed before the title and keyword extraction so their text
            // is not counted. SelectNodes returns null when nothing matches.
            var nodes = doc.DocumentNode.SelectNodes("//script|//style");
            if (nodes != null)
            {
                foreach (var node in nodes)
                {
                    node.ParentNode.RemoveChild(node);
                }
            }


            // ToList copies the comments first, because removing nodes while walking Descendants
            // would change the sequence being enumerated.
            doc.DocumentNode.Descendants()
                .Where(n => n.NodeType == HtmlNodeType.Comment)
                .ToList()
                .ForEach(n => n.Remove());


            singleKeywords = getBodyCount(doc, 1);
            doubleKeywords = getBodyCount(doc, 2);
            tripleKeywords = getBodyCount(doc, 3);



            HtmlNode titleNode = doc.DocumentNode.SelectSingleNode("//title");
            // A page without a title element gets an empty title, so a null Title only follows a
            // failed load.
            title = titleNode != null ? titleNode.InnerText : "";

            // The attribute match is exact, so name="Description" is not found and
            // meta_description stays null. A tag without a content attribute gives an empty
            // string.
            HtmlNode meta = doc.DocumentNode.SelectSingleNode("//meta[@name='description']");
            if (meta != null)
            {
                meta_description = meta.GetAttributeValue("content", "");
            }

            IEnumerable<HtmlNode> imgHits = doc.DocumentNode.Descendants("img");
            foreach (var item in imgHits)
            {
                // This loop runs once per attribute, adding the same src repeatedly, but
                // ContainsKey keeps one entry, so the first ALT for a src wins. An img without src
                // is stored under an empty key with an empty ALT, and an img with no attributes is
                // skipped.
                foreach(HtmlAttribute att in item.Attributes)
                {
                    string src = "";
                    string alt = "";
                    if (item.Attributes["src"] != null)
                    {
                        src = item.Attributes["src"].Value;
                        if (item.Attributes["alt"] == null)
                        {
                            alt = "";
                        }
                        else
                        {
                            alt = item.Attributes["alt"].Value;
                        }
                    }
                    if (!images.ContainsKey(src))
                    {
                        images.Add(src, alt);
                    }
                }

            }

            for (int i = 1; i < 7; i++ )
            {
                string H = "h" + i.ToString();
                IEnumerable<HtmlNode> nhits = doc.DocumentNode.Descendants(H);
                for (int j = 0; j < nhits.Count(); j++)
                {
                    htags.Add(j.ToString() + "_" + H, nhits.ElementAt(j).InnerText);
                }
            }

            IEnumerable<HtmlNode> phits = doc.DocumentNode.Descendants("p");
            for (int i = 0; i < phits.Count(); i++)
            {
                paragraphs.Add(i.ToString(), phits.ElementAt(i).InnerText);
            }

            // One counter runs through both loops, so ol keys continue after the ul keys: two ul
            // and one ol give "0", "1" and "2". A nested list's text also appears inside its
            // parent's entry.
            int listIndex = 0;

            IEnumerable<HtmlNode> ulhits = doc.DocumentNode.Descendants("ul");
            for (int i = 0; i < ulhits.Count(); i++)
            {
                lists.Add(listIndex.ToString(), ulhits.ElementAt(i).InnerText);
                listIndex++;
            }

            IEnumerable<HtmlNode> olhits = doc.DocumentNode.Descendants("ol");
            for (int i = 0; i < olhits.Count(); i++)
            {
                lists.Add(listIndex.ToString(), olhits.ElementAt(i).InnerText);
                listIndex++;
            }

            IEnumerable<HtmlNode> aHits = doc.DocumentNode.Descendants("a");
            for (int i = 0; i < aHits.Count(); i++)
            {
                string href = "";
                if (aHits.ElementAt(i).Attributes["href"] != null)
                {
                    href = aHits.ElementAt(i).Attributes["href"].Value;
                }
                links.Add(i.ToString() + "_" + href, aHits.ElementAt(i).InnerText);
            }
        }

        /// <summary>
        /// Builds a pattern of WordCount word runs joined by single spaces, such as [\w]+ [\w]+ for
        /// 2, and counts each distinct match. Matches do not overlap, so "red shoes sale now" gives
        /// "red shoes" and "sale now" but not "shoes sale".
        /// </summary>
        private Dictionary<string, int> getBodyCount(HtmlAgilityPack.HtmlDocument hdoc, int WordCount)
        {
            if (hdoc.DocumentNode.SelectSingleNode("//body") == null)
            {
                return null;
            }
            // Tags become spaces rather than being deleted, so text from adjacent elements does
            // not run together.
            string s = Regex.Replace(hdoc.DocumentNode.SelectSingleNode("//body").OuterHtml, @"<.*?>", " ");
            s = s.Replace("&nbsp;", " ");
            s = s.Replace("'", "");
            // Everything except letters, digits, @, . and whitespace becomes a space. The @ and .
            // characters stay in body even though the [\w]+ matches below stop at them.
            s = Regex.Replace(s, @"[^a-zA-Z0-9@.\s]", " ");
            // Each run of spaces and line breaks becomes one space, so words either side pair up.
            s = Regex.Replace(s, @"\s+", " ");
            // Each of the three calls stores the same cleaned text, which Grade searches for title
            // and description words.
            body = s;
            string w = @"[\w]+";
            for (int i = 1; i < WordCount; i++)
            {
                w += @" [\w]+";
            }
            Dictionary<string, int> thisFullwordList = new Dictionary<string, int>();
            MatchCollection AllMatches = Regex.Matches(s, w);
            foreach (Object obj in AllMatches)
            {
                // A match is kept only when it is not an exact stop-word entry, is longer than two
                // characters counting spaces, and has not been seen before. StopWords.Contains is
                // case-sensitive, so "About" is kept.
                if (!SEOConsultant.Properties.Settings.Default.StopWords.Contains(obj.ToString()) && (obj.ToString().Length > 2) && !thisFullwordList.ContainsKey(obj.ToString()))
                {
                    if (obj.ToString().EndsWith("."))
                    {
                        thisFullwordList.Add(obj.ToString().Substring(0, obj.ToString().Length - 1).Trim(), Regex.Matches(s, obj.ToString()).Count);
                    }
                    else
                    {
                        // The count uses word boundaries, so "shoe" is not counted inside "shoes",
                        // and the match is case-sensitive.
                        thisFullwordList.Add(obj.ToString().Trim(), Regex.Matches(s, @"\b" + obj.ToString() + @"\b").Count);
                    }
                }

            }

            // Only 1, 2 and 3 update a total; any other WordCount leaves the totals unchanged.
            switch (WordCount)
            {
                case 1:
                    totalsinglewordcount = thisFullwordList.Count;
                    break;
                case 2:
                    totaldoublewordcount = thisFullwordList.Count;
                    break;
                case 3:
                    totaltriplewordcount = thisFullwordList.Count;
                    break;
            }
            return thisFullwordList;
        }

    }
}
