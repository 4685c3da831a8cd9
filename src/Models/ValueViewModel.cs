namespace ObroRen.Models
{
    /// <summary>
    /// Bilingual text pair; each rendered text needs both values set.
    /// </summary>
    public class ValueViewModel
    {
        /// <summary>
        /// English Value
        /// </summary>
        public string EngValue { get; set; }
        /// <summary>
        /// Arabic Value
        /// </summary>
        public string AeValue { get; set; }
    }
}
