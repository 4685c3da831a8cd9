/*
 * Renders models from TestModel.Build through PdfGenerator with the tests' fonts folder and reads
 * the text back page by page. The checks cover several rules: where long mistake lists break
 * across pages, that headings repeat on continuation pages and never sit alone at a page foot, and
 * that the running header and the page count appear on the right pages. Other checks cover the
 * badge fill colour following the result label and the notes heading being left out when the notes
 * are null.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UglyToad.PdfPig;
using Xunit;

namespace ObroRen.Tests
{
    /// <summary>
    /// The rules the certificate's pages rest on: paging of the mistake lists, the running header,
    /// the page count, and the optional notes.
    /// </summary>
    public class CertificateRulesTests
    {
        /// <summary>
        /// Passes the fonts folder explicitly, so these tests do not depend on the working
        /// directory.
        /// </summary>
        private static string Write(Models.DocumentViewModel model)
        {
            string path = TestModel.NewPdfPath();
            PdfGenerator.CreatePdf(model, path, TestModel.FontsDir);
            return path;
        }

        private static string[] WritePages(Models.DocumentViewModel model)
        {
            return TestModel.ReadPages(Write(model));
        }

        [Fact]
        public void LongMistakeLists_RunOntoMorePages_RepeatingTheirHeadings()
        {
            // The first page breaks at its 15th line (title, category and 12 items stay on it),
            // each page after it every 21 lines.
            string[] pages = WritePages(TestModel.Build(30, 30));

            // Page 1 ends at minor mistake 12. Page 2 holds the remaining minor mistakes and only
            // the first major one. Page 3 ends at major mistake 22, and page 4 holds the rest.
            Assert.Equal(4, pages.Length);
            Assert.Contains("Minor mistake 12.", pages[0]);
            Assert.DoesNotContain("Minor mistake 13.", pages[0]);
            Assert.Contains("Minor mistake 13.", pages[1]);
            Assert.Contains("Major mistake 1.", pages[1]);
            Assert.DoesNotContain("Major mistake 2.", pages[1]);
            Assert.Contains("Major mistake 22.", pages[2]);
            Assert.DoesNotContain("Major mistake 23.", pages[2]);
            Assert.Contains("Major mistake 30.", pages[3]);

            // A continuation page opens with its list's title and recurrence heading, which read
            // back run together, and then repeats the category name.
            Assert.StartsWith("Minor MistakesRecurrence", pages[1]);
            Assert.Contains("Driving Style", pages[1]);
            Assert.StartsWith("Major MistakesRecurrence", pages[2]);
            Assert.Contains("Junctions", pages[2]);
            Assert.StartsWith("Major MistakesRecurrence", pages[3]);
            Assert.Contains("Junctions", pages[3]);
        }

        [Fact]
        public void HeadingsAtTheFootOfAPage_MoveToTheNextPageWithTheirFirstItem()
        {
            // The major title falls on the first page's last line and its category on the break.
            string[] pages = WritePages(TestModel.Build(11, 3));

            Assert.Equal(2, pages.Length);
            Assert.DoesNotContain("Major Mistakes", pages[0]);
            Assert.DoesNotContain("Junctions", pages[0]);
            // Exactly one match shows that the moved heading is printed once on page 2, not both
            // moved there and repeated as a continuation heading.
            Assert.Single(Regex.Matches(pages[1], "Major Mistakes"));
            Assert.Single(Regex.Matches(pages[1], "Junctions"));
            Assert.Contains("Major mistake 1.", pages[1]);
        }

        [Fact]
        public void RunningHeaderAndPageCount_FollowThePages()
        {
            string[] pages = WritePages(TestModel.Build(30, 30));

            // The running header is left off the first page, which already has the full header,
            // and is on every later page.
            Assert.DoesNotContain("RUNNING-HEADER-REF", pages[0]);
            Assert.All(pages.Skip(1), page => Assert.Contains("RUNNING-HEADER-REF", page));
            for (int i = 0; i < pages.Length; i++)
            {
                // Each page shows its one-based number and the total, for example "1 of 4" on the
                // first page.
                Assert.Contains($"{i + 1} of {pages.Length}", pages[i]);
            }
        }

        [Fact]
        public void ResultBadge_IsGreenOnlyForPassed()
        {
            Models.DocumentViewModel failed = TestModel.Build(2, 2);
            // Only the English label changes. The expected colours show the badge choice follows
            // EngValue.
            failed.Header.BarImageLabel.EngValue = "Failed";

            string[] passedFills = FillColors(TestModel.Build(2, 2));
            string[] failedFills = FillColors(failed);

            Assert.Contains("#53AF54", passedFills);
            Assert.DoesNotContain("#E62F2D", passedFills);
            Assert.Contains("#E62F2D", failedFills);
            Assert.DoesNotContain("#53AF54", failedFills);
        }

        private static string[] FillColors(Models.DocumentViewModel model)
        {
            using (PdfDocument document = PdfDocument.Open(Write(model)))
            {
                // Only page 1's filled paths are read. Each colour component, from 0 to 1, becomes
                // a two-digit hex pair, for example 1.0 becomes 255, written "FF".
                return document.GetPage(1).Paths.Where(fill => fill.IsFilled).Select(fill => fill.FillColor.ToRGBValues())
                    .Select(rgb => $"#{(int)Math.Round(rgb.r * 255):X2}{(int)Math.Round(rgb.g * 255):X2}{(int)Math.Round(rgb.b * 255):X2}").ToArray();
            }
        }

        [Fact]
        public void NullNotes_WriteNoNotesHeading()
        {
            Models.DocumentViewModel model = TestModel.Build(2, 2);
            model.Details.Notes = null;

            // Assert.Single fails unless exactly one page was written and returns that page's
            // text.
            string page = Assert.Single(WritePages(model));

            Assert.DoesNotContain("Examiner Notes", page);
            // Without notes, the mistake lists are still written in full.
            Assert.Contains("Major mistake 2.", page);
        }
    }
}
