namespace ObroRen.Models
{
    /// <summary>
    /// Repeated page header; reference, bar image and logo are set separately from HeaderViewModel.
    /// </summary>
    public class PageHeaderViewModel
    {
        /// <summary>
        ///  "Reference Number: ";
        /// "رقم مرجع الاختبار: "
        /// </summary>
        public ValueViewModel ReferenceNumberLabel { get; set; }

        /// <summary>
        /// "1234567890"
        /// </summary>
        public string ReferenceNumber { get; set; }

        /// <summary>
        /// Bar Image Path
        /// </summary>
        public string BarImage { get; set; }

        /// <summary>
        /// Logo Image Path
        /// </summary>
        public string LogoImage { get; set; }
    }
}
