/*
 * Builds bilingual driving-test certificate models for tests, gives each test a fresh output path,
 * and reads written PDFs back as one text string per page. Build fills every header, page-header,
 * footer and detail field, and sizes its two mistake categories from its arguments so tests can
 * produce short or multi-page documents. RepoDir locates the repository by walking up from the
 * test binaries, and InRepoSubfolder changes the process working directory around an action.
 * AsArabic undoes the visual ordering of right-to-left text so extracted pages can be compared
 * with the Arabic strings given to V.
 */
using ObroRen.Models;
using System;
using System.IO;
using System.Linq;
using System.Text;
using UglyToad.PdfPig;

namespace ObroRen.Tests
{
    /// <summary>
    /// Builds certificate models for the tests and reads written PDFs back as page texts.
    /// </summary>
    internal static class TestModel
    {
        // A 1x1 PNG; one image goes in as a data URI, the other as plain base64.
        private const string Png = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGNgYGAAAAAEAAH2FzhVAAAAAElFTkSuQmCC";

        /// <summary>
        /// The repository root: the folder that holds Fonts/.
        /// </summary>
        internal static string RepoDir
        {
            get
            {
                // Recomputed on every access: the walk starts at the test binaries' folder and
                // climbs one parent at a time.
                DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
                while (!Directory.Exists(Path.Combine(dir.FullName, "Fonts")))
                {
                    // If no ancestor holds Fonts/, Parent eventually becomes null and the next
                    // loop check throws instead of returning.
                    dir = dir.Parent;
                }
                return dir.FullName;
            }
        }

        internal static string FontsDir { get { return Path.Combine(RepoDir, "Fonts"); } }

