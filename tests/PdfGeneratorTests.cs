/*
 * Calls each public PdfGenerator entry point the way a caller would. CreatePdf is checked with the
 * default fonts folder, which the test reaches by running from a repository subfolder, and with an
 * explicit folder, where every letter must use that folder's font. CreateFileStream must return a
 * readable stream and also leave the PDF on disk. Missing folders must be refused with set
 * messages before any file is written. The assembly attribute serialises all tests because the
 * working directory is process-wide.
 */
using System;
using System.IO;
using Xunit;

// One test changes the working directory, so no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObroRen.Tests
{
    /// <summary>
    /// The public calls, each as a caller uses it.
    /// </summary>
    public class PdfGeneratorTests
    {
        [Fact]
        public void CreatePdf_WithDefaultFontsFolder_WritesTheCertificate()
        {
            string path = TestModel.NewPdfPath();

            // InRepoSubfolder runs the call with the working directory moved, so the generator's
            // relative default fonts folder resolves.
            TestModel.InRepoSubfolder(() => PdfGenerator.CreatePdf(TestModel.Build(2, 2), path));

            string page = Assert.Single(TestModel.ReadPages(path));
            Assert.Contains("Test Result", page);
            Assert.Contains("Ahmed Ali", page);
            // Arabic text is compared only after TestModel.AsArabic, not against the raw extracted
            // page text.
            Assert.Contains("سعيد مروان", TestModel.AsArabic(page));
            Assert.Contains("التكرار", TestModel.AsArabic(page));
            Assert.Contains("Minor mistake 2.", page);
            Assert.Contains("Major mistake 2.", page);
            Assert.Contains("Examiner Notes", page);
            Assert.Contains("Legal Disclaimer", page);
            Assert.Contains("www.example.com/booking", page);
            // Both language versions of the footer link must be on the page.
            Assert.Contains("www.example.com/ar", page);
        }

        [Fact]
        public void CreatePdf_WithFontsFolder_WritesTheCertificateInThoseFonts()
        {
            string path = TestModel.NewPdfPath();

            PdfGenerator.CreatePdf(TestModel.Build(2, 2), path, TestModel.FontsDir);

            using (var document = UglyToad.PdfPig.PdfDocument.Open(path))
            {
                var page = document.GetPage(1);
                Assert.Contains("Test Result", page.Text);
                // Every extracted letter, English and Arabic alike, must come from the supplied
                // folder's font.
                Assert.All(page.Letters, letter => Assert.Contains("Vazirmatn", letter.FontName));
            }
        }

        [Fact]
        public void CreateFileStream_ReturnsTheWrittenPdfForReading()
        {
            string path = TestModel.NewPdfPath();
            string pathWithFonts = TestModel.NewPdfPath();

            // The stream is declared outside the lambda so the lambda can assign it, and the using
            // block below can dispose it.
            FileStream stream = null;
            TestModel.InRepoSubfolder(() => stream = PdfGenerator.CreateFileStream(TestModel.Build(2, 2), path));
            using (stream)
            using (FileStream streamWithFonts = PdfGenerator.CreateFileStream(TestModel.Build(2, 2), pathWithFonts, TestModel.FontsDir))
            {
                Assert.True(stream.CanRead);
                Assert.Contains("Test Result", Assert.Single(TestModel.ReadPages(stream)));
                Assert.Contains("Test Result", Assert.Single(TestModel.ReadPages(streamWithFonts)));
            }
            // After both streams are disposed, the files are read again by path, which shows
            // CreateFileStream wrote them to disk.
            Assert.Contains("Test Result", Assert.Single(TestModel.ReadPages(path)));
            Assert.Contains("Test Result", Assert.Single(TestModel.ReadPages(pathWithFonts)));
        }

        [Fact]
        public void MissingFolders_AreRefusedBeforeAnyPdfIsWritten()
        {
            // A fresh GUID folder name guarantees the folder does not exist.
            string missingDir = Path.Combine(Path.GetTempPath(), "obroren-tests", Guid.NewGuid().ToString("N"));
            string path = TestModel.NewPdfPath();

            // Assert.Throws<Exception> passes only for the exact Exception type, not for a
            // subclass.
            Exception noPdfDir = Assert.Throws<Exception>(() => PdfGenerator.CreatePdf(TestModel.Build(2, 2), Path.Combine(missingDir, "certificate.pdf")));
            Exception noFontsDir = Assert.Throws<Exception>(() => PdfGenerator.CreatePdf(TestModel.Build(2, 2), path, missingDir));

            Assert.Equal("Pdf directory path does not exists.", noPdfDir.Message);
            Assert.Equal("Enter a valid fonts directory path.", noFontsDir.Message);
            // The fonts folder is refused before anything is written, so no file exists at the
            // output path.
            Assert.False(File.Exists(path));
        }
    }
}
