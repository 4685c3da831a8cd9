/*
 * Writes a two-language A4 PDF report, English and Arabic, to a file with iTextSharp: a header
 * block, then a paged list of minor and major mistakes, then a notes block. CreateDocument and
 * CreateFileStream run the same build sequence and store the stream, document and writer in
 * instance properties, so all the private builders draw into the one open document. The mistakes
 * are first flattened into title, category and item lines. MergeLinesAndPaging then marks page
 * breaks and drops headings that would end a page, and PrintsMistakes turns the lines into tables,
 * repeating the headings after each break.
 */
using iTextSharp.text;
using iTextSharp.text.html;
using iTextSharp.text.pdf;
using ObroRen.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace ObroRen.Helpers
{
    /// <summary>
    /// One instance holds the loaded fonts and the state of the build in progress. A build
    /// overwrites PdfStream, DocRef and WriterRef, so builds on the same instance have to run one
    /// after another and not overlap.
    /// </summary>
    internal class PdfCreater
    {
        /// <summary>
        /// Folder the fonts are loaded from. Setting this property alone does not reload Fonts;
        /// ChangeFontsDirPath sets it and reloads in one step.
        /// </summary>
        internal string FontDirPath { get; set; }
        /// <summary>
        /// Output stream of the current build. The using block in CreateDocument or
        /// CreateFileStream opens it, and Close shuts it at the end of that block.
        /// </summary>
        internal FileStream PdfStream { get; set; }
        /// <summary>
        /// Document of the current build. It is replaced on every build, and CreateHeader writes
        /// into it only while it is open.
        /// </summary>
        internal Document DocRef { get; set; }
        /// <summary>
        /// Ties DocRef to PdfStream and carries the page event. Close shuts it after the document
        /// and before the stream.
        /// </summary>
        private PdfWriter WriterRef { get; set; }
        /// <summary>
        /// CreateHeader compares this exactly and case-sensitively with the English bar label to
        /// pick the passed background. Any other text, such as "passed" or "Passed " with a
        /// trailing space, gets the failed colour.
        /// </summary>
        private readonly string PassedText = "Passed";
        /// <summary>
        /// Font set read by every cell builder and handed to the page event. ChangeFontsDirPath
        /// replaces it as a whole.
        /// </summary>
        internal FontProperties Fonts = null;

        internal PdfCreater()
        {
            // Path.GetDirectoryName of the working directory yields its parent, so a working
            // directory of /srv/app/bin gives /srv/app/Fonts. The result depends on where the
            // process is started from, not on where the assembly lies. At a root directory the
            // parent is null and Path.Combine throws ArgumentNullException.
            string executableLocation = Path.GetDirectoryName(Environment.CurrentDirectory);
            FontDirPath = Path.Combine(executableLocation, "Fonts");

            // Fonts are loaded once here, from the folder just computed, and every later build of
            // this instance reuses them.
            Fonts = new FontProperties(FontDirPath);
        }

        /// <summary>
        /// Writes the whole report to filePath and creates or truncates the file. The steps have a
        /// fixed order: the writer and the page event are set before Open, the content is added
        /// after Open, and Close comes last inside the using block.
        /// </summary>
        internal void CreateDocument(DocumentViewModel DocumentModel, string filePath)
        {
            // The using block disposes the stream even when a builder throws. On success Close has
            // already shut it, and the second close by Dispose does nothing.
            using (PdfStream = new FileStream(filePath, FileMode.Create))
            {
                // A new Document is made for every build with A4 size and the PageConstants
                // margins, so no page state carries over from an earlier build on this instance.
                DocRef = new Document(PageSize.A4, PageConstants.PAGE_LEFT_MARGIN, PageConstants.PAGE_RIGHT_MARGIN, PageConstants.PAGE_TOP_MARGIN, PageConstants.PAGE_BOTTOM_MARGIN);

                // GetInstance binds the writer to this document and stream. It has to run before
                // Open, otherwise the document has no writer to send its pages to.
                WriterRef = PdfWriter.GetInstance(DocRef, PdfStream);

                // The event is attached before Open so it receives the events of the first page as
                // well as the later ones. It gets the page header and footer models and the shared
                // fonts.
                WriterRef.PageEvent = new PdfCreaterEvents(DocumentModel.PageHeader, DocumentModel.PageFooter, Fonts);

                // Open starts the first page. CreateHeader checks IsOpen, so without this step the
                // header would be skipped and nothing written.
                DocRef.Open();

                // Content flows in call order, so the header table comes first on page one and the
                // mistake tables follow it from below the header.
                CreateHeader(DocumentModel.Header);
                CreateDetails(DocumentModel.Details);

                // Ends the last content page before the document is closed.
                DocRef.NewPage();

                // Close runs inside the using block so the document and the writer finish the file
                // while the stream is still open.
                Close();
            }
        }

        /// <summary>
        /// Builds the same document as CreateDocument and returns the written file opened for
        /// reading; the caller owns and must dispose it.
        /// </summary>
        internal FileStream CreateFileStream(DocumentViewModel DocumentModel, string filePath)
        {
            // Same build steps as CreateDocument. A change to one of the two sequences has to be
            // made in the other as well.
            using (PdfStream = new FileStream(filePath, FileMode.Create))
            {
                DocRef = new Document(PageSize.A4, PageConstants.PAGE_LEFT_MARGIN, PageConstants.PAGE_RIGHT_MARGIN, PageConstants.PAGE_TOP_MARGIN, PageConstants.PAGE_BOTTOM_MARGIN);

                WriterRef = PdfWriter.GetInstance(DocRef, PdfStream);

                WriterRef.PageEvent = new PdfCreaterEvents(DocumentModel.PageHeader, DocumentModel.PageFooter, Fonts);

                DocRef.Open();

                CreateHeader(DocumentModel.Header);
                CreateDetails(DocumentModel.Details);

                DocRef.NewPage();

                Close();
            }

            // The read stream is opened only after the using block has disposed the write stream,
            // so the caller gets the finished file, positioned at its start.
            return new FileStream(filePath, FileMode.Open, FileAccess.Read);
        }

        /// <summary>
        /// Switches the font folder and reloads Fonts from it. Only builds started after this call
        /// use the new fonts, because the page event and the cells read Fonts during a build.
        /// </summary>
        internal void ChangeFontsDirPath(string path)
        {
            this.FontDirPath = path;
            this.Fonts = new FontProperties(this.FontDirPath);
        }

        /// <summary>
        /// Builds the report header as one three-column table: a coloured left block with the
        /// titles, subtitles, reference and bar image, an empty narrow spacer, and a right block
        /// with the logo and label-value rows. Nothing is added when the document is not open.
        /// Every header sub-model read here has to be non-null, or a NullReferenceException stops
        /// the build.
        /// </summary>
        private void CreateHeader(HeaderViewModel header)
        {
            if (DocRef.IsOpen())
            {
                PdfPTable HeaderTable = new PdfPTable(3);
                // The widths are relative. On A4, which is 595 points wide, they come to 287.5, 20
                // and 287.5, and with WidthPercentage 100 set below they divide the space between
                // the margins in that ratio.
                HeaderTable.SetWidths(new float[] { (DocRef.PageSize.Width / 2 - 10), 20, (DocRef.PageSize.Width / 2) - 10 });

                PdfPTable tableCenter = new PdfPTable(1);

                // After the text, the next argument is passed to Phrase as its leading, 0 here.
                // Then come horizontal and vertical alignment, read with iText's values (0 left, 1
                // centre, 2 right, 4 top, 5 middle), and then top, left and right padding.
                PdfPTable titleArabic = CreateArabicCell(header.Title.AeValue, 0, Fonts.DRALADEX_Office_Bold_18ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)), 0, 5, 20, 0, 20);//Arabic Title
                // The English title uses horizontal alignment 2, right, with no top padding, so it
                // sits directly under the Arabic title, which has 20 points of top padding.
                PdfPTable titleEnglish = CreateEnglishCell(header.Title.EngValue, 0, Fonts.DRALADEX_Office_Bold_18ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)), 2, 5, 0, 0, 20);//English Title

                PdfPTable subTitleArabic = CreateArabicCell(header.SubTitle.AeValue, 0, Fonts.DRALADEX_Office_Regular_12ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_SUB_HEADER_TEXT_COLOR)), 0, 5, 10, 0, 20);//Arabic Sub Title
                PdfPTable subTitleEnglish = CreateEnglishCell(header.SubTitle.EngValue, 0, Fonts.DRALADEX_Office_Regular_12ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_SUB_HEADER_TEXT_COLOR)), 2, 5, 0, 0, 20);//English Sub Title

                PdfPTable subTitle2Arabic = CreateArabicCell(header.SubTitle2.AeValue, 0, Fonts.DRALADEX_Office_Regular_10ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_SUB_TEXT_COLOR)), 0, 5, 20, 20, 20);//Arabic Sub Title2
                PdfPTable subTitle2English = CreateEnglishCell(header.SubTitle2.EngValue, 0, Fonts.DRALADEX_Office_Regular_10ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_SUB_TEXT_COLOR)), 0, 5, 10, 20, 20);//English Sub Title2

                // Each nested table becomes one row of the single-column tableCenter. The rows
                // stack as Arabic title, English title, Arabic subtitle, English subtitle.
                tableCenter.AddCell(new BasePdfCell(titleArabic));
                tableCenter.AddCell(new BasePdfCell(titleEnglish));
                tableCenter.AddCell(new BasePdfCell(subTitleArabic));
                tableCenter.AddCell(new BasePdfCell(subTitleEnglish));

                // All Arabic second-subtitle lines come before all English ones: first the main
                // Arabic line and then the Arabic value of every SubTitle2List entry. An empty
                // list leaves only the main line, and a null list throws on foreach.
                tableCenter.AddCell(new BasePdfCell(subTitle2Arabic));
                foreach (var model in header.SubTitle2List)
                {
                    // The extra lines have zero top padding, so they sit directly under the main
                    // second subtitle, with 20 points of left and right padding.
                    PdfPTable subTitle2rest = CreateArabicCell(model.AeValue, 0, Fonts.DRALADEX_Office_Regular_10ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_SUB_TEXT_COLOR)), 0, 5, 0, 20, 20);
                    tableCenter.AddCell(new BasePdfCell(subTitle2rest));
                }

                // The English main line and the English values of the same list entries follow, in
                // the same order as the Arabic ones above.
                tableCenter.AddCell(new BasePdfCell(subTitle2English));
                foreach (var model in header.SubTitle2List)
                {
                    PdfPTable subTitle2restEng = CreateEnglishCell(model.EngValue, 0, Fonts.DRALADEX_Office_Regular_10ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_SUB_TEXT_COLOR)), 0, 5, 0, 20);
                    tableCenter.AddCell(new BasePdfCell(subTitle2restEng));
                }

                // Holds a 20-point spacer row and then the reference and bar-image block. It
                // becomes the last row of the left block.
                PdfPTable ContactTable = new PdfPTable(1);//Left

                PdfPTable Table1Left = new PdfPTable(2);
                PdfPTable Table11 = new PdfPTable(1);
                PdfPTable Table21 = new PdfPTable(1);

                PdfPTable BarImageLabelAe = CreateArabicCell(header.BarImageLabel.AeValue, 0, Fonts.DRALADEX_Office_Bold_10pt, 1, 5, 10);
                // The English bar label takes a bottom padding of 5 through the nine-argument
                // overload. Its other paddings are 0.
                PdfPTable BarImageLabelEng = CreateEnglishCell(header.BarImageLabel.EngValue, 0, Fonts.DRALADEX_Office_Bold_10pt, 1, 5, 0, 0, 0, 5);

                // Decodes the base64 bar image into a white cell that spans the width of its
                // table.
                PdfPTable BarImage = CreateCellBarImage(header.BarImage, 0, 1, 5, 10, 10, 10, 10);

                PdfPTable BookingNumberLabelAe = CreateArabicCell(header.ReferenceLabel.AeValue, 0, Fonts.DRALADEX_Office_Bold_10ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_REF_LABEL_TEXT_COLOR)), 0, 5, 60, 0, 10);
                PdfPTable BookingNumberLabelEng = CreateEnglishCell(header.ReferenceLabel.EngValue, 0, Fonts.DRALADEX_Office_Bold_10ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_REF_LABEL_TEXT_COLOR)), 2, 5, 0, 0, 10);
                // The reference number has no Arabic form, so it is written once, through the
                // English helper, right-aligned under the two labels.
                PdfPTable BookingNumberValue = CreateEnglishCell(header.ReferenceNumber, 0, Fonts.DRALADEX_Office_Bold_10ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_REF_TEXT_COLOR)), 2, 5, 0, 0, 10, 5);

                BarImageLabelAe.GetRow(0).GetCells()[0].Top = -30;
                Table11.AddCell(new BasePdfCell(BarImageLabelAe));
                Table11.AddCell(new BasePdfCell(BarImageLabelEng));
                // Table11 ends up with three rows: the Arabic label, the English label and the
                // image. The colour lines below rely on that order.
                Table11.AddCell(new BasePdfCell(BarImage));

                // The result comes from an exact string match. For example, a null label or any
                // text other than PassedText gets the failed colour.
                string color = header.BarImageLabel.EngValue == PassedText ? PageConstants.HEADER_TEST_PASSED_BG_COLOR : PageConstants.HEADER_TEST_FAILED_BG_COLOR;
                // Only rows 0 and 1, the two label rows, are tinted. Row 2 holds the bar image,
                // whose cell sets its own white background.
                Table11.GetRow(0).GetCells()[0].BackgroundColor = WebColors.GetRgbColor(color);
                Table11.GetRow(1).GetCells()[0].BackgroundColor = WebColors.GetRgbColor(color);

                Table21.AddCell(new BasePdfCell(BookingNumberLabelAe));
                Table21.AddCell(new BasePdfCell(BookingNumberLabelEng));
                Table21.AddCell(new BasePdfCell(BookingNumberValue));

                // The reference block goes on the left and the bar-image block on the right. On A4
                // their widths are 148.75 + 50 = 198.75 and 148.75 - 50 = 98.75 points, roughly 2
                // to 1.
                Table1Left.AddCell(new BasePdfCell(Table21));
                Table1Left.AddCell(new BasePdfCell(Table11));
                Table1Left.SetWidths(new float[] { (DocRef.PageSize.Width / 4) + 50, (DocRef.PageSize.Width / 4) - 50 });


                // An empty cell with a minimum height of 20 pushes the reference block down, away
                // from the subtitles above it.
                BasePdfCell emptyRows = new BasePdfCell();
                emptyRows.MinimumHeight = 20;
                ContactTable.AddCell(emptyRows);
                ContactTable.AddCell(new BasePdfCell(Table1Left));


                // The contact block is added after all the subtitle lines, so it always forms the
                // bottom of the coloured left column.
                tableCenter.AddCell(new BasePdfCell(ContactTable));

                PdfPTable logoImageCell = new PdfPTable(1);//Right

                // With seven arguments this selects the logo overload of CreateCellImage:
                // horizontal align 2, vertical 5, paddings top 0, left 0, right -22 and bottom 10.
                // The logo is scaled to the fixed PageConstants size.
                PdfPTable logo = CreateCellImage(header.LogoImage, 2, 5, 0, 0, -22, 10);
                // Arabic name label above the Arabic name in a right-to-left stack. The English
                // label and name follow as the next row.
                PdfPTable customerNameLabel = HeaderCell_1_1_Ae(header.CustomerNameLabel.AeValue, header.CustomerName.AeValue,
                    Fonts.DRALADEX_Office_Bold_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)),
                    Fonts.DRALADEX_Office_Light_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)));
                PdfPTable customerName = HeaderCell_1_1(header.CustomerNameLabel.EngValue,
                    header.CustomerName.EngValue,
                    Fonts.DRALADEX_Office_Bold_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)),
                    Fonts.DRALADEX_Office_Light_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)));
                // Rows built with HeaderCell_1_3 hold the English label, the value and the Arabic
                // label on one line, because these values have no Arabic form. Location and
                // examiner use HeaderCell_2_2 because their values exist in both languages.
                PdfPTable trafficCodeNumber = HeaderCell_1_3(header.TraficCodeNumberLabel.EngValue, header.TrafficCodeNumber, header.TraficCodeNumberLabel.AeValue,
                    Fonts.DRALADEX_Office_Bold_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)),
                    Fonts.DRALADEX_Office_Light_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)));
                PdfPTable testLocation = HeaderCell_2_2(header.TestLocationLabel.EngValue, header.TestLocation.EngValue, header.TestLocationLabel.AeValue, header.TestLocation.AeValue,
                    Fonts.DRALADEX_Office_Bold_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)),
                    Fonts.DRALADEX_Office_Light_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)));
                PdfPTable testDate = HeaderCell_1_3(header.TestDateLabel.EngValue, header.TestDate, header.TestDateLabel.AeValue,
                    Fonts.DRALADEX_Office_Bold_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)),
                    Fonts.DRALADEX_Office_Light_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)));
                PdfPTable testTimeTo = HeaderCell_1_3(header.TestTimeToLabel.EngValue, header.TestTimeTo, header.TestTimeToLabel.AeValue,
                    Fonts.DRALADEX_Office_Bold_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)),
                    Fonts.DRALADEX_Office_Light_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)));
                PdfPTable testDuration = HeaderCell_1_3(header.TestDurationLabel.EngValue, header.TestDuration, header.TestDurationLabel.AeValue,
                    Fonts.DRALADEX_Office_Bold_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)),
                    Fonts.DRALADEX_Office_Light_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)));
                PdfPTable numberOfMajorMistakes = HeaderCell_1_3(header.NumberOfMajorMistakesLabel.EngValue, header.NumberOfMajorMistakes, header.NumberOfMajorMistakesLabel.AeValue,
                    Fonts.DRALADEX_Office_Bold_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)),
                    Fonts.DRALADEX_Office_Light_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)));
                PdfPTable numberOfMinorMistakes = HeaderCell_1_3(header.NumberOfMinorMistakesLabel.EngValue, header.NumberOfMinorMistakes, header.NumberOfMinorMistakesLabel.AeValue,
                    Fonts.DRALADEX_Office_Bold_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)),
                    Fonts.DRALADEX_Office_Light_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)));
                PdfPTable examinerName = HeaderCell_2_2(header.ExaminerNameLabel.EngValue, header.ExaminerName.EngValue, header.ExaminerNameLabel.AeValue, header.ExaminerName.AeValue,
                    Fonts.DRALADEX_Office_Bold_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)),
                    Fonts.DRALADEX_Office_Light_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)));
                // All label rows share one pair of fonts: bold for the labels and light for the
                // values, both in the header text colour.
                PdfPTable idNumber = HeaderCell_1_3(header.IdNumberLabel.EngValue, header.IdNumber, header.IdNumberLabel.AeValue,
                    Fonts.DRALADEX_Office_Bold_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)),
                    Fonts.DRALADEX_Office_Light_8ptWithColor(FontProperties.GetBaseColor(PageConstants.HEADER_TEXT_COLOR)));

                // Add items to the logo side
                logoImageCell.AddCell(new BasePdfCell(logo));
                logoImageCell.AddCell(new BasePdfCell(customerNameLabel));
                logoImageCell.AddCell(new BasePdfCell(customerName));
                logoImageCell.AddCell(new BasePdfCell(trafficCodeNumber));
                logoImageCell.AddCell(new BasePdfCell(testLocation));
                logoImageCell.AddCell(new BasePdfCell(testDate));
                logoImageCell.AddCell(new BasePdfCell(testTimeTo));
                logoImageCell.AddCell(new BasePdfCell(testDuration));
                logoImageCell.AddCell(new BasePdfCell(numberOfMajorMistakes));
                logoImageCell.AddCell(new BasePdfCell(numberOfMinorMistakes));
                logoImageCell.AddCell(new BasePdfCell(examinerName));
                logoImageCell.AddCell(new BasePdfCell(idNumber));

                // tableCenter becomes the left column and receives the background colour. The
                // right column keeps the default background of its cell.
                BasePdfCell RowLeftSide = new BasePdfCell(tableCenter);
                BasePdfCell RowRightSide = new BasePdfCell(logoImageCell);

                RowLeftSide.BackgroundColor = WebColors.GetRgbColor(PageConstants.HEADER_TOP_LEFT_BG_COLOR);

                // With 100 percent the relative widths set above scale to the full width between
                // the page margins.
                HeaderTable.WidthPercentage = 100;
                HeaderTable.AddCell(RowLeftSide);
                // The empty cell fills the narrow middle column. Without it the right block would
                // land in the 20-point spacer column instead of the third one.
                HeaderTable.AddCell(new BasePdfCell());
                HeaderTable.AddCell(RowRightSide);

                //Add header table
                DocRef.Add(HeaderTable);
            }
        }

        /// <summary>
        /// Prints the mistakes from the first element of each mistakes array and then the notes.
        /// Both arrays need at least one element or the index throws IndexOutOfRangeException, and
        /// a null array throws NullReferenceException.
        /// </summary>
        private void CreateDetails(DetailViewModel model)
        {
            // Create paging vars
            bool isFirstPage = false;
            // isFirstPage stays false because none of the called methods assign it, so the notes
            // heading is printed without the extra top padding.
            int itemNumber = 0;

            // Minor and major mistakes go through one paged list, so the major section continues
            // on the same page right after the minor one, not on a fresh page.
            PrintsMistakes(model.MinorMistakes[0], model.MajorMistakes[0], ref isFirstPage);
            // The notes come after the last mistakes table and follow it wherever it ended. They
            // take no part in the mistakes paging.
            PrintNotesDetails(model.Notes, ref isFirstPage, ref itemNumber);
        }

        private void CreatePageHeader() { }

        private void CreatePageFooter(PageFooterViewModel model) { }

        /// <summary>
        /// Closes in dependency order: the document first, so that the writer finishes the PDF into
        /// the stream, then the writer, then the stream itself.
        /// </summary>
        private void Close()
        {
            DocRef.Close();

            WriterRef.Close();

            PdfStream.Close();
        }

        private void PrintMinorMistakesDetails(MinorMistakesViewModel[] model, out bool isFirstPage, out int lastItemNumber)
        {
            isFirstPage = false;
            lastItemNumber = 0;

            PdfPTable tableCenter = new PdfPTable(1);
            tableCenter.WidthPercentage = 100;

            var container = model[0];
            var totalCategories = container.Categories.Length;
            var isLastPage = false;
            var categoryCounter = 0;
            var itemNumber = 0;

            PrintMistakesHeader(container.Title, container.RecurrenceLabel, tableCenter, ref itemNumber, false);

            for (var i = 1; i <= totalCategories; i++)
            {
                var category = container.Categories[categoryCounter];
                var categoryItems = category.List.Length;

                PrintMistakesSubHeader(category.Name, tableCenter, ref itemNumber);

                for (var j = 1; j <= categoryItems; j++)
                {
                    var currentIndex = j - 1;
                    var currentItem = category.List[currentIndex];
                    var recurrence = category.RecurrenceList[currentIndex];

                    var cellItem = CreateDetailCell_1_3(currentItem.EngValue, recurrence, currentItem.AeValue, Fonts.DRALADEX_Office_Light_8pt);
                    tableCenter.AddCell(new BasePdfCell(cellItem));

                    var restItems = !isFirstPage ? (itemNumber % PageConstants.DETAIL_LINES_PER_FIRSTPAGE) : (itemNumber % PageConstants.DETAIL_LINES_PER_PAGE);
                    var canPrintOnSamepage = restItems == 0;
                    var canPrintLastItem = itemNumber <= PageConstants.DETAIL_LINES_PER_PAGE && j == categoryItems;

                    if (canPrintOnSamepage || canPrintLastItem)
                    {
                        itemNumber = 0;

                        if (!isFirstPage)
                            isFirstPage = true;

                        DocRef.Add(tableCenter);
                        DocRef.NewPage();

                        tableCenter = new PdfPTable(1);
                        tableCenter.WidthPercentage = 100;

                        if (!canPrintLastItem)
                        {
                            PrintMistakesHeader(container.Title, container.RecurrenceLabel, tableCenter, ref itemNumber, true);
                            PrintMistakesSubHeader(category.Name, tableCenter, ref itemNumber);
                        }
                    }

                    itemNumber++;
                }

                if (i == totalCategories && itemNumber % PageConstants.DETAIL_LINES_PER_PAGE > 0)
                {
                    isLastPage = true;
                }

                categoryCounter++;
            }

            if (!isFirstPage | isLastPage)
                DocRef.Add(tableCenter);

            lastItemNumber = itemNumber;
        }

        private void PrintMajorMistakesDetails(MajorMistakesViewModel[] model, ref bool isFirstPage, ref int lastItemNumber)
        {
            PdfPTable tableCenter = new PdfPTable(1);
            tableCenter.WidthPercentage = 100;

            var container = model[0];
            var totalCategories = container.Categories.Length;
            var isLastPage = false;
            var categoryCounter = 0;
            var itemNumber = lastItemNumber;

            PrintMistakesHeader(container.Title, container.RecurrenceLabel, tableCenter, ref itemNumber, isFirstPage);

            for (var i = 1; i <= totalCategories; i++)
            {
                var category = container.Categories[categoryCounter];
                var categoryItems = category.List.Length;

                var isLastPageItem = (itemNumber == 19);//to not print subhealder(excample: driving style)

                if (!isLastPageItem)
                    PrintMistakesSubHeader(category.Name, tableCenter, ref itemNumber);

                for (var j = 1; j <= categoryItems; j++)
                {
                    var currentIndex = j - 1;
                    var currentItem = category.List[currentIndex];
                    var recurrence = category.RecurrenceList[currentIndex];

                    var cellItem = CreateDetailCell_1_3(currentItem.EngValue, recurrence, currentItem.AeValue, Fonts.DRALADEX_Office_Light_8pt);
                    tableCenter.AddCell(new BasePdfCell(cellItem));

                    var restItems = !isFirstPage ? (itemNumber % PageConstants.DETAIL_LINES_PER_FIRSTPAGE) : (itemNumber % PageConstants.DETAIL_LINES_PER_PAGE);
                    var canPrintOnSamepage = restItems == 0;
                    var canPrintLastItem = itemNumber <= PageConstants.DETAIL_LINES_PER_PAGE && j == categoryItems;

                    if (canPrintOnSamepage && canPrintLastItem)
                    {
                        itemNumber = 0;

                        if (!isFirstPage)
                            isFirstPage = true;

                        DocRef.Add(tableCenter);
                        DocRef.NewPage();

                        tableCenter = new PdfPTable(1);
                        tableCenter.WidthPercentage = 100;

                        if (!canPrintLastItem)
                        {
                            PrintMistakesHeader(container.Title, container.RecurrenceLabel, tableCenter, ref itemNumber, true);
                            PrintMistakesSubHeader(category.Name, tableCenter, ref itemNumber);
                        }
                    }

                    itemNumber++;
                }

                if (i == totalCategories && itemNumber % PageConstants.DETAIL_LINES_PER_PAGE > 0)
                {
                    isLastPage = true;
                }

                categoryCounter++;
            }

            if (!isFirstPage | isLastPage)
                DocRef.Add(tableCenter);

            lastItemNumber = itemNumber;
        }

        /// <summary>
        /// Adds the notes heading, the notes text and one blank two-column row as a separate table
        /// after the mistakes. A null notes model adds nothing to the document.
        /// </summary>
        private void PrintNotesDetails(NotesViewModel notes, ref bool isFirstPage, ref int lastItemNumber)
        {
            if (notes != null)
            {
                PdfPTable tableCenter = new PdfPTable(1);
                tableCenter.WidthPercentage = 100;

                var itemNumber = lastItemNumber;

                // The four-argument subheader overload is used here, so the heading gets
                // DOCUMENT_TOP_MARGIN as top padding only when isFirstPage is true.
                PrintMistakesSubHeader(notes.Label, tableCenter, ref itemNumber, isFirstPage);

                PdfPTable notesCell = CreateCell_1_2(notes.Notes.EngValue, notes.Notes.AeValue, Fonts.DRALADEX_Office_Light_8ptWithColor(FontProperties.GetBaseColor(PageConstants.LINE_TEXT_COLOR)));
                // The blank row is one more line at least NOTES_HEIGHT tall, which leaves space
                // below the notes text.
                PdfPTable notesCellEmptyLine = CreateCell_1_2(string.Empty, string.Empty, Fonts.DRALADEX_Office_Light_8ptWithColor(FontProperties.GetBaseColor(PageConstants.LINE_TEXT_COLOR)));

                tableCenter.AddCell(new BasePdfCell(notesCell));
                tableCenter.AddCell(new BasePdfCell(notesCellEmptyLine));

                DocRef.Add(tableCenter);
            }
        }

        /// <summary>
        /// Adds a section title row: the English title on the left, the recurrence label in both
        /// languages in the middle, and the Arabic title on the right. With requiredTopPadding the
        /// row uses DOCUMENT_TOP_MARGIN as top padding instead of LINE_HEADER_TOP_PADDING;
        /// PrintsMistakes uses that form for the title repeated at the top of a new page. The
        /// counter goes up by one for each row added.
        /// </summary>
        private void PrintMistakesHeader(ValueViewModel mistakeModel, ValueViewModel recurrenceModel, PdfPTable container, ref int itemNumber, bool requiredTopPadding)
        {
            PdfPTable MistakeHeader = requiredTopPadding ? CreateHeaderCell_1_3(mistakeModel.EngValue, recurrenceModel.EngValue, recurrenceModel.AeValue, mistakeModel.AeValue,
                                                                    Fonts.DRALADEX_Office_Bold_8ptWithColor(FontProperties.GetBaseColor(PageConstants.LINE_HEADER_COLOR)), PageConstants.DOCUMENT_TOP_MARGIN) :
                                                         CreateHeaderCell_1_3(mistakeModel.EngValue, recurrenceModel.EngValue, recurrenceModel.AeValue, mistakeModel.AeValue,
                                                                    Fonts.DRALADEX_Office_Bold_8ptWithColor(FontProperties.GetBaseColor(PageConstants.LINE_HEADER_COLOR)));
            container.AddCell(new BasePdfCell(MistakeHeader));
            itemNumber += 1;
        }

        /// <summary>
        /// Adds a category row, English on the left and Arabic on the right, with
        /// LINE_HEADER_TOP_PADDING, and counts one more row.
        /// </summary>
        private void PrintMistakesSubHeader(ValueViewModel mistakeModel, PdfPTable container, ref int itemNumber)
        {
            PdfPTable MistakeHeader = CreateHeaderCell_1_2(mistakeModel.EngValue, mistakeModel.AeValue,
                                                           Fonts.DRALADEX_Office_Bold_8ptWithColor(FontProperties.GetBaseColor(PageConstants.LINE_HEADER_COLOR)));
            container.AddCell(new BasePdfCell(MistakeHeader));
            itemNumber += 1;
        }

        private void PrintCategory(ValueViewModel mistakeModel, ValueViewModel recurrenceModel, PdfPTable container, ref int itemNumber, bool requiredTopPadding)
        {
            PdfPTable MistakeHeader = requiredTopPadding ? CreateHeaderCell_1_3(mistakeModel.EngValue,
                                                                            recurrenceModel.EngValue, recurrenceModel.AeValue, mistakeModel.AeValue,
                                                                            Fonts.DRALADEX_Office_Bold_8pt, PageConstants.DOCUMENT_TOP_MARGIN) :
                                                           CreateHeaderCell_1_3(mistakeModel.EngValue,
                                                                            recurrenceModel.EngValue, recurrenceModel.AeValue, mistakeModel.AeValue,
                                                                            Fonts.DRALADEX_Office_Bold_8pt);
            container.AddCell(new BasePdfCell(MistakeHeader));
            itemNumber += 1;
        }

        /// <summary>
        /// Produces the same row as the three-argument overload. With requiredTopPadding it passes
        /// a left padding of 0 and DOCUMENT_TOP_MARGIN as top padding to the five-argument
        /// CreateHeaderCell_1_2.
        /// </summary>
        private void PrintMistakesSubHeader(ValueViewModel mistakeModel, PdfPTable container, ref int itemNumber, bool requiredTopPadding)
        {
            PdfPTable MistakeHeader = requiredTopPadding ? CreateHeaderCell_1_2(mistakeModel.EngValue, mistakeModel.AeValue,
                                                           Fonts.DRALADEX_Office_Bold_8ptWithColor(FontProperties.GetBaseColor(PageConstants.LINE_HEADER_COLOR)), 0, PageConstants.DOCUMENT_TOP_MARGIN) :
                                                           CreateHeaderCell_1_2(mistakeModel.EngValue, mistakeModel.AeValue,
                                                           Fonts.DRALADEX_Office_Bold_8ptWithColor(FontProperties.GetBaseColor(PageConstants.LINE_HEADER_COLOR)));
            container.AddCell(new BasePdfCell(MistakeHeader));
            itemNumber += 1;
        }

        private void PrintMajorMistakesHeader(MajorMistakesViewModel model, PdfPTable container)
        {
            PdfPTable MistakeHeader = CreateHeaderCell_1_3(model.Title.EngValue, model.RecurrenceLabel.EngValue, model.RecurrenceLabel.AeValue, model.Title.AeValue,
                                                            Fonts.DRALADEX_Office_Bold_8pt);
            container.AddCell(new BasePdfCell(MistakeHeader));
        }

        /// <summary>
        /// Flattens the minor mistakes into print order: the title, then for each category its
        /// subtitle followed by its items. Each subtitle's Parent is the title and each item's
        /// Parent is its subtitle, and a page break later follows these links to find the headings
        /// to repeat. A null model gives an empty array, and null or empty categories or lists add
        /// no lines.
        /// </summary>
        private LineViewModel[] PrepareMinorMistakesLinesModel(MinorMistakesViewModel model)
        {
            List<LineViewModel> lines = new List<LineViewModel>();

            if (model != null)
            {
                // The title line carries the recurrence label as RecurrenceName. PrintsMistakes
                // shows it again whenever the title is repeated after a break.
                var title = AddNewLine(model.Title, model.RecurrenceLabel, null, true, false, null, false, false);
                lines.Add(title);

                if (model.Categories != null && model.Categories.Length > 0)
                {
                    for (int ct = 0; ct < model.Categories.Length; ct++)
                    {
                        var item = model.Categories[ct];

                        var subtitle = AddNewLine(item.Name, null, null, false, true, title, false, false);
                        lines.Add(subtitle);

                        if (item.List != null && item.List.Length > 0)
                        {
                            for (int l = 0; l < item.List.Length; l++)
                            {
                                var name = item.List[l];
                                // RecurrenceList is read at the same index as List, so it has to
                                // be at least as long, or IndexOutOfRangeException is thrown. When
                                // List has items and RecurrenceList is null, a
                                // NullReferenceException is thrown.
                                var recurrence = item.RecurrenceList[l];

                                var mistake = AddNewLine(name, null, recurrence, false, false, subtitle, false, false);
                                lines.Add(mistake);
                            }
                        }
                    }
                }
            }

            return lines.ToArray();
        }

        /// <summary>
        /// Applies the same flattening, line for line, to the major mistakes. MergeLinesAndPaging
        /// appends these lines after the minor ones.
        /// </summary>
        private LineViewModel[] PrepareMajorMistakesLinesModel(MajorMistakesViewModel model)
        {
            List<LineViewModel> lines = new List<LineViewModel>();

            if (model != null)
            {
                var title = AddNewLine(model.Title, model.RecurrenceLabel, null, true, false, null, false, false);
                lines.Add(title);

                if (model.Categories != null && model.Categories.Length > 0)
                {
                    for (int ct = 0; ct < model.Categories.Length; ct++)
                    {
                        var item = model.Categories[ct];

                        var subtitle = AddNewLine(item.Name, null, null, false, true, title, false, false);
                        lines.Add(subtitle);

                        if (item.List != null && item.List.Length > 0)
                        {
                            for (int l = 0; l < item.List.Length; l++)
                            {
                                var name = item.List[l];
                                var recurrence = item.RecurrenceList[l];

                                var mistake = AddNewLine(name, null, recurrence, false, false, subtitle, false, false);
                                lines.Add(mistake);
                            }
                        }
                    }
                }
            }

            return lines.ToArray();

        }

        /// <summary>
        /// Joins the minor and major lines and decides where pages break. A counter starting at 1
        /// counts the lines as they are read. When it reaches the page size, 15 before the first
        /// break and 21 after, a plain item becomes a break line and the counter restarts. A
        /// heading at that point is dropped and the counter held back. A heading one line before
        /// the page size is dropped too. The dropped headings are not lost, because PrintsMistakes
        /// repeats an item's title and category after each break.
        /// </summary>
        private LineViewModel[] MergeLinesAndPaging(LineViewModel[] minorMistakes, LineViewModel[] majorMistakes, ref bool isFirstPage)
        {
            List<LineViewModel> lines = new List<LineViewModel>();
            List<LineViewModel> linesToPrint = new List<LineViewModel>();

            lines.AddRange(minorMistakes);
            lines.AddRange(majorMistakes);

            // Starting at 1 puts the first break on the line counted 15, so the lines counted 1 to
            // 14 fill the first page, dropped headings included.
            var itemsNumber = 1;
            var isSecondPage = false;

            for (int i = 0; i < lines.Count; i++)
            {
                var item = lines[i];

                // isSecondPage flips only once, at the first break. After that, every break uses
                // the 21-line size, and each break resets the counter.
                var itemsPerPage = !isSecondPage ? 15 : 21;
                // Example: on the first page, a line read with the counter at 15 gives 15 % 15 =
                // 0. After that break the break item counts as 1 and the next break comes at 21,
                // so each later page holds 20 counted lines plus the two repeated headings.
                var restItems = itemsNumber % itemsPerPage;

                var canPrintOnSamepage = restItems == 0;

                var isLastItemOnFirstPage = item.IsCategory && itemsNumber == (itemsPerPage - 1);//to not print category.excample: if CATEOGERY NAME is last item that need to move it to next page
                var isLastItemOnNewPage = item.IsSubCategory && itemsNumber == (itemsPerPage - 1);

                // Dropping a heading only sets Skip. The counter still advances below, so a
                // dropped heading still uses one position on the page count.
                if (isLastItemOnFirstPage | isLastItemOnNewPage)
                    item.Skip = true;

                if (canPrintOnSamepage)
                {
                    // The decrement here and the increment below leave the counter at the page
                    // size. The next line then meets the same zero remainder, so the break moves
                    // forward to the next plain item.
                    if (item.IsCategory | item.IsSubCategory)
                    {
                        itemsNumber--;//To create new page with categoryName or SubCategory 

                        item.Skip = true;//Skip this row from printing,until find correct page

                    }
                    else
                    {
                        if (!isSecondPage)
                        {
                            isSecondPage = true;
                        }
                        // The counter is reset to 0 and the increment below makes it 1.
                        // Counting on every new page therefore starts the same way as on the
                        // first.
                        itemsNumber = 0;//reset items cout

                        // Break lines stay in the output. PrintsMistakes starts the new page when
                        // it reaches one.
                        item.IsPageBreak = true;
                    }
                }

                // IsFirstPage receives isSecondPage, so it is false for lines before the first
                // break and true from the break line on.
                item.IsFirstPage = isSecondPage;
                // update the items number
                itemsNumber++;

                // Lines that are not skipped are returned in input order.
                if (!item.Skip)
                {
                    linesToPrint.Add(item);
                }
                else if (item.IsPageBreak)//copy the category and subtitle align
                {
                    linesToPrint.Add(item.Parent.Parent);
                    linesToPrint.Add(item.Parent);
                }
            }

            return linesToPrint.ToArray();
        }

        /// <summary>
        /// Passes the lines and the flag through to MergeLinesAndPaging unchanged.
        /// </summary>
        private LineViewModel[] PrepareMistakesModel(LineViewModel[] minorMistakes, LineViewModel[] majorMistakes, ref bool isFirstPage)
        {
            return MergeLinesAndPaging(minorMistakes, majorMistakes, ref isFirstPage);
        }

        /// <summary>
        /// Turns the paged lines into one-column tables, one table per page. At each break it adds
        /// the current table, starts a new page and a new table, repeats the break item's title and
        /// category, and then prints the item. The last table is added only if it has rows, so
        /// nothing is written when both models give no lines.
        /// </summary>
        private void PrintsMistakes(MinorMistakesViewModel minorMistakes, MajorMistakesViewModel majorMistakes, ref bool isFirstPage)
        {
            PdfPTable mistakesTable = new PdfPTable(1);
            mistakesTable.WidthPercentage = 100;

            var minorMistakesLines = PrepareMinorMistakesLinesModel(minorMistakes);
            var majorMistakesLines = PrepareMajorMistakesLinesModel(majorMistakes);

            var convertedLinesToAdd = PrepareMistakesModel(minorMistakesLines, majorMistakesLines, ref isFirstPage);

            // The heading helpers count this up, but no step in this loop reads it.
            var itemNumber = 1;

            for (int l = 0; l < convertedLinesToAdd.Length; l++)
            {
                var line = convertedLinesToAdd[l];

                // A line marked Skip prints nothing, wherever it appears in the returned array.
                if (line.Skip) //if this line was copied
                    continue;

                if (line.IsCategory)
                {
                    // In this loop a section title never gets the extra top padding.
                    PrintMistakesHeader(line.Name, line.RecurrenceName, mistakesTable, ref itemNumber, false);
                }
                else if (line.IsSubCategory)
                {
                    PrintMistakesSubHeader(line.Name, mistakesTable, ref itemNumber);
                }
                else if (line.IsPageBreak)
                {
                    // The table built so far is added before NewPage, so its rows close the
                    // current page.
                    DocRef.Add(mistakesTable);
                    DocRef.NewPage();

                    mistakesTable = new PdfPTable(1);
                    mistakesTable.WidthPercentage = 100;

                    // Parent.Parent is the section title and Parent the category, both linked when
                    // the lines were prepared. A break line is always a plain item, so both links
                    // are set.
                    var grandParent = line.Parent.Parent;
                    var parent = line.Parent;

                    PrintMistakesHeader(grandParent.Name, grandParent.RecurrenceName, mistakesTable, ref itemNumber, true);
                    PrintMistakesSubHeader(parent.Name, mistakesTable, ref itemNumber);

                    // The true argument gives this item the first-line padding, because it now
                    // follows the repeated category row.
                    PdfPTable cellItem = CreateDetailCell_1_3(line.Name.EngValue, line.RecurrenceValue, line.Name.AeValue, Fonts.DRALADEX_Office_Light_8ptWithColor(FontProperties.GetBaseColor(PageConstants.LINE_TEXT_COLOR)), true);
                    mistakesTable.AddCell(new BasePdfCell(cellItem));
                }
                else
                {
                    // The first printed line is always a title, since the counter starts at 1 and
                    // a title there is never dropped. An item therefore always has a line before
                    // it.
                    var prevLine = convertedLinesToAdd[l - 1];
                    // prevLine.IsSubCategory gives the first item under each category its extra
                    // top padding. Later items of that category get none.
                    PdfPTable cellItem = CreateDetailCell_1_3(line.Name.EngValue, line.RecurrenceValue, line.Name.AeValue, Fonts.DRALADEX_Office_Light_8ptWithColor(FontProperties.GetBaseColor(PageConstants.LINE_TEXT_COLOR)), prevLine.IsSubCategory);
                    mistakesTable.AddCell(new BasePdfCell(cellItem));
                }
            }

            // Skips adding an empty table, for example when both models were null.
            if (mistakesTable.Rows.Count > 0)
            {
                DocRef.Add(mistakesTable);
            }
        }

        private void PrintsMistakes1(MinorMistakesViewModel minorMistakes, MajorMistakesViewModel majorMistakes, ref bool isFirstPage)
        {
            PdfPTable mistakesTable = new PdfPTable(1);
            mistakesTable.WidthPercentage = 100;

            var minorMistakesLines = PrepareMinorMistakesLinesModel(minorMistakes);
            var majorMistakesLines = PrepareMajorMistakesLinesModel(majorMistakes);

            var convertedLinesToAdd = PrepareMistakesModel(minorMistakesLines, majorMistakesLines, ref isFirstPage);

            var itemNumber = 1;

            for (int l = 0; l < convertedLinesToAdd.Length; l++)
            {
                var line = convertedLinesToAdd[l];

                if (line.IsCategory)
                {
                    PrintMistakesHeader(line.Name, line.RecurrenceName, mistakesTable, ref itemNumber, false);
                }
                else if (line.IsSubCategory)
                {
                    PrintMistakesSubHeader(line.Name, mistakesTable, ref itemNumber);
                }
                else if (line.IsPageBreak)
                {
                    DocRef.Add(mistakesTable);
                    DocRef.NewPage();

                    mistakesTable = new PdfPTable(1);
                    mistakesTable.WidthPercentage = 100;
                }
                else
                {
                    var prevLine = convertedLinesToAdd[l - 1];

                    PdfPTable cellItem = CreateDetailCell_1_3(line.Name.EngValue, line.RecurrenceValue, line.Name.AeValue, Fonts.DRALADEX_Office_Light_8pt, prevLine.IsSubCategory);
                    mistakesTable.AddCell(new BasePdfCell(cellItem));
                }

            }

            if (mistakesTable.Rows.Count > 0)
            {
                DocRef.Add(mistakesTable);
            }
        }

        /// <summary>
        /// Builds one line. Every caller here passes false for isNewPage and isFirstPage, and
        /// MergeLinesAndPaging sets those flags later.
        /// </summary>
        private LineViewModel AddNewLine(ValueViewModel name, ValueViewModel recurrenceName, string recurrenceValue, bool isCategory, bool isSubCategory, LineViewModel parent, bool isNewPage, bool isFirstPage)
        {
            return new LineViewModel
            {
                Name = name,
                IsCategory = isCategory,
                IsSubCategory = isSubCategory,
                RecurrenceName = recurrenceName,
                RecurrenceValue = recurrenceValue,
                IsPageBreak = isNewPage,
                IsFirstPage = isFirstPage,
                Parent = parent
            };
        }

        /// <summary>
        /// Wraps the text in a one-cell table so the run direction can be set for each block. The
        /// padding argument is passed to Phrase as its leading, not used as cell padding.
        /// </summary>
        private PdfPTable CreateCell(string text, int padding, iTextSharp.text.Font font, int HAlign, int VAligh, int TableDirection)
        {
            PdfPTable table = new PdfPTable(1);
            table.RunDirection = TableDirection;

            PdfPCell cell1 = new BasePdfCell(new Phrase(padding, text, font), HAlign, VAligh);

            table.AddCell(cell1);

            return table;
        }
        private PdfPTable CreateCellWithCellRef(string text, int padding, iTextSharp.text.Font font, int HAlign, int VAligh, int TableDirection, PdfPCell cellReff)
        {
            PdfPTable table = new PdfPTable(1);
            table.RunDirection = TableDirection;

            PdfPCell cell1 = new BasePdfCell(new Phrase(padding, text, font), HAlign, VAligh);
            cellReff = cell1;

            table.AddCell(cell1);

            return table;
        }
        /// <summary>
        /// Adds a top padding to the base form. The later overloads each add one more side in the
        /// order left, right, bottom.
        /// </summary>
        private PdfPTable CreateCell(string text, int padding, iTextSharp.text.Font font, int HAlign, int VAligh, int TableDirection, int topPading)
        {
            PdfPTable table = new PdfPTable(1);
            table.RunDirection = TableDirection;

            PdfPCell cell1 = new BasePdfCell(new Phrase(padding, text, font), HAlign, VAligh);
            cell1.PaddingTop = topPading;

            table.AddCell(cell1);

            return table;
        }
        private PdfPTable CreateCellWithCellRef(string text, int padding, iTextSharp.text.Font font, int HAlign, int VAligh, int TableDirection, int topPading, PdfPCell cellReff)
        {
            PdfPTable table = new PdfPTable(1);
            table.RunDirection = TableDirection;

            PdfPCell cell1 = new BasePdfCell(new Phrase(padding, text, font), HAlign, VAligh);
            cell1.PaddingTop = topPading;

            cellReff = cell1;
            table.AddCell(cell1);

            return table;
        }
        private PdfPTable CreateCell(string text, int padding, iTextSharp.text.Font font, int HAlign, int VAligh, int TableDirection, int topPading, int leftPadding)
        {
            PdfPTable table = new PdfPTable(1);
            table.RunDirection = TableDirection;

            PdfPCell cell1 = new BasePdfCell(new Phrase(padding, text, font), HAlign, VAligh);
            // These assignments run after BasePdfCell is built, so they replace whatever the
            // constructor set for those sides.
            cell1.PaddingTop = topPading;
            cell1.PaddingLeft = leftPadding;

            table.AddCell(cell1);

            return table;
        }
        private PdfPTable CreateCellWithCellRef(string text, int padding, iTextSharp.text.Font font, int HAlign, int VAligh, int TableDirection, int topPading, int leftPadding, PdfPCell cellReff)
        {
            PdfPTable table = new PdfPTable(1);
            table.RunDirection = TableDirection;

            PdfPCell cell1 = new BasePdfCell(new Phrase(padding, text, font), HAlign, VAligh);
            cell1.PaddingTop = topPading;
            cell1.PaddingLeft = leftPadding;

            cellReff = cell1;
            table.AddCell(cell1);

            return table;
        }
        private PdfPTable CreateCell(string text, int padding, iTextSharp.text.Font font, int HAlign, int VAligh, int TableDirection, int topPading, int leftPadding, int rightPadding)
        {
            PdfPTable table = new PdfPTable(1);
            table.RunDirection = TableDirection;

            PdfPCell cell1 = new BasePdfCell(new Phrase(padding, text, font), HAlign, VAligh);
            cell1.PaddingTop = topPading;
            cell1.PaddingLeft = leftPadding;
            cell1.PaddingRight = rightPadding;

            table.AddCell(cell1);

            return table;
        }
        private PdfPTable CreateCell(string text, int padding, iTextSharp.text.Font font, int HAlign, int VAligh, int TableDirection, int topPading, int leftPadding, int rightPadding, PdfPCell cellReff)
        {
            PdfPTable table = new PdfPTable(1);
            table.RunDirection = TableDirection;

            PdfPCell cell1 = new BasePdfCell(new Phrase(padding, text, font), HAlign, VAligh);
            cell1.PaddingTop = topPading;
            cell1.PaddingLeft = leftPadding;
            cell1.PaddingRight = rightPadding;

            cellReff = cell1;
            table.AddCell(cell1);

            return table;
        }
        private PdfPTable CreateCell(string text, int padding, iTextSharp.text.Font font, int HAlign, int VAligh, int TableDirection, int topPading, int leftPadding, int rightPadding, int bottomPadding)
        {
            PdfPTable table = new PdfPTable(1);
            table.RunDirection = TableDirection;

            PdfPCell cell1 = new BasePdfCell(new Phrase(padding, text, font), HAlign, VAligh);
            cell1.PaddingTop = topPading;
            cell1.PaddingLeft = leftPadding;
            cell1.PaddingRight = rightPadding;
            cell1.PaddingBottom = bottomPadding;

            table.AddCell(cell1);

            return table;
        }
        private PdfPTable CreateCellWithCellRef(string text, int padding, iTextSharp.text.Font font, int HAlign, int VAligh, int TableDirection, int topPading, int leftPadding, int rightPadding, int bottomPadding, PdfPCell cellReff)
        {
            PdfPTable table = new PdfPTable(1);
            table.RunDirection = TableDirection;

            PdfPCell cell1 = new BasePdfCell(new Phrase(padding, text, font), HAlign, VAligh);
            cell1.PaddingTop = topPading;
            cell1.PaddingLeft = leftPadding;
            cell1.PaddingRight = rightPadding;
            cell1.PaddingBottom = bottomPadding;

            cellReff = cell1;
            table.AddCell(cell1);

            return table;
        }
        private PdfPTable CreateCellImage(string imagepath, int padding, int HAlign, int VAligh, int topPading, int leftPadding)
        {
            var bytes = Convert.FromBase64String(Regex.Replace(imagepath, @"^data:image\/[a-zA-Z]+;base64,", string.Empty));
            iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(bytes);

            PdfPTable table = new PdfPTable(1);

            PdfPCell cell1 = new BasePdfCell(image, HAlign, VAligh);
            cell1.BackgroundColor = BaseColor.White;
            cell1.PaddingTop = topPading;
            cell1.PaddingLeft = leftPadding;

            table.AddCell(cell1);

            return table;
        }
        private PdfPTable CreateCellBarImage(string imagepath, int padding, int HAlign, int VAligh, int topPading, int leftPadding)
        {
            var bytes = Convert.FromBase64String(Regex.Replace(imagepath, @"^data:image\/[a-zA-Z]+;base64,", string.Empty));
            iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(bytes);
            image.ScalePercent(100);

            PdfPTable table = new PdfPTable(1);

            PdfPCell cell1 = new BasePdfCell(image, HAlign, VAligh);
            cell1.BackgroundColor = BaseColor.White;
            cell1.PaddingTop = topPading;
            cell1.PaddingLeft = leftPadding;

            table.AddCell(cell1);
            table.WidthPercentage = 100;

            return table;
        }
        private PdfPTable CreateCellBarImage(string imagepath, int padding, int HAlign, int VAligh, int topPading, int leftPadding, int rightPadding)
        {
            var bytes = Convert.FromBase64String(Regex.Replace(imagepath, @"^data:image\/[a-zA-Z]+;base64,", string.Empty));
            iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(bytes);
            image.ScalePercent(100);

            PdfPTable table = new PdfPTable(1);

            PdfPCell cell1 = new BasePdfCell(image, HAlign, VAligh);
            cell1.BackgroundColor = BaseColor.White;
            cell1.PaddingTop = topPading;
            cell1.PaddingLeft = leftPadding;
            cell1.PaddingRight = rightPadding;

            table.AddCell(cell1);
            table.WidthPercentage = 100;

            return table;
        }
        /// <summary>
        /// Decodes a base64 image, with or without a data URI prefix, and shows it at its own size
        /// in a white cell that spans its table. CreateHeader uses it for the bar image.
        /// </summary>
        private PdfPTable CreateCellBarImage(string imagepath, int padding, int HAlign, int VAligh, int topPading, int leftPadding, int rightPadding, int bottomPadding)
        {
            // The regex removes only a leading prefix whose subtype is made of letters, such as
            // data:image/png;base64,. A prefix like image/svg+xml stays in place, and
            // Convert.FromBase64String then throws FormatException.
            var bytes = Convert.FromBase64String(Regex.Replace(imagepath, @"^data:image\/[a-zA-Z]+;base64,", string.Empty));
            iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(bytes);
            // ScalePercent(100) keeps the decoded image at 100 percent of its own size.
            image.ScalePercent(100);

            PdfPTable table = new PdfPTable(1);

            PdfPCell cell1 = new BasePdfCell(image, HAlign, VAligh);
            cell1.BackgroundColor = BaseColor.White;

            table.AddCell(cell1);
            table.WidthPercentage = 100;

            return table;
        }
        /// <summary>
        /// Logo form: decodes the image the same way and then forces it to PAGE_LOGO_WIDTH by
        /// PAGE_LOGO_HEIGHT. Width and height are set separately, so the image's aspect ratio is
        /// not kept.
        /// </summary>
        private PdfPTable CreateCellImage(string imagepath, int HAlign, int VAligh, int topPading, int leftPadding, int rightPadding, int bottomPadding)
        {
            var bytes = Convert.FromBase64String(Regex.Replace(imagepath, @"^data:image\/[a-zA-Z]+;base64,", string.Empty));
            iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(bytes);

            image.ScaleAbsoluteWidth(PageConstants.PAGE_LOGO_WIDTH);
            image.ScaleAbsoluteHeight(PageConstants.PAGE_LOGO_HEIGHT);

            PdfPTable table = new PdfPTable(1);

            // All four paddings are set after construction, and the cell background is white
            // whatever colour the enclosing cell has.
            PdfPCell cell1 = new BasePdfCell(image, HAlign, VAligh);
            cell1.BackgroundColor = BaseColor.White;
            cell1.PaddingTop = topPading;
            cell1.PaddingLeft = leftPadding;
            cell1.PaddingRight = rightPadding;
            cell1.PaddingBottom = bottomPadding;
            table.AddCell(cell1);

            return table;
        }
        /// <summary>
        /// Builds a two-column row, English text left and Arabic text right, each at least
        /// NOTES_HEIGHT tall. It is used for the notes text and for the blank row under it.
        /// </summary>
        private PdfPTable CreateCell_1_2(string text1, string text2, Font fontValue)
        {
            PdfPTable table = new PdfPTable(1);

            PdfPTable row1 = new PdfPTable(2);

            PdfPCell cell11 = new BasePdfCell(new Phrase(0, text1, fontValue), 0 /*HAlign*/, 4 /*VAligh*/, 0, 0, 0, 5);
            cell11.MinimumHeight = PageConstants.NOTES_HEIGHT;
            row1.AddCell(cell11);

            PdfPTable cell12table = new PdfPTable(1);
            // The right-to-left run direction shapes the Arabic text and orders it from the right
            // inside this nested one-cell table.
            cell12table.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
            PdfPCell cell12 = new BasePdfCell(new Phrase(0, text2, fontValue), 0 /*HAlign*/, 4 /*VAligh*/, 0, 0, 0, 5);
            cell12.MinimumHeight = PageConstants.NOTES_HEIGHT;
            cell12table.AddCell(new BasePdfCell(cell12, true));
            row1.AddCell(new BasePdfCell(cell12table, true));

            table.AddCell(new BasePdfCell(row1, true));

            return table;
        }

        /// <summary>
        /// One header line of three columns: the English label, the value, and the Arabic label
        /// inside a nested right-to-left table. Each cell is at least HeaderLineHeight tall, and
        /// the value cell is centred with horizontal align 1.
        /// </summary>
        private PdfPTable HeaderCell_1_3(string cellText1, string cellText2, string cellText3, Font fontLabel, Font fontValue)
        {
            PdfPTable table = new PdfPTable(3);
            PdfPCell cell1 = new BasePdfCell(new Phrase(0, cellText1, fontLabel), 0 /*HAlign*/, 4, 0, 0);
            cell1.MinimumHeight = PageConstants.HeaderLineHeight;
            PdfPCell cell2 = new BasePdfCell(new Phrase(0, cellText2, fontValue), 1, 4, 0, 10, 0, 2);
            cell2.MinimumHeight = PageConstants.HeaderLineHeight;

            PdfPTable cellTable3 = new PdfPTable(1);
            cellTable3.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
            PdfPCell cell3 = new BasePdfCell(new Phrase(0, cellText3, fontLabel), 0 /*HAlign*/, 4, 0, 0);
            cell3.MinimumHeight = PageConstants.HeaderLineHeight;
            cellTable3.AddCell(cell3);

            table.AddCell(new BasePdfCell(cell1, true));
            table.AddCell(new BasePdfCell(cell2, true));
            table.AddCell(new BasePdfCell(cellTable3, true));
            return table;
        }
        /// <summary>
        /// Two columns, each stacking a label over its value in rows at least 15 points tall. The
        /// left stack is English and the right stack Arabic, right to left, so the block is at
        /// least 30 points high.
        /// </summary>
        private PdfPTable HeaderCell_2_2(string cellText1, string cellText2, string cellText3, string cellText4, Font fontLabel, Font fontValue)
        {
            PdfPTable table = new PdfPTable(2);
            PdfPTable table1 = new PdfPTable(1);

            PdfPCell cell1 = new BasePdfCell(new Phrase(0, cellText1, fontLabel), 0 /*HAlign*/, 4, 0, 0);
            cell1.MinimumHeight = 15;

            PdfPCell cell2 = new BasePdfCell(new Phrase(0, cellText2, fontValue), 0 /*HAlign*/, 4, 0, 0, 0, 0);
            cell2.MinimumHeight = 15;

            table1.AddCell(cell1);
            table1.AddCell(cell2);


            PdfPTable table2 = new PdfPTable(1);
            table2.RunDirection = PdfWriter.RUN_DIRECTION_RTL;

            PdfPCell cell3 = new BasePdfCell(new Phrase(0, cellText3, fontLabel), 0 /*HAlign*/, 4, 0, 0);
            cell3.MinimumHeight = 15;

            PdfPCell cell4 = new BasePdfCell(new Phrase(0, cellText4, fontValue), 0 /*HAlign*/, 4, 0, 0, 0, 0);
            cell4.MinimumHeight = 15;

            table2.AddCell(cell3);
            table2.AddCell(cell4);

            table.AddCell(new BasePdfCell(table1, true));
            table.AddCell(new BasePdfCell(table2, true));
            return table;
        }
        /// <summary>
        /// A single column with the label over the value, both right to left. HeaderCell_1_1 below
        /// builds the same stack with the default direction for the English pair.
        /// </summary>
        private PdfPTable HeaderCell_1_1_Ae(string cellText1, string cellText2, Font fontLabel, Font fontValue)
        {
            PdfPTable table = new PdfPTable(1);
            PdfPTable table1 = new PdfPTable(1);
            table1.RunDirection = PdfWriter.RUN_DIRECTION_RTL;

            PdfPCell cell1 = new BasePdfCell(new Phrase(0, cellText1, fontLabel), 0 /*HAlign*/, 4, 0, 0);
            cell1.MinimumHeight = 15;

            PdfPCell cell2 = new BasePdfCell(new Phrase(0, cellText2, fontValue), 0 /*HAlign*/, 4, 0, 0, 0, 0);
            cell2.MinimumHeight = 15;

            table1.AddCell(cell1);
            table1.AddCell(cell2);

            table.AddCell(new BasePdfCell(table1, true));
            return table;
        }
        private PdfPTable HeaderCell_1_1(string cellText1, string cellText2, Font fontLabel, Font fontValue)
        {
            PdfPTable table = new PdfPTable(1);
            PdfPTable table1 = new PdfPTable(1);

            PdfPCell cell1 = new BasePdfCell(new Phrase(0, cellText1, fontLabel), 0 /*HAlign*/, 4, 0, 0);
            cell1.MinimumHeight = 15;

            PdfPCell cell2 = new BasePdfCell(new Phrase(0, cellText2, fontValue), 0 /*HAlign*/, 4, 0, 0, 0, 0);
            cell2.MinimumHeight = 15;

            table1.AddCell(cell1);
            table1.AddCell(cell2);

            table.AddCell(new BasePdfCell(table1, true));
            return table;
        }

        /// <summary>
        /// The Arabic helpers pass the right-to-left run direction and the English ones the default
        /// one. Otherwise they forward the same arguments to CreateCell.
        /// </summary>
        private PdfPTable CreateArabicCell(string text, int padding, Font font, int HAligh, int VAligh)
        {
            return CreateCell(text, padding, font, HAligh, VAligh, PdfWriter.RUN_DIRECTION_RTL);
        }
        private PdfPTable CreateArabicCell(string text, int padding, Font font, int HAligh, int VAligh, int topPadding)
        {
            return CreateCell(text, padding, font, HAligh, VAligh, PdfWriter.RUN_DIRECTION_RTL, topPadding);
        }
        private PdfPTable CreateArabicCellWithHeight(string text, int padding, Font font, int HAligh, int VAligh, int topPadding)
        {
            return CreateCell(text, padding, font, HAligh, VAligh, PdfWriter.RUN_DIRECTION_RTL, topPadding);
        }
        private PdfPTable CreateArabicCell(string text, int padding, Font font, int HAligh, int VAligh, int topPadding, int leftPadding)
        {
            return CreateCell(text, padding, font, HAligh, VAligh, PdfWriter.RUN_DIRECTION_RTL, topPadding, leftPadding);
        }


        private PdfPTable CreateEnglishCell(string text, int padding, Font font, int HAligh, int VAligh)
        {
            return CreateCell(text, padding, font, HAligh, VAligh, PdfWriter.RUN_DIRECTION_DEFAULT);
        }
        private PdfPTable CreateEnglishCell(string text, int padding, Font font, int HAligh, int VAligh, int topPadding)
        {
            return CreateCell(text, padding, font, HAligh, VAligh, PdfWriter.RUN_DIRECTION_DEFAULT, topPadding);
        }
        private PdfPTable CreateEnglishCell(string text, int padding, Font font, int HAligh, int VAligh, int topPadding, int leftPadding)
        {
            return CreateCell(text, padding, font, HAligh, VAligh, PdfWriter.RUN_DIRECTION_DEFAULT, topPadding, leftPadding);
        }


        private PdfPTable CreateArabicCell(string text, int padding, Font font, int HAligh, int VAligh, int topPadding, int leftPadding, int rightPadding)
        {
            return CreateCell(text, padding, font, HAligh, VAligh, PdfWriter.RUN_DIRECTION_RTL, topPadding, leftPadding, rightPadding);
        }
        private PdfPTable CreateEnglishCell(string text, int padding, Font font, int HAligh, int VAligh, int topPadding, int leftPadding, int rightPadding)
        {
            return CreateCell(text, padding, font, HAligh, VAligh, PdfWriter.RUN_DIRECTION_DEFAULT, topPadding, leftPadding, rightPadding);
        }


        private PdfPTable CreateArabicCell(string text, int padding, Font font, int HAligh, int VAligh, int topPadding, int leftPadding, int rightPadding, int bottomPadding)
        {
            return CreateCell(text, padding, font, HAligh, VAligh, PdfWriter.RUN_DIRECTION_RTL, topPadding, leftPadding, rightPadding, bottomPadding);
        }
        private PdfPTable CreateEnglishCell(string text, int padding, Font font, int HAligh, int VAligh, int topPadding, int leftPadding, int rightPadding, int bottomPadding)
        {
            return CreateCell(text, padding, font, HAligh, VAligh, PdfWriter.RUN_DIRECTION_DEFAULT, topPadding, leftPadding, rightPadding, bottomPadding);
        }

        // h1
        private PdfPTable CreateHeaderCell_1_3(string engTextLeft, string engTextCenter, string AeTextCenter, string AeTextRight, Font fontLabel)
        {
            // Three-column title row with LINE_HEADER_TOP_PADDING on every cell. The middle cell
            // joins the English and Arabic recurrence labels.
            PdfPTable table = new PdfPTable(3);

            PdfPCell cell1 = new BasePdfCell(new Phrase(0, engTextLeft, fontLabel), 0 /*HAlign*/, 4 /*VAligh*/, 0, PageConstants.LINE_HEADER_TOP_PADDING);

            // U+200E is the Unicode left-to-right mark. Placed before the Arabic label, it puts a
            // strong left-to-right character there, so in the LTR cell the dash and the spaces
            // stay between the English text on the left and the Arabic text after them. For
            // example, English X and Arabic Y print as "X - Y".
            string LTR = '\u200E'.ToString();

            PdfPCell cell2 = new BasePdfCell(new Phrase(0, $"{engTextCenter} - {LTR}{AeTextCenter}", fontLabel), 1 /*HAlign*/, 4 /*VAligh*/, 0, PageConstants.LINE_HEADER_TOP_PADDING);
            cell2.RunDirection = PdfWriter.RUN_DIRECTION_LTR;

            PdfPTable table2 = new PdfPTable(1);
            table2.RunDirection = PdfWriter.RUN_DIRECTION_RTL;

            PdfPCell cell3 = new BasePdfCell(new Phrase(0, AeTextRight, fontLabel), 0 /*HAlign*/, 4 /*VAligh*/, 0, PageConstants.LINE_HEADER_TOP_PADDING);

            table2.AddCell(cell3);

            table.AddCell(new BasePdfCell(cell1));
            table.AddCell(new BasePdfCell(cell2));
            table.AddCell(new BasePdfCell(table2));

            return table;
        }
        /// <summary>
        /// Builds the same row, with topPadding replacing LINE_HEADER_TOP_PADDING in all three
        /// cells. PrintMistakesHeader passes DOCUMENT_TOP_MARGIN.
        /// </summary>
        private PdfPTable CreateHeaderCell_1_3(string engTextLeft, string engTextCenter, string AeTextCenter, string AeTextRight, Font fontLabel, int topPadding)
        {
            PdfPTable table = new PdfPTable(3);

            PdfPCell cell1 = new BasePdfCell(new Phrase(0, engTextLeft, fontLabel), 0 /*HAlign*/, 4 /*VAligh*/, 0, topPadding);

            string LTR = '\u200E'.ToString();

            PdfPCell cell2 = new BasePdfCell(new Phrase(0, $"{engTextCenter} - {LTR}{AeTextCenter}", fontLabel), 1 /*HAlign*/, 4 /*VAligh*/, 0, topPadding);
            cell2.RunDirection = PdfWriter.RUN_DIRECTION_LTR;

            PdfPTable table2 = new PdfPTable(1);
            table2.RunDirection = PdfWriter.RUN_DIRECTION_RTL;

            PdfPCell cell3 = new BasePdfCell(new Phrase(0, AeTextRight, fontLabel), 0 /*HAlign*/, 4 /*VAligh*/, 0, topPadding);

            table2.AddCell(cell3);

            table.AddCell(new BasePdfCell(cell1));
            table.AddCell(new BasePdfCell(cell2));
            table.AddCell(new BasePdfCell(table2));

            return table;
        }
        // h2
        private PdfPTable CreateHeaderCell_1_2(string engTextLeft, string AeTextRight, Font fontLabel)
        {
            // Two-column category row: English on the left and Arabic in a nested right-to-left
            // table, both with LINE_HEADER_TOP_PADDING.
            PdfPTable table = new PdfPTable(2);

            PdfPCell cell1 = new BasePdfCell(new Phrase(0, engTextLeft, fontLabel), 0 /*HAlign*/, 4 /*VAligh*/, 0, PageConstants.LINE_HEADER_TOP_PADDING);

            PdfPTable table2 = new PdfPTable(1);
            table2.RunDirection = PdfWriter.RUN_DIRECTION_RTL;

            PdfPCell cell3 = new BasePdfCell(new Phrase(0, AeTextRight, fontLabel), 0 /*HAlign*/, 4 /*VAligh*/, 0, PageConstants.LINE_HEADER_TOP_PADDING);

            table2.AddCell(cell3);

            table.AddCell(new BasePdfCell(cell1));
            table.AddCell(new BasePdfCell(table2));

            return table;
        }
        // h3, h4
        private PdfPTable CreateHeaderCell_1_2(string engTextLeft, string AeTextRight, Font fontLabel, int leftPadding, int topPadding)
        {
            // leftPadding goes only to the English cell. The Arabic cell always gets 0 there and
            // the same topPadding.
            PdfPTable table = new PdfPTable(2);

            PdfPCell cell1 = new BasePdfCell(new Phrase(0, engTextLeft, fontLabel), 0 /*HAlign*/, 4 /*VAligh*/, leftPadding, topPadding);
            PdfPTable table2 = new PdfPTable(1);
            table2.RunDirection = PdfWriter.RUN_DIRECTION_RTL;

            PdfPCell cell3 = new BasePdfCell(new Phrase(0, AeTextRight, fontLabel), 0 /*HAlign*/, 4 /*VAligh*/, 0, topPadding);

            table2.AddCell(cell3);

            table.AddCell(new BasePdfCell(cell1));
            table.AddCell(new BasePdfCell(table2));

            return table;
        }
        // ItemCell
        private PdfPTable CreateDetailCell_1_3(string cellText1, string cellText2, string cellText3, Font fontValue)
        {
            // Item row with no extra spacing: the English name, the recurrence value centred, and
            // the Arabic name right to left. Each cell is at least LINE_HEIGHT tall.
            PdfPTable table = new PdfPTable(3);
            PdfPCell cell1 = new BasePdfCell(new Phrase(0, cellText1, fontValue), 0 /*HAlign*/, 4, 0, 0, 0, 5);
            cell1.MinimumHeight = PageConstants.LINE_HEIGHT;
            PdfPCell cell2 = new BasePdfCell(new Phrase(0, cellText2, fontValue), 1 /*HAlign*/, 4, 0, 0, 0, 5);
            cell2.MinimumHeight = PageConstants.LINE_HEIGHT;

            PdfPTable cell3table = new PdfPTable(1);
            cell3table.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
            PdfPCell cell3 = new BasePdfCell(new Phrase(0, cellText3, fontValue), 0, 4, 0, 0, 0, 5);
            cell3.MinimumHeight = PageConstants.LINE_HEIGHT;
            cell3table.AddCell(cell3);

            table.AddCell(new BasePdfCell(cell1, true));
            table.AddCell(new BasePdfCell(cell2, true));
            table.AddCell(new BasePdfCell(cell3table));

            return table;
        }
        private PdfPTable CreateDetailCell_1_3(string cellText1, string cellText2, string cellText3, Font fontValue, bool firstLine)
        {
            // firstLine adds LINE_TOP_PADDING_FIRST_LINE to both the top padding and the minimum
            // height, so the text area keeps LINE_HEIGHT. For example, a line height of 15 and a
            // padding of 4 give cells at least 19 tall, and 15 without firstLine.
            var firstLinePadding = firstLine ? PageConstants.LINE_TOP_PADDING_FIRST_LINE : 0;

            PdfPTable table = new PdfPTable(3);
            PdfPCell cell1 = new BasePdfCell(new Phrase(0, cellText1, fontValue), 0, 4, 0, firstLinePadding, 0, 5);
            cell1.MinimumHeight = PageConstants.LINE_HEIGHT + (firstLine ? firstLinePadding : 0);
            PdfPCell cell2 = new BasePdfCell(new Phrase(0, cellText2, fontValue), 1, 4, 0, firstLinePadding, 0, 5);
            cell2.MinimumHeight = PageConstants.LINE_HEIGHT + (firstLine ? firstLinePadding : 0);

            // The Arabic name sits in its own right-to-left table, just as in the title and
            // category rows, so its columns line up with them.
            PdfPTable cell3table = new PdfPTable(1);
            cell3table.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
            PdfPCell cell3 = new BasePdfCell(new Phrase(0, cellText3, fontValue), 0, 4, 0, firstLinePadding, 0, 5);
            cell3.MinimumHeight = PageConstants.LINE_HEIGHT + (firstLine ? firstLinePadding : 0);
            cell3table.AddCell(cell3);

            table.AddCell(new BasePdfCell(cell1, true));
            table.AddCell(new BasePdfCell(cell2, true));
            table.AddCell(new BasePdfCell(cell3table, true));

            return table;
        }

    }
}
