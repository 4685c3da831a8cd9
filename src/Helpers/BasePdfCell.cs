/*
 * Builds iText table cells that are borderless unless a caller asks for a line. Each constructor
 * passes its content (phrase, image, nested table or copied cell) to the matching PdfPCell base
 * constructor. It then sets Border to NO_BORDER or adds alignment, padding or row span.
 * Constructors taking hasBorder instead go through SetBottomBorderAndColor, which turns on only
 * the bottom edge and colors it from PageConstants.LINE_BOTTOM_BORDER_COLOR. That color is parsed
 * afresh for every cell by FontProperties.GetBaseColor.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;

namespace ObroRen.Helpers
{
    internal class BasePdfCell : PdfPCell
    {
        /// <summary>
        /// Instance field initializers run before any constructor body, so this is ready when
        /// SetBottomBorderAndColor reads it; "#171c8f" parses to RGB 23, 28, 143.
        /// </summary>
        BaseColor BottomColor = FontProperties.GetBaseColor(PageConstants.LINE_BOTTOM_BORDER_COLOR);
        public BasePdfCell()
        {
            Border = Rectangle.NO_BORDER;
        }
        /// <summary>
        /// The parameterless base leaves the cell empty, so with true this yields a blank cell that
        /// only draws a bottom rule.
        /// </summary>
        public BasePdfCell(Boolean hasBorder)
        {
            SetBottomBorderAndColor(hasBorder);
        }
        public BasePdfCell(Image image) : base(image)
        {
            Border = Rectangle.NO_BORDER;
        }
        public BasePdfCell(Phrase phrase) : base(phrase)
        {
            Border = Rectangle.NO_BORDER;
        }
        public BasePdfCell(Phrase phrase, int HAlign, int VAlign) : base(phrase)
        {
            Border = Rectangle.NO_BORDER;
            this.HorizontalAlignment = HAlign;
            this.VerticalAlignment = VAlign;
        }
        public BasePdfCell(Phrase phrase, int HAlign, int VAlign, int paddingLeft, int paddingTop) : base(phrase)
        {
            Border = Rectangle.NO_BORDER;
            this.PaddingLeft = paddingLeft;
            this.PaddingTop = paddingTop;
            // iText's UseBorderPadding adds border widths to the padding; switching it off keeps
            // the padding at exactly the given numbers.
            this.UseBorderPadding = false;
            this.HorizontalAlignment = HAlign;
            this.VerticalAlignment = VAlign;
        }
        public BasePdfCell(Phrase phrase, int HAlign, int VAlign, int paddingLeft, int paddingTop, int paddingRight, int paddingBottom) : base(phrase)
        {
            Border = Rectangle.NO_BORDER;
            this.PaddingLeft = paddingLeft;
            this.PaddingTop = paddingTop;
            this.PaddingRight = paddingRight;
            this.PaddingBottom = paddingBottom;
            this.HorizontalAlignment = HAlign;
            this.VerticalAlignment = VAlign;
            this.UseBorderPadding = false;
        }
        /// <summary>
        /// The copy takes over the source cell's settings, but the border is then forced off
        /// whatever the source had.
        /// </summary>
        public BasePdfCell(PdfPCell cell) : base(cell)
        {
            Border = Rectangle.NO_BORDER;
        }
        /// <summary>
        /// Because the base copies the source cell, a false hasBorder keeps the source's bottom
        /// color while hiding the border.
        /// </summary>
        public BasePdfCell(PdfPCell cell, Boolean hasBorder) : base(cell)
        {
            SetBottomBorderAndColor(hasBorder);
        }
        /// <summary>
        /// With fit true the base constructor scales the image to the cell; with false it keeps its
        /// own size.
        /// </summary>
        public BasePdfCell(Image image, bool fit) : base(image, fit)
        {
            Border = Rectangle.NO_BORDER;
        }
        public BasePdfCell(PdfPTable table) : base(table)
        {
            Border = Rectangle.NO_BORDER;
        }
        public BasePdfCell(PdfPTable table, Boolean hasBorder) : base(table)
        {
            SetBottomBorderAndColor(hasBorder);
        }
        /// <summary>
        /// Settings come from the style cell, except the border, which is always cleared
        /// afterwards.
        /// </summary>
        public BasePdfCell(PdfPTable table, PdfPCell style) : base(table, style)
        {
            Border = Rectangle.NO_BORDER;
        }
        public BasePdfCell(Image image, int hAligh, int vAligh) : base(image)
        {
            Border = Rectangle.NO_BORDER;
            this.HorizontalAlignment = hAligh;
            this.VerticalAlignment = vAligh;
        }
        public BasePdfCell(Image image, bool fit, int hAligh, int vAligh) : base(image, fit)
        {
            Border = Rectangle.NO_BORDER;
            this.HorizontalAlignment = hAligh;
            this.VerticalAlignment = vAligh;
        }
        /// <summary>
        /// Creates an empty cell that only occupies rowSpan rows, e.g. 3 to fill a column beside
        /// three content rows.
        /// </summary>
        public BasePdfCell(int rowSpan)
        {
            Border = Rectangle.NO_BORDER;
            this.Rowspan = rowSpan;
        }
        /// <summary>
        /// With true the cell draws a 0.5 pt bottom rule in BottomColor and no other edge. With
        /// false Border becomes NO_BORDER, so the width and color set here are stored but not
        /// drawn.
        /// </summary>
        private void SetBottomBorderAndColor(Boolean requiredBottomColor)
        {
            // Reading the current color first lets the false case write back the value already on
            // the cell, which may come from a copied cell.
            BaseColor defaultBorderColor = this.BorderColorBottom;
            this.BorderColorBottom = requiredBottomColor == true ? BottomColor : defaultBorderColor;
            this.BorderWidthBottom = 0.5f;
            this.Border = requiredBottomColor == true ? PdfPCell.BOTTOM_BORDER : PdfPCell.NO_BORDER;
        }

        private void SetBottomBorderAndColor(PdfPCell cell, Boolean requiredBottomColor)
        {
            BaseColor defaultBorderColor = cell.BorderColorBottom;
            cell.BorderColorBottom = requiredBottomColor == true ? BottomColor : defaultBorderColor;
            cell.BorderWidthBottom = 0.5f;
            cell.Border = requiredBottomColor == true ? PdfPCell.BOTTOM_BORDER : PdfPCell.NO_BORDER;
        }
    }
}
