namespace ObroRen.Models
{
    /// <summary>
    /// Footer texts, each given in both languages.
    /// </summary>
    public class PageFooterViewModel
    {
        /// <summary>
        /// "Legal Disclaimer" ,
        ///"بيان إبطال المسؤولية"
        /// </summary>
        public ValueViewModel LegalDisclaimerLabel { get; set; }
        /// <summary>
        /// Legal disclaimer text shown in the footer
        /// </summary>
        public ValueViewModel LegalDisclaimer { get; set; }
        /// <summary>
        /// Message about re-taking the test and booking an appointment
        /// </summary>
        public ValueViewModel Message1 { get; set; }
        /// <summary>
        /// Booking website link
        /// </summary>
        public ValueViewModel Link { get; set; }
    }
}
