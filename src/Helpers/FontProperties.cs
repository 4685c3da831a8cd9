/*
 * Builds iText fonts from four TrueType files with fixed names under FontDirPath: regular, bold,
 * light and black faces at fixed sizes, each with a color overload. Every property read or method
 * call constructs a new Font over BaseFont.CreateFont with embedding on and Identity-H encoding,
 * so Unicode text such as the Arabic strings in the models can be drawn. Paths are combined at
 * each access, so FontDirPath must hold the real directory before any font is requested. The
 * static GetBaseColor turns the hex strings of PageConstants into iText colors and needs no
 * instance.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html;

namespace ObroRen.Helpers
{
    internal class FontProperties
    {
        /// <summary>
        /// Settable after construction, so a different font directory can be swapped in before
        /// fonts are read; Path.Combine throws if it is null.
        /// </summary>
        internal string FontDirPath { get; set; }
        internal FontProperties(string fontDirPath)
        {
            this.FontDirPath = fontDirPath;
        }
        /// <summary>
        /// Only the file name is fixed; if the file is missing under FontDirPath, the failure
        /// surfaces at CreateFont when a font is first requested.
        /// </summary>
        private string DRALADEX_Office_RegularPath { get { return System.IO.Path.Combine(FontDirPath, "DRALADEXOffice-Regular.ttf"); } }
        private string DRALADEX_Office_BoldPath { get { return System.IO.Path.Combine(FontDirPath, "DRALADEXOffice-Bold.ttf"); } }
        private string DRALADEX_Office_LightPath { get { return System.IO.Path.Combine(FontDirPath, "DRALADEXOffice-Light.ttf"); } }
        private string DRALADEXOffice_BlackPath { get { return System.IO.Path.Combine(FontDirPath, "DRALADEXOffice-Black.ttf"); } }

        /// <summary>
        /// Style 0 is iText's NORMAL and 1 is BOLD. This yields a 10 pt non-bold regular font, and
        /// each read returns a separate Font object, so changing one does not affect others.
        /// </summary>
        public Font DRALADEX_Office_Regular_10pt { get { return new Font(BaseFont.CreateFont(DRALADEX_Office_RegularPath, "Identity-H", true), 10, 0); } }
        public Font DRALADEX_Office_Bold_10pt { get { return new Font(BaseFont.CreateFont(DRALADEX_Office_BoldPath, "Identity-H", true), 10, 1); } }
        public Font DRALADEX_Office_Regular_12pt { get { return new Font(BaseFont.CreateFont(DRALADEX_Office_RegularPath, "Identity-H", true), 12, 0); } }
        public Font DRALADEX_Office_Bold_18pt { get { return new Font(BaseFont.CreateFont(DRALADEX_Office_BoldPath, "Identity-H", true), 18, 1); } }
        public Font DRALADEX_Office_Bold_8pt { get { return new Font(BaseFont.CreateFont(DRALADEX_Office_BoldPath, "Identity-H", true), 8, 1); } }
        public Font DRALADEX_Office_Light_8pt { get { return new Font(BaseFont.CreateFont(DRALADEX_Office_LightPath, "Identity-H", true), 8, 0); } }
        public Font DRALADEX_Office_Regular_8pt { get { return new Font(BaseFont.CreateFont(DRALADEX_Office_RegularPath, "Identity-H", true), 8, 0); } }
        /// <summary>
        /// Same settings as DRALADEX_Office_Regular_8pt, kept as a separate name for footer use.
        /// </summary>
        public Font DRALADEX_Office_Regular_8pt_Footer { get { return new Font(BaseFont.CreateFont(DRALADEX_Office_RegularPath, "Identity-H", true), 8, 0); } }
        /// <summary>
        /// Light and Black pass style 0 like Regular; their weight comes from the font file, not
        /// from iText's style flag.
        /// </summary>
        public Font DRALADEX_Office_Black_8pt { get { return new Font(BaseFont.CreateFont(DRALADEXOffice_BlackPath, "Identity-H", true), 8, 0); } }


        /// <summary>
        /// Same file, size and style as the matching property, with the given color passed straight
        /// to the Font constructor.
        /// </summary>
        public Font DRALADEX_Office_Regular_10ptWithColor(BaseColor color) { return new Font(BaseFont.CreateFont(DRALADEX_Office_RegularPath, "Identity-H", true), 10, 0, color); }
        public Font DRALADEX_Office_Bold_10ptWithColor(BaseColor color) { return new Font(BaseFont.CreateFont(DRALADEX_Office_BoldPath, "Identity-H", true), 10, 1, color); }
        public Font DRALADEX_Office_Regular_12ptWithColor(BaseColor color) { return new Font(BaseFont.CreateFont(DRALADEX_Office_RegularPath, "Identity-H", true), 12, 0, color); }
        public Font DRALADEX_Office_Bold_18ptWithColor(BaseColor color) { return new Font(BaseFont.CreateFont(DRALADEX_Office_BoldPath, "Identity-H", true), 18, 1, color); }
        public Font DRALADEX_Office_Bold_8ptWithColor(BaseColor color) { return new Font(BaseFont.CreateFont(DRALADEX_Office_BoldPath, "Identity-H", true), 8, 1, color); }
        public Font DRALADEX_Office_Light_8ptWithColor(BaseColor color) { return new Font(BaseFont.CreateFont(DRALADEX_Office_LightPath, "Identity-H", true), 8, 0, color); }
        public Font DRALADEX_Office_Regular_8ptWithColor(BaseColor color) { return new Font(BaseFont.CreateFont(DRALADEX_Office_RegularPath, "Identity-H", true), 8, 0, color); }
        public Font DRALADEX_Office_Regular_8pt_FooterWithColor(BaseColor color) { return new Font(BaseFont.CreateFont(DRALADEX_Office_RegularPath, "Identity-H", true), 8, 0, color); }
        public Font DRALADEX_Office_Black_8ptWithColor(BaseColor color) { return new Font(BaseFont.CreateFont(DRALADEXOffice_BlackPath, "Identity-H", true), 8, 0, color); }

        /// <summary>
        /// Static so hex constants can be converted without a font directory. BasePdfCell calls it
        /// this way, and "#0d1692" gives RGB 13, 22, 146.
        /// </summary>
        public static BaseColor GetBaseColor(string color)
        {
            return WebColors.GetRgbColor(color);
        }
    }
}
