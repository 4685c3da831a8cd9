/*
 * Adds a running header and footer to each page of an iTextSharp PDF through page events.
 * OnOpenDocument must run first: it sets up the direct content, a Helvetica base font and a footer
 * template that later events draw on. OnEndPage builds a header table (not on page 1) and a
 * bilingual footer table from the view models, then writes "N of " and places the still-empty
 * footer template beside it. OnCloseDocument fills that shared template with the final page count,
 * so every page shows the total even though it was unknown when the page was written.
 */
using System;
using iTextSharp.text.pdf;
using iTextSharp.text;
using ObroRen.Models;



namespace ObroRen.Helpers
{
    internal class PdfCreaterEvents : PdfPageEventHelper
    {
        public PdfCreaterEvents(PageHeaderViewModel pageHeaderModel, PageFooterViewModel pageFooterModel, FontProperties fonts)
        {
            this.HeaderModel = pageHeaderModel;
            this.FooterModel = pageFooterModel;
            this.Fonts = fonts;
        }


        /// <summary>
        /// Set in OnOpenDocument and used in OnEndPage to place the shared footer template; it is
        /// null until the document opens.
        /// </summary>
        PdfContentByte cb;
        /// <summary>
        /// footerTemplate is added to every page but drawn only once, at close, with the total page
        /// count; headerTemplate is created but not drawn on in this class.
        /// </summary>
        PdfTemplate headerTemplate, footerTemplate;
        private string PageNoText;
        BaseFont bf = null;
        private DateTime PrintTime = DateTime.Now;
        private PageHeaderViewModel HeaderModel { get; set; }
        private PageFooterViewModel FooterModel { get; set; }
        private FontProperties Fonts { get; set; }

        /// <summary>
        /// Runs once when the document opens, before any page ends, so the fields OnEndPage needs
        /// are ready by then.
        /// </summary>
        public override void OnOpenDocument(PdfWriter writer, Document document)
        {
            try
            {
                PrintTime = DateTime.Now;
                bf = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
                cb = writer.DirectContent;
                // Templates span the page width and are 100 points tall, which leaves room for
                // text drawn at y 10 inside them.
                headerTemplate = cb.CreateTemplate(document.PageSize.Width, 100);
                footerTemplate = cb.CreateTemplate(document.PageSize.Width, 100);
            }
            catch (DocumentException de)
            {

            }
            catch (System.IO.IOException ioe)
            {

            }
        }


        /// <summary>
        /// Runs after each page's body is laid out, so the header and footer are drawn on top of
        /// the page content at fixed positions.
        /// </summary>
        public override void OnEndPage(PdfWriter writer, Document document)
        {
            base.OnEndPage(writer, document);
            // The first page gets no header, only the footer.
            if (writer.PageNumber > 1)
            {
                PdfPTable tableHeader = CreateHeader(writer, document);
                // Rows 0 to -1 write every row; the table's top-left corner is pinned to the
                // page's top-left corner.
                tableHeader.WriteSelectedRows(0, -1, document.PageSize.GetLeft(0), document.PageSize.GetTop(0), writer.DirectContent);
            }
            PdfPTable tableFooter = CreateFooter(writer, document, Fonts.DRALADEX_Office_Regular_8pt_FooterWithColor(FontProperties.GetBaseColor(PageConstants.FOOTER_TEXT_COLOR)), Fonts.DRALADEX_Office_Regular_8ptWithColor(FontProperties.GetBaseColor(PageConstants.FOOTER_TEXT_COLOR)));
            // The footer table's top edge sits 80 points above the page bottom, so the disclaimer
            // block hangs down toward the page-number line at y 10.
            tableFooter.WriteSelectedRows(0, -1, document.PageSize.GetLeft(0), document.PageSize.GetBottom(80), writer.DirectContent);

            // Only the current page number is known now; the total is supplied later through
            // footerTemplate.
            string text = writer.PageNumber + " of ";

            cb.BeginText();
            cb.SetFontAndSize(Fonts.DRALADEX_Office_Regular_8pt_Footer.BaseFont, Fonts.DRALADEX_Office_Regular_8pt_Footer.Size);
            cb.SetTextMatrix(document.PageSize.Width / 2, document.PageSize.GetBottom(10));
            cb.ShowText(text);
            cb.EndText();
            // Gives the template's x offset. If the page is 595 wide and "3 of " measures 15
            // points, the text starts at 297.5, and the template's own x of 297.5 plus 15 puts the
            // total at 312.5, right after "of ".
            float len1 = bf.GetWidthPoint(text, Fonts.DRALADEX_Office_Regular_8pt.Size);
            cb.AddTemplate(footerTemplate, len1, 0);


        }

