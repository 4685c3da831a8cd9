/*
 * Builds a driving-test certificate model from hard-coded sample values, each text as an English
 * and Arabic pair, plus two images read from the working directory. It passes the model to
 * PdfGenerator.CreatePdf and prints where the PDF went. Value pairs the two languages of one text.
 * Category turns a flat list of alternating mistake names and counts into the two parallel arrays
 * a category carries. Both images are read before any PDF work starts, so a missing image ends the
 * run with no output file.
 */
using ObroRen;
using ObroRen.Models;
using System;
using System.IO;

namespace ObroRen.Example
{
    /// <summary>
    /// Writes a sample certificate to the path given as the first argument. Run it from this
    /// folder, so the default fonts folder (../Fonts) is found.
    /// </summary>
    internal class Program
    {
        private static void Main(string[] args)
        {
            // GetFullPath resolves a relative argument, or the "certificate.pdf" default, against
            // the current directory, so the path printed at the end is always absolute.
            string pdfFilePath = Path.GetFullPath(args.Length > 0 ? args[0] : "certificate.pdf");
            // File.ReadAllBytes throws if logo.png is not in the working directory. The logo is
            // passed as bare base64 text, with no prefix.
            string logoImage = Convert.ToBase64String(File.ReadAllBytes("logo.png"));
            // The bar image, unlike the logo, is passed as a data URI: the base64 text follows a
            // "data:image/png;base64," prefix.
            string barImage = "data:image/png;base64," + Convert.ToBase64String(File.ReadAllBytes("bar.png"));

            // Only the Header, PageHeader, PageFooter and Details parts are filled here. The
            // reference number, bar image and logo are set on both Header and PageHeader.
            DocumentViewModel model = new DocumentViewModel
            {
                Header = new HeaderViewModel
                {
                    Title = Value("Test Result", "محضر نتيجة الاختبار"),
                    SubTitle = Value("Practical Driving Test", "اختبار القيادة العملي"),
                    SubTitle2 = Value("The candidate has passed the test.", "اجتاز المتقدم الاختبار."),
                    SubTitle2List = new[]
                    {
                        Value("The licence can now be issued.", "يمكن الآن إصدار الرخصة."),
                        Value("Keep this certificate for your records.", "احتفظ بهذا المحضر لسجلاتك.")
                    },
                    ReferenceLabel = Value("Reference Number:", "رقم مرجع الاختبار:"),
                    ReferenceNumber = "1234567890",
                    BarImageLabel = Value("Passed", "ناجح"),
                    BarImage = barImage,
                    LogoImage = logoImage,
                    CustomerNameLabel = Value("Customer Name:", "اسم العميل:"),
                    CustomerName = Value("Ahmed Ali", "أحمد علي"),
                    TraficCodeNumberLabel = Value("Traffic Code Number:", "رقم دليل المرور:"),
                    TrafficCodeNumber = "TC-778899",
                    TestLocationLabel = Value("Test Location:", "موقع الاختبار:"),
                    TestLocation = Value("Al Quoz Centre", "مركز القوز"),
                    TestDateLabel = Value("Test Date:", "تاريخ الاختبار:"),
                    TestDate = "02-Dec-2020",
                    TestTimeToLabel = Value("Time To:", "الوقت الى:"),
                    TestTimeTo = "12:20 PM",
                    TestDurationLabel = Value("Test Duration:", "مدة الاختبار:"),
                    TestDuration = "25 Mins",
                    NumberOfMajorMistakesLabel = Value("Number of Major Mistakes:", "عدد الاخطاء الرئيسية:"),
                    NumberOfMajorMistakes = "3",
                    NumberOfMinorMistakesLabel = Value("Number of Minor Mistakes:", "عدد الاخطاء الثانوية:"),
                    NumberOfMinorMistakes = "4",
                    ExaminerNameLabel = Value("Examiner Name:", "اسم الممتحن:"),
                    ExaminerName = Value("Omar Hassan", "عمر حسن"),
                    IdNumberLabel = Value("ID Number:", "رقم الهوية:"),
                    IdNumber = "445566"
                },
                PageHeader = new PageHeaderViewModel
                {
                    ReferenceNumberLabel = Value("Reference Number:", "رقم مرجع الاختبار:"),
                    ReferenceNumber = "1234567890",
                    BarImage = barImage,
                    LogoImage = logoImage
                },
                PageFooter = new PageFooterViewModel
                {
                    LegalDisclaimerLabel = Value("Legal Disclaimer", "بيان إبطال المسؤولية"),
                    LegalDisclaimer = Value("This certificate is issued electronically and needs no signature.", "هذا المحضر صادر إلكترونياً ولا يحتاج إلى توقيع."),
                    Message1 = Value("To re-take the test, book an appointment on our website.", "لإعادة الاختبار، احجز موعداً عبر موقعنا."),
                    Link = Value("www.example.com/booking", "www.example.com/ar/booking")
                },
                Details = new DetailViewModel
                {
                    MinorMistakes = new[]
                    {
                        new MinorMistakesViewModel
                        {
                            // MinorMistakes and MajorMistakes are arrays; each holds one entry
                            // here, and that entry carries its own title, recurrence heading and
                            // categories.
                            Title = Value("Minor Mistakes", "الأخطاء الثانوية"),
                            RecurrenceLabel = Value("Recurrence", "التكرار"),
                            Categories = new[]
                            {
                                Category(Value("Driving Style", "أسلوب القيادة"),
                                    Value("Late signalling", "التأخر في الإشارة"), "1",
                                    Value("Uneven speed", "سرعة غير منتظمة"), "2"),
                                Category(Value("Mirrors", "المرايا"),
                                    Value("Mirror not checked before turning", "عدم النظر في المرآة قبل الانعطاف"), "1")
                            }
                        }
                    },
                    MajorMistakes = new[]
                    {
                        new MajorMistakesViewModel
                        {
                            Title = Value("Major Mistakes", "الأخطاء الرئيسية"),
                            RecurrenceLabel = Value("Recurrence", "التكرار"),
                            Categories = new[]
                            {
                                Category(Value("Junctions", "التقاطعات"),
                                    Value("Did not give way", "عدم إعطاء الأولوية"), "1"),
                                Category(Value("Lane Discipline", "الالتزام بالمسار"),
                                    Value("Crossed a solid line", "تجاوز الخط المتصل"), "1",
                                    Value("Wrong lane at roundabout", "مسار خاطئ عند الدوار"), "1")
                            }
                        }
                    },
                    Notes = new NotesViewModel
                    {
                        Label = Value("Notes", "ملاحظات"),
                        Notes = Value("Good observation on the motorway.", "ملاحظة جيدة على الطريق السريع.")
                    }
                }
            };

            // Called without a fonts folder, so the generator falls back to its default folder,
            // relative to the working directory.
            PdfGenerator.CreatePdf(model, pdfFilePath);
            Console.WriteLine(pdfFilePath);
        }

