/*
 * Top-level input to PdfGenerator: header, page header, page footer and detail sections together.
 */
using ObroRen.Helpers;

namespace ObroRen.Models
{
    public class DocumentViewModel
    {
        public HeaderViewModel Header { get; set; }
        public PageHeaderViewModel PageHeader { get; set; }
        public PageFooterViewModel PageFooter { get; set; }
        public DetailViewModel Details { get; set; }
    }
}
