/*
 * Scores a page that WebPageCheck.LoadPage has already filled. It subtracts a fixed amount for
 * each failed check on the title, meta description, link text and image ALT text. Each failure
 * appends a message to the report, which keeps growing across calls on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SEOConsultant
{
    /// <summary>
    /// Counts the words taken from a title or description and how many of them were found in the
    /// body.
    /// </summary>
    struct KeyWordRelevance
    {
        public int wordCount;
        public int inBody;
    }

    class Grade
    {
        private string report = "";
        public string Report { get { return report; } }
        /// <summary>
        /// Each failed check subtracts deduction (10) from 100. A missing title also fails the
        /// length check, so it costs 20.
        /// </summary>
        public int GradePage(WebPageCheck wpc)
        {
            int score = 100;
            int deduction = 10;
            // A failed load leaves Title null and a page without a body leaves Body null; both
            // are graded as empty.
            string title = wpc.Title ?? "";
            string body = wpc.Body ?? "";
            if (String.IsNullOrEmpty(wpc.Title))
            {
                score = score - deduction;
                report += "Title does not exist. ";
            }
            // The title must be 35 to 60 characters long, so an empty title fails here as well as
            // above.
            if ((title.Length > 60) | (title.Length<35))
            {
                score = score - deduction;
                report += "Title wrong length. ";
            }
            KeyWordRelevance kwR = new KeyWordRelevance();
            // Every character other than a letter, digit or hyphen, and any whitespace before a
            // hyphen, becomes a space. So "e-commerce" stays one word, while "Shoes - Shop" splits
            // into "Shoes", an empty token and "Shop".
            string[] words = Regex.Replace(title, @"\s-|[^A-Za-z0-9-]", " ").Split(' ');
            foreach (string word in words)
            {
                // One-character tokens are skipped. Empty tokens have length 0, so they are
                // counted, and they always match because Contains of an empty string is true.
                if (word.Length != 1)
                {
                    kwR.wordCount++;
                    // This is a case-sensitive substring test, so "shoe" is found inside "shoes".
                    if (body.Contains(word))
                    {
                        kwR.inBody++;
                    }
                }
            }
            // Gives the percentage of counted words found in the body: with 4 words and 3 found,
            // it is 25 * 3 = 75, which costs a deduction. If no word was counted the result is
            // NaN, and NaN < 100 is false, so nothing is deducted.
            double relevance = (100.0 / kwR.wordCount) * kwR.inBody;

            if (relevance < 100)
            {
                score = score - deduction;
                report += "Words in Title but not Body. ";
            }

            if (String.IsNullOrEmpty(wpc.META_Description))
            {
                score = score - deduction;
                report += "Meta Description does not exist. ";
            }
            // Length and word checks run only when a description exists, so a missing one costs
            // just 10.
            if (!String.IsNullOrEmpty(wpc.META_Description))
            {
                if ((wpc.META_Description.Length > 160) | (wpc.META_Description.Length < 60))
                {
                    score = score - deduction;
                    report += "Meta Description wrong length. ";
                }
                kwR = new KeyWordRelevance();
                string[] descriptionWords = Regex.Replace(wpc.META_Description, @"\s-|[^A-Za-z0-9-]", " ").Split(' ');
                foreach (string word in descriptionWords)
                {
                    if (word.Length != 1)
                    {
                        kwR.wordCount++;
                        if (body.Contains(word))
                        {
                            kwR.inBody++;
                        }
                    }
                }
                relevance = (100.0 / kwR.wordCount) * kwR.inBody;
                if (relevance < 100)
                {
                    score = score - deduction;
                    report += "Words in Meta Description but not Body. ";
                }
            }

            // Link values are anchor inner text. A single empty value fails the check once, and a
            // page with no links passes.
            bool allLinksHaveText = true;
            foreach (KeyValuePair<string,string> kvp in wpc.Links)
            {
                if (String.IsNullOrEmpty(kvp.Value))
                {
                    allLinksHaveText = false;
                }
            }
            if(!allLinksHaveText)
            {
                score = score - deduction;
                report += "Not all Links have Titles. ";
            }

            bool allImagesHaveAlt = true;
            // Image values are ALT text, so an image stored with an empty one fails this check.
            foreach (KeyValuePair<string,string> kvp in wpc.Images)
            {
                if (String.IsNullOrEmpty(kvp.Value))
                {
                    allImagesHaveAlt = false;
                }
            }
            if(!allImagesHaveAlt)
            {
                score = score - deduction;
                report += "Not all Images have ALT Tags. ";
            }
            return score;
        }


    }
}