        /// <summary>
        /// A fresh path for a PDF in a new temporary folder.
        /// </summary>
        internal static string NewPdfPath()
        {
            // The "N" format gives 32 hex digits without hyphens, so each call gets its own folder
            // and tests writing at the same time do not overwrite one another's certificate.pdf.
            string dir = Path.Combine(Path.GetTempPath(), "obroren-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, "certificate.pdf");
        }

        /// <summary>
        /// Runs the action with the working directory set to tests/, whose parent holds Fonts/,
        /// as a caller in a subfolder of the repository runs.
        /// </summary>
        internal static void InRepoSubfolder(Action action)
        {
            // The working directory is process-wide, so anything running at the same time sees the
            // change until it is restored.
            string previous = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Path.Combine(RepoDir, "tests");
            try
            {
                action();
            }
            finally
            {
                // In finally so the previous directory comes back even when the action throws.
                Environment.CurrentDirectory = previous;
            }
        }

        internal static string[] ReadPages(Stream pdf)
        {
            using (PdfDocument document = PdfDocument.Open(pdf))
            {
                // ToArray reads every page before the using block disposes the document; a lazy
                // Select would be enumerated after disposal. Pages come back in document order, so
                // index 0 is the first page.
                return document.GetPages().Select(page => page.Text).ToArray();
            }
        }

        internal static string[] ReadPages(string pdfFilePath)
        {
            // The file stream is closed once the pages have been read into the array.
            using (FileStream stream = File.OpenRead(pdfFilePath))
            {
                return ReadPages(stream);
            }
        }

        /// <summary>
        /// Right-to-left text is written in visual order with Arabic presentation forms; this
        /// turns a page's text back into logical order with plain Arabic letters.
        /// </summary>
        internal static string AsArabic(string pageText)
        {
            char[] letters = pageText.ToCharArray();
            // Reversing comes before normalizing: a lam-alef ligature is one presentation-form
            // char, so it survives the reversal intact and NFKC then expands it to lam followed by
            // alef in logical order. Normalizing first would expand it and the reversal would then
            // swap the two letters. Any Latin letters or digits on the page are reversed too.
            Array.Reverse(letters);
            // NFKC maps each presentation form, such as initial, medial or final shapes, back to
            // its plain letter.
            return new string(letters).Normalize(NormalizationForm.FormKC);
        }

        /// <summary>
        /// A complete model; each mistake list has one category of the given number of items.
        /// </summary>
        internal static DocumentViewModel Build(int minorItems, int majorItems)
        {
            // The mistake counts in the header are the same numbers that size the categories, so
            // Build(3, 0) reports "3" minor and "0" major and lists three and zero items.
            return new DocumentViewModel
            {
                Header = new HeaderViewModel
                {
                    Title = V("Test Result", "محضر نتيجة الاختبار"),
                    SubTitle = V("Practical Driving Test", "اختبار القيادة"),
                    SubTitle2 = V("The candidate has passed.", "اجتاز المتقدم."),
                    SubTitle2List = new[] { V("The licence can be issued.", "يمكن إصدار الرخصة.") },
                    ReferenceLabel = V("Reference Number:", "رقم مرجع الاختبار:"),
                    ReferenceNumber = "FIRST-PAGE-REF",
                    BarImageLabel = V("Passed", "ناجح"),
                    BarImage = "data:image/png;base64," + Png,
                    LogoImage = Png,
                    CustomerNameLabel = V("Customer Name:", "اسم العميل:"),
                    CustomerName = V("Ahmed Ali", "سعيد مروان"),
                    TraficCodeNumberLabel = V("Traffic Code Number:", "رقم دليل المرور:"),
                    TrafficCodeNumber = "TC-1",
                    TestLocationLabel = V("Test Location:", "موقع الاختبار:"),
                    TestLocation = V("Al Quoz", "القوز"),
                    TestDateLabel = V("Test Date:", "تاريخ الاختبار:"),
                    TestDate = "02-Dec-2020",
                    TestTimeToLabel = V("Time To:", "الوقت الى:"),
                    TestTimeTo = "12:20 PM",
                    TestDurationLabel = V("Test Duration:", "مدة الاختبار:"),
                    TestDuration = "25",
                    NumberOfMajorMistakesLabel = V("Number of Major Mistakes:", "عدد الاخطاء الرئيسية:"),
                    NumberOfMajorMistakes = majorItems.ToString(),
                    NumberOfMinorMistakesLabel = V("Number of Minor Mistakes:", "عدد الاخطاء الثانوية:"),
                    NumberOfMinorMistakes = minorItems.ToString(),
                    ExaminerNameLabel = V("Examiner Name:", "اسم الممتحن:"),
                    ExaminerName = V("Omar Hassan", "عمر حسن"),
                    IdNumberLabel = V("ID Number:", "رقم الهوية:"),
                    IdNumber = "445566"
                },
                PageHeader = new PageHeaderViewModel
                {
                    ReferenceNumberLabel = V("Reference Number:", "رقم مرجع الاختبار:"),
                    ReferenceNumber = "RUNNING-HEADER-REF",
                    BarImage = Png,
                    LogoImage = Png
                },
                PageFooter = new PageFooterViewModel
                {
                    LegalDisclaimerLabel = V("Legal Disclaimer", "بيان إبطال المسؤولية"),
                    LegalDisclaimer = V("Issued electronically.", "صادر إلكترونيا."),
                    Message1 = V("Book a new test online.", "احجز اختبارا جديدا."),
                    Link = V("www.example.com/booking", "www.example.com/ar")
                },
                Details = new DetailViewModel
                {
                    MinorMistakes = new[]
                    {
                        new MinorMistakesViewModel { Title = V("Minor Mistakes", "الأخطاء الثانوية"), RecurrenceLabel = V("Recurrence", "التكرار"), Categories = new[] { Category("Driving Style", "Minor", minorItems) } }
                    },
                    MajorMistakes = new[]
                    {
                        new MajorMistakesViewModel { Title = V("Major Mistakes", "الأخطاء الرئيسية"), RecurrenceLabel = V("Recurrence", "التكرار"), Categories = new[] { Category("Junctions", "Major", majorItems) } }
                    },
                    Notes = new NotesViewModel { Label = V("Examiner Notes", "ملاحظات"), Notes = V("Good observation.", "ملاحظة جيدة.") }
                }
            };
        }

        /// <summary>
        /// Items are named "{prefix} mistake 1", "{prefix} mistake 2", ... in both languages.
        /// </summary>
        private static MistakesCategoryViewModel Category(string name, string prefix, int items)
        {
            // Range(1, 0) is empty, giving a category with no items; a negative count makes Range
            // throw. Category("Junctions", "Major", 2) gives List "Major mistake 1.", "Major
            // mistake 2.", every Arabic value "خطأ", and RecurrenceList "1", "1", always the same
            // length as List.
            return new MistakesCategoryViewModel
            {
                Name = V(name, "فئة"),
                List = Enumerable.Range(1, items).Select(i => V($"{prefix} mistake {i}.", "خطأ")).ToArray(),
                RecurrenceList = Enumerable.Range(1, items).Select(i => "1").ToArray()
            };
        }

        /// <summary>
        /// Pairs an English value with its Arabic value; every bilingual field in the model is
        /// built through this.
        /// </summary>
        private static ValueViewModel V(string engValue, string aeValue)
        {
            return new ValueViewModel { EngValue = engValue, AeValue = aeValue };
        }
    }
}
