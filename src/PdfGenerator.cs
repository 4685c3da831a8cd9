/*
 * Public entry point that validates paths and then gives a DocumentViewModel to a new PdfCreater,
 * either writing the document to pdfFilePath or returning a FileStream for it. Every overload
 * first checks that the output file's directory exists. The fontsDirPath overloads also check that
 * directory and pass it to ChangeFontsDirPath before generation starts. Checks run in order, so a
 * bad output directory is reported before a bad font directory. Failures throw a plain Exception.
 */
using ObroRen.Helpers;
using ObroRen.Models;
using System;
using System.IO;

namespace ObroRen
{
    public static class PdfGenerator
    {
        /// <summary>
        /// Message used only for the font directory check; output directory failures use the fixed
        /// text in CheckDirPathExists.
        /// </summary>
        private static string FontsDirNotExistErrorMessage = "Enter a valid fonts directory path.";

        public static void CreatePdf(DocumentViewModel model, string pdfFilePath)
        {
            string dirPath = Path.GetDirectoryName(pdfFilePath);
            CheckDirPathExists(dirPath);

            PdfCreater pdfCreator = new PdfCreater();
            pdfCreator.CreateDocument(model, pdfFilePath);
        }


        /// <summary>
        /// To Create a Pdf with Custom Fonts Directory. The Fonts Directory must exist and contain the Required Fonts Files 
        /// </summary>
        public static void CreatePdf(DocumentViewModel model, string pdfFilePath, string fontsDirPath)
        {
            string dirPath = Path.GetDirectoryName(pdfFilePath);
            CheckDirPathExists(dirPath);
            CheckDirPathExists(fontsDirPath, FontsDirNotExistErrorMessage);

            PdfCreater pdfCreator = new PdfCreater();
            // Must precede CreateDocument so the document is built with fonts from the given
            // directory.
            pdfCreator.ChangeFontsDirPath(fontsDirPath);
            pdfCreator.CreateDocument(model, pdfFilePath);
        }


        /// <summary>
        /// Runs the same output directory check as CreatePdf and hands back the stream from
        /// PdfCreater unchanged.
        /// </summary>
        public static System.IO.FileStream CreateFileStream(DocumentViewModel model, string pdfFilePath)
        {
            string dirPath = Path.GetDirectoryName(pdfFilePath);
            CheckDirPathExists(dirPath);



            PdfCreater pdfCreator = new PdfCreater();
            return pdfCreator.CreateFileStream(model, pdfFilePath);
        }
        /// <summary>
        /// To Create a Pdf with Custom Fonts Directory. The Fonts Directory must exist and contain the Required Fonts Files 
        /// </summary>
        public static System.IO.FileStream CreateFileStream(DocumentViewModel model, string pdfFilePath, string fontsDirPath)
        {
            string dirPath = Path.GetDirectoryName(pdfFilePath);
            CheckDirPathExists(dirPath);
            CheckDirPathExists(fontsDirPath, FontsDirNotExistErrorMessage);

            PdfCreater pdfCreator = new PdfCreater();
            pdfCreator.ChangeFontsDirPath(fontsDirPath);
            return pdfCreator.CreateFileStream(model, pdfFilePath);
        }

        /// <summary>
        /// Directory.Exists returns false rather than throwing for null or malformed paths, so
        /// those cases also end in this exception.
        /// </summary>
        private static void CheckDirPathExists(string dirPath)
        {
            if (!Directory.Exists(dirPath))
            {
                throw new Exception("Pdf directory path does not exists.");
            }
        }
        private static void CheckDirPathExists(string dirPath, string errorMessage)
        {
            if (!Directory.Exists(dirPath))
            {
                throw new Exception(errorMessage);
            }
        }
    }
}