        /// <summary>
        /// By the time the document closes, the writer's page number has moved one past the last
        /// written page, so PageNumber - 1 is the page total.
        /// </summary>
        public override void OnCloseDocument(PdfWriter writer, Document document)
        {
            base.OnCloseDocument(writer, document);

            footerTemplate.BeginText();
            footerTemplate.SetFontAndSize(Fonts.DRALADEX_Office_Regular_8pt.BaseFont, Fonts.DRALADEX_Office_Regular_8pt.Size);
            // Uses the same x and y as the "N of " text in OnEndPage; with the template offset by
            // len1, the total lands just after that text.
            footerTemplate.SetTextMatrix(document.PageSize.Width / 2, document.PageSize.GetBottom(10));
            footerTemplate.ShowText((writer.PageNumber - 1).ToString());
            footerTemplate.EndText();


        }

        /// <summary>
        /// Four columns: a nested stack holding the Arabic label, the English label and the
        /// reference number, then the bar image, an empty cell and the logo.
        /// </summary>
        private PdfPTable CreateHeader(PdfWriter writer, Document document)
        {
            PdfPTable table = new PdfPTable(4);
            table.TotalWidth = document.PageSize.Width;

            PdfPTable tab = new PdfPTable(1);
            PdfPTable c1 = CreateArabicCell(HeaderModel.ReferenceNumberLabel.AeValue, 0, Fonts.DRALADEX_Office_Bold_10ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_REF_LABEL_TEXT_COLOR)), 0, 5, 40, 0, 10);
            PdfPTable c2 = CreateEnglishCell(HeaderModel.ReferenceNumberLabel.EngValue, 0, Fonts.DRALADEX_Office_Bold_10ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_REF_LABEL_TEXT_COLOR)), 2, 5, 0, 0, 10);
            PdfPTable c3 = CreateEnglishCell(HeaderModel.ReferenceNumber, 0, Fonts.DRALADEX_Office_Bold_10ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_REF_TEXT_COLOR)), 2, 5, 0, 0, 10);
            tab.AddCell(new BasePdfCell(c1));
            tab.AddCell(new BasePdfCell(c2));
            tab.AddCell(new BasePdfCell(c3));

            PdfPTable c4 = CreateCellImage(HeaderModel.BarImage, 0, 0, 5, 10, 10);
            // The eight-argument overload scales the logo to the fixed logo size and sets right
            // padding 10 and bottom padding 0.
            PdfPTable c5 = CreateCellImage(HeaderModel.LogoImage, 0, 2, 5, 10, 0, 10, 0);


            table.AddCell(new BasePdfCell(tab));
            table.AddCell(new BasePdfCell(c4));
            table.AddCell(new BasePdfCell());
            table.AddCell(new BasePdfCell(c5));

            return table;
        }

        /// <summary>
        /// Two columns: English label, disclaimer, message and link on the left, and their Arabic
        /// values on the right in a right-to-left table.
        /// </summary>
        private PdfPTable CreateFooter(PdfWriter writer, Document document, iTextSharp.text.Font fontLabel, iTextSharp.text.Font fontValue)
        {
            PdfPTable table = new PdfPTable(2);
            table.TotalWidth = document.PageSize.Width;
            // The total is left blank here; it is written later into footerTemplate.
            PageNoText = String.Format("{0} of {1}", writer.PageNumber.ToString(), "");

            PdfPTable tab = new PdfPTable(1);
            PdfPCell c1 = new BasePdfCell(new Phrase(0, FooterModel.LegalDisclaimerLabel.EngValue, fontLabel), 0, 4, 10, 10);
            PdfPCell c2 = new BasePdfCell(new Phrase(0, FooterModel.LegalDisclaimer.EngValue, fontValue), 0, 4, 10, 0);
            PdfPCell c3 = new BasePdfCell(new Phrase(0, FooterModel.Message1.EngValue, fontValue), 0, 4, 10, 0);
            PdfPCell c7 = new BasePdfCell(new Phrase(0, FooterModel.Link.EngValue, fontValue), 0, 4, 10, 0);
            tab.AddCell(c1);
            tab.AddCell(c2);
            tab.AddCell(c3);
            tab.AddCell(c7);


            PdfPTable tab1 = new PdfPTable(1);
            // RTL direction makes the Arabic phrases render and align right-to-left inside this
            // column.
            tab1.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
            PdfPCell c4 = new BasePdfCell(new Phrase(0, FooterModel.LegalDisclaimerLabel.AeValue, fontLabel), 0, 4, 0, 10, 10, 0);
            PdfPCell c5 = new BasePdfCell(new Phrase(0, FooterModel.LegalDisclaimer.AeValue, fontValue), 0, 4, 0, 0, 10, 0);
            PdfPCell c6 = new BasePdfCell(new Phrase(0, FooterModel.Message1.AeValue, fontValue), 0, 4, 0, 0, 10, 0);
            PdfPCell c8 = new BasePdfCell(new Phrase(0, FooterModel.Link.AeValue, fontValue), 0, 4, 0, 0, 10, 0);
            tab1.AddCell(c4);
            tab1.AddCell(c5);
            tab1.AddCell(c6);
            tab1.AddCell(c8);

            table.AddCell(new BasePdfCell(tab));
            table.AddCell(new BasePdfCell(tab1));


            return table;
        }

        private PdfPTable CreateArabicCell(string text, int padding, iTextSharp.text.Font font, int HAligh, int VAligh, int topPadding, int leftPadding, int rightPadding)
        {
            return CreateCell(text, padding, font, HAligh, VAligh, PdfWriter.RUN_DIRECTION_RTL, topPadding, leftPadding, rightPadding);

        }


        /// <summary>
        /// Wraps one phrase in a one-column table so callers can nest it as a cell and set its text
        /// direction. The padding argument is passed as the Phrase leading, not as cell padding.
        /// </summary>
        private PdfPTable CreateCell(string text, int padding, iTextSharp.text.Font font, int HAlign, int VAligh, int TableDirection, int topPading, int leftPadding, int rightPadding)
        {
            PdfPTable table = new PdfPTable(1);
            table.RunDirection = TableDirection;
            PdfPCell cell = new BasePdfCell(new Phrase(padding, text, font), HAlign, VAligh);
            cell.PaddingTop = topPading;
            cell.PaddingLeft = leftPadding;
            cell.PaddingRight = rightPadding;
            table.AddCell(cell);
            return table;
        }
        private PdfPTable CreateEnglishCell(string text, int padding, iTextSharp.text.Font font, int HAligh, int VAligh, int topPadding, int leftPadding, int rightPadding)
        {
            return CreateCell(text, padding, font, HAligh, VAligh, PdfWriter.RUN_DIRECTION_DEFAULT, topPadding, leftPadding, rightPadding);

        }

        /// <summary>
        /// Accepts base64 image data with or without a data:image/...;base64, prefix. The regex
        /// removes only a leading prefix, and text that is not valid base64 makes
        /// Convert.FromBase64String throw.
        /// </summary>
        private PdfPTable CreateCellImage(string imagepath, int padding, int HAlign, int VAligh, int topPading, int leftPadding)
        {
            byte[] imageBytes = Convert.FromBase64String(System.Text.RegularExpressions.Regex.Replace(imagepath, @"^data:image\/[a-zA-Z]+;base64,", string.Empty));
            // GetInstance works out the image format from the decoded bytes.
            iTextSharp.text.Image bmp = iTextSharp.text.Image.GetInstance(imageBytes);
            PdfPTable table = new PdfPTable(1);
            PdfPCell cell = new BasePdfCell(bmp, HAlign, VAligh);
            cell.PaddingTop = topPading;
            cell.PaddingLeft = leftPadding;
            // A white background keeps the image cell opaque over whatever lies beneath it.
            cell.BackgroundColor = BaseColor.White;
            table.AddCell(cell);
            return table;
        }

        /// <summary>
        /// Same as the six-argument overload, but it also sets right padding.
        /// </summary>
        private PdfPTable CreateCellImage(string imagepath, int padding, int HAlign, int VAligh, int topPading, int leftPadding, int rightPadding)
        {
            byte[] imageBytes = Convert.FromBase64String(System.Text.RegularExpressions.Regex.Replace(imagepath, @"^data:image\/[a-zA-Z]+;base64,", string.Empty));
            iTextSharp.text.Image bmp = iTextSharp.text.Image.GetInstance(imageBytes);
            PdfPTable table = new PdfPTable(1);
            PdfPCell cell = new BasePdfCell(bmp, HAlign, VAligh);
            cell.PaddingTop = topPading;
            cell.PaddingLeft = leftPadding;
            cell.PaddingRight = rightPadding;
            cell.BackgroundColor = BaseColor.White;

            table.AddCell(cell);
            return table;
        }

        /// <summary>
        /// The only image overload that resizes: width and height are set separately from the logo
        /// constants, so the aspect ratio is not kept.
        /// </summary>
        private PdfPTable CreateCellImage(string imagepath, int padding, int HAlign, int VAligh, int topPading, int leftPadding, int rightPadding, int bottomPadding)
        {
            byte[] imageBytes = Convert.FromBase64String(System.Text.RegularExpressions.Regex.Replace(imagepath, @"^data:image\/[a-zA-Z]+;base64,", string.Empty));
            iTextSharp.text.Image bmp = iTextSharp.text.Image.GetInstance(imageBytes);
            bmp.ScaleAbsoluteWidth(PageConstants.PAGE_LOGO_WIDTH);
            bmp.ScaleAbsoluteHeight(PageConstants.PAGE_LOGO_HEIGHT);
            PdfPTable table = new PdfPTable(1);
            PdfPCell cell = new BasePdfCell(bmp, HAlign, VAligh);
            cell.PaddingTop = topPading;
            cell.PaddingLeft = leftPadding;
            cell.PaddingRight = rightPadding;
            cell.PaddingBottom = bottomPadding;
            cell.BackgroundColor = BaseColor.White;

            table.AddCell(cell);
            return table;
        }

        /// <summary>
        /// ScalePercent(100) keeps the image at its natural size, and the table is set to take the
        /// full available width.
        /// </summary>
        private PdfPTable CreateCellBarImage(string imagepath, int padding, int HAlign, int VAligh, int topPading, int leftPadding)
        {
            byte[] imageBytes = Convert.FromBase64String(System.Text.RegularExpressions.Regex.Replace(imagepath, @"^data:image\/[a-zA-Z]+;base64,", string.Empty));
            iTextSharp.text.Image bmp = iTextSharp.text.Image.GetInstance(imageBytes);
            bmp.ScalePercent(100);
            PdfPTable table = new PdfPTable(1);
            PdfPCell cell = new BasePdfCell(bmp, HAlign, VAligh);
            cell.PaddingTop = topPading;
            cell.PaddingLeft = leftPadding;
            cell.BackgroundColor = BaseColor.White;
            table.AddCell(cell);
            table.WidthPercentage = 100;
            return table;
        }

        /// <summary>
        /// Same as the six-argument bar overload, but it also sets right padding.
        /// </summary>
        private PdfPTable CreateCellBarImage(string imagepath, int padding, int HAlign, int VAligh, int topPading, int leftPadding, int rightPadding)
        {
            byte[] imageBytes = Convert.FromBase64String(System.Text.RegularExpressions.Regex.Replace(imagepath, @"^data:image\/[a-zA-Z]+;base64,", string.Empty));
            iTextSharp.text.Image bmp = iTextSharp.text.Image.GetInstance(imageBytes);
            bmp.ScalePercent(100);
            PdfPTable table = new PdfPTable(1);
            PdfPCell cell = new BasePdfCell(bmp, HAlign, VAligh);
            cell.PaddingTop = topPading;
            cell.PaddingLeft = leftPadding;
            cell.PaddingRight = rightPadding;
            cell.BackgroundColor = BaseColor.White;

            table.AddCell(cell);
            table.WidthPercentage = 100;

            return table;
        }

        /// <summary>
        /// Apart from alignment, the padding arguments are not applied to the cell in this
        /// overload.
        /// </summary>
        private PdfPTable CreateCellBarImage(string imagepath, int padding, int HAlign, int VAligh, int topPading, int leftPadding, int rightPadding, int bottomPadding)
        {
            byte[] imageBytes = Convert.FromBase64String(System.Text.RegularExpressions.Regex.Replace(imagepath, @"^data:image\/[a-zA-Z]+;base64,", string.Empty));
            iTextSharp.text.Image bmp = iTextSharp.text.Image.GetInstance(imageBytes);
            bmp.ScalePercent(100);
            PdfPTable table = new PdfPTable(1);
            PdfPCell cell = new BasePdfCell(bmp, HAlign, VAligh);
            cell.BackgroundColor = BaseColor.White;
            table.AddCell(cell);
            table.WidthPercentage = 100;
            return table;
        }

    }
}
