using System.Collections.Generic;

namespace ObroRen.Models
{
    /// <summary>
    /// First-page summary block; most texts come as English/Arabic pairs in ValueViewModel.
    /// </summary>
    public class HeaderViewModel
    {

        /// <summary>
        /// test result
        /// - محضر نتيجة الاختبار
        /// Enter Value whether Test is passed or failed;
        /// </summary>
        public ValueViewModel Title { get; set; }

        /// <summary>
        /// test result
        /// - محضر نتيجة الاختبار
        /// Enter Value whether Test is passed or failed;
        /// </summary>
        public ValueViewModel SubTitle { get; set; }
        /// <summary>
        /// Enter the Description that needs to be shown below the Result text;
        /// </summary>
        public ValueViewModel SubTitle2 { get; set; }
        /// <summary>
        /// Enter the Description as List
        /// </summary>
        public ValueViewModel[] SubTitle2List { get; set; }
        /// <summary>
        /// "Reference Number: ";
        /// "رقم مرجع الاختبار: ";
        /// Enter the label that needs to be shown above Reference;
        /// </summary>
        public ValueViewModel ReferenceLabel { get; set; }
        /// <summary>
        /// "1234567890" 
        /// Enter the Reference Number in Given format
        /// </summary>
        public string ReferenceNumber { get; set; }
        /// <summary>
        /// Reference Number: "
        /// رقم مرجع الاختبار: "
        /// </summary>
        public ValueViewModel BarImageLabel { get; set; }
        /// <summary>
        /// Bar Image path
        /// </summary>
        public string BarImage { get; set; }

        /// <summary>
        /// Logo Image Path
        /// </summary>
        public string LogoImage { get; set; }
        /// <summary>
        /// Customer Name: 
        /// اسم العميل
        /// </summary>
        public ValueViewModel CustomerNameLabel { get; set; }

        /// <summary>
        /// Enter the Customer Name
        /// </summary>
        public ValueViewModel CustomerName { get; set; }

        /// <summary>
        /// "Traffic Code Number: 
        /// رقم دليل المرور
        /// </summary>
        public ValueViewModel TraficCodeNumberLabel { get; set; }

        /// <summary>
        /// Enter the Traffic Code Number
        /// </summary>
        public string TrafficCodeNumber { get; set; }


        /// <summary>
        /// "Test Location: " 
        /// "موقع الاختبار: "
        /// </summary>
        public ValueViewModel TestLocationLabel { get; set; }

        /// <summary>
        /// Enter the Test Location
        /// </summary>
        public ValueViewModel TestLocation { get; set; }

        /// <summary>
        /// "Test Date:",
        /// "تاريخ الاختبار:"
        /// </summary>
        public ValueViewModel TestDateLabel { get; set; }

        /// <summary>
        /// "02-Dec-2020",
        /// Enter the Test Date
        /// </summary>
        public string TestDate { get; set; }

        /// <summary>
        ///       "Time To:",
        ///       "الوقت الى:"
        /// </summary>
        public ValueViewModel TestTimeToLabel { get; set; }

        /// <summary>
        ///       "12:20 PM"
        /// </summary>
        public string TestTimeTo { get; set; }

        /// <summary>
        ///       "Test Duration:",
        ///       "مدة الاختبار:"
        /// </summary>
        public ValueViewModel TestDurationLabel { get; set; }

        /// <summary>
        /// Mins
        /// </summary>
        public string TestDuration { get; set; }

        /// <summary>
        /// "Number of Major Mistakes:", 
        /// "عدد الاخطاء الرئيسية:"
        /// </summary>
        public ValueViewModel NumberOfMajorMistakesLabel { get; set; }

        /// <summary>
        /// 4
        /// </summary>
        public string NumberOfMajorMistakes { get; set; }

        /// <summary>
        /// "Number of Minor Mistakes:", 
        /// "عدد الاخطاء الثانوية:"
        /// </summary>
        public ValueViewModel NumberOfMinorMistakesLabel { get; set; }

        /// <summary>
        /// 4
        /// </summary>
        public string NumberOfMinorMistakes { get; set; }

        /// <summary>
        /// "Examiner Name:", 
        /// "اسم الممتحن:"
        /// </summary>
        public ValueViewModel ExaminerNameLabel { get; set; }

        /// <summary>
        /// Enter the Examiner Name
        /// </summary>
        public ValueViewModel ExaminerName { get; set; }

        /// <summary>
        /// "ID Number:", 
        /// "رقم الهوية:"
        /// </summary>
        public ValueViewModel IdNumberLabel { get; set; }
        /// <summary>
        /// "445566"
        /// </summary>
        public string IdNumber { get; set; }
    }
}
