/*
 * Keeps the fixed layout numbers and colors for the generated pages in one place. Sizes and
 * paddings are plain numbers in iText units, points at 72 per inch. Color strings are '#'-prefixed
 * hex codes for FontProperties.GetBaseColor, as BasePdfCell does with LINE_BOTTOM_BORDER_COLOR.
 * Regions only group values: Header, Line and Color sit inside Page Properties.
 */
namespace ObroRen.Helpers
{
    internal  class PageConstants
    {
        #region Page Properties
        /// <summary>
        /// Equal 20 pt margins on all four sides, a little over a quarter inch each.
        /// </summary>
        public const float PAGE_LEFT_MARGIN = 20;
        public const float PAGE_RIGHT_MARGIN = 20;
        public const float PAGE_TOP_MARGIN = 20;
        public const float PAGE_BOTTOM_MARGIN = 20;
        public const float PAGE_LOGO_HEIGHT = 40;
        public const float PAGE_LOGO_WIDTH = 150;

        /// <summary>
        /// Much larger than PAGE_TOP_MARGIN: 100 pt against 20 pt.
        /// </summary>
        public const int DOCUMENT_TOP_MARGIN = 100;
        #region Header Constants

        public const int HEADER_HEIGHT = 30;
        public const int HEADER_TOP_PADDING = 20;
        public const int HEADER_LEFT_PADDING = 20;
        public const int HEADER_RIGHT_PADDING = 20;
        public const int HEADER_BOTTOM_PADDING = 10;

        public const int SUB_HEADER_TOP_PADDING = 10;
        public const int SUB_HEADER2_TOP_PADDING = 20;

        public const int HEADER_LINE_TOP_PADDING = 0;
        public const int HEADER_LINE_LEFT_PADDING = 0;
        public const int HEADER_LINE_BOTTOM_PADDING = 0;
        public const int HEADER_LINE_BOTTOM_PADDING_SP = 2;

        /// <summary>
        /// Later pages allow 20 detail lines, while the first page allows only 14, six fewer.
        /// </summary>
        public const int DETAIL_LINES_PER_PAGE = 20;
        public const int DETAIL_LINES_PER_FIRSTPAGE = 14;

        public const int HeaderLineHeight = 30;

        #endregion

        #region Line Constants

        public const int LINE_HEADER_LEFT_PADDING = 0;
        public const int LINE_HEADER_TOP_PADDING = 10;
        public const int LINE_HEADER_BOTTOM_PADDING = 0;
        public const int LINE_HEADER_RIGHT_PADDING = 0;
        /// <summary>
        /// First-page value of LINE_HEADER_TOP_PADDING: 40 pt instead of 10 pt.
        /// </summary>
        public const int LINE_HEADER_TOP_PADDING_FIRST_PAGE = 40;

        public const int LINE_LEFT_PADDING = 0;
        public const int LINE_TOP_PADDING = 0;
        public const int LINE_BOTTOM_PADDING = 5;
        public const int LINE_RIGHT_PADDING = 0;
        public const int LINE_HEIGHT = 20;
        public const int LINE_TOP_PADDING_FIRST_LINE = 10;

        #endregion


        #region Color Constants
        /// <summary>
        /// Each value is six hex digits of red, green and blue; "#53AF54" below is 83, 175, 84.
        /// </summary>
        public const string HEADER_TOP_LEFT_BG_COLOR = "#99E0BB";

        public const string HEADER_TEXT_COLOR = "#171c8f";
        public const string HEADER_SUB_HEADER_TEXT_COLOR = "#0d1692";
        public const string HEADER_SUB_TEXT_COLOR = "#0d1692";
        public const string HEADER_REF_LABEL_TEXT_COLOR = "#0d1692";
        public const string HEADER_REF_TEXT_COLOR = "#171c8f";
        public const string HEADER_TEST_PASSED_BG_COLOR = "#53AF54";
        /// <summary>
        /// Pass and fail backgrounds differ only in color; "#E62F2D" is RGB 230, 47, 45.
        /// </summary>
        public const string HEADER_TEST_FAILED_BG_COLOR = "#E62F2D";


        public const string LINE_HEADER_COLOR = "#171c8f";

        public const string LINE_TEXT_COLOR = "#171c8f";
        /// <summary>
        /// Same hex as LINE_TEXT_COLOR; BasePdfCell draws its bottom rules in this color.
        /// </summary>
        public const string LINE_BOTTOM_BORDER_COLOR = "#171c8f";

        public const string FOOTER_TEXT_COLOR = "#ff0000";

        #endregion

        #endregion

        #region Constants


        public const int NOTES_HEIGHT = 20;

        #endregion
    }
}