        /// <summary>
        /// Both languages are set together, so no text in the model has one language without the
        /// other.
        /// </summary>
        private static ValueViewModel Value(string engValue, string aeValue)
        {
            return new ValueViewModel { EngValue = engValue, AeValue = aeValue };
        }

        /// <summary>
        /// Items come as pairs: a mistake name, then how often it happened.
        /// </summary>
        private static MistakesCategoryViewModel Category(ValueViewModel name, params object[] items)
        {
            // Integer division pairs the items. Five items give two entries, and the fifth item is
            // never read.
            ValueViewModel[] list = new ValueViewModel[items.Length / 2];
            string[] recurrenceList = new string[items.Length / 2];
            // Trace for Category(name, a, "1", b, "2"): i = 0 reads items 0 and 1, i = 1 reads
            // items 2 and 3, giving List [a, b] and RecurrenceList ["1", "2"].
            for (int i = 0; i < list.Length; i++)
            {
                // The casts throw InvalidCastException if a name and a count come in the wrong
                // order. Even positions must be ValueViewModel and odd positions string.
                list[i] = (ValueViewModel)items[2 * i];
                recurrenceList[i] = (string)items[2 * i + 1];
            }
            // List and RecurrenceList stay index-aligned: RecurrenceList[i] is the count for
            // List[i].
            return new MistakesCategoryViewModel { Name = name, List = list, RecurrenceList = recurrenceList };
        }
    }
}
