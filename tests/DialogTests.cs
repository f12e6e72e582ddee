/*
 * Tests the calculator's dialogs through CalculatorFixture: each test starts the main window,
 * clicks a menu handler by reflection and works the modal dialog from inside its own loop with
 * Dialog, which rethrows any assertion that failed there. Some tests call Start twice, so the
 * second window reads the Calculator.ini the first saved on closing and shows what outlives a
 * restart. The print tests reach into the preview's fields and handlers directly, and the last two
 * build the preview and its page class without any menu. Fields and handlers are found by name, so
 * renaming one in the forms breaks these tests only when they run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace Calculator.Tests
{
    /// <summary>
    /// The dialogs, opened through the main window's menu handlers.
    /// </summary>
    public class DialogTests : CalculatorFixture
    {
        /// <summary>
        /// Texts of the currency menu's entries in menu order, which is also the order the click
        /// test indexes into.
        /// </summary>
        private IEnumerable<string> CurrencyMenu => Field<ToolStripMenuItem>(Calculator, "MenCurrency").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text);
        /// <summary>
        /// Text of the label that shows the factor of the chosen currency.
        /// </summary>
        private string Factor => Field<Label>(Calculator, "LblFactor").Text;
        /// <summary>
        /// Caption of the File menu, which follows the chosen language.
        /// </summary>
        private string FileMenu => Field<ToolStripMenuItem>(Calculator, "MenFile").Text;

        [Test]
        public void BillSheetEditorChangesSheetAndKeepsItsPlace()
        {
            // Bounds set on the editor in the first run and expected back after the restart.
            Rectangle tPlace = new Rectangle(100, 120, 500, 350);
            Start();
            // Gives the bill sheet a "= 5" line for the editor to change.
            Type("2+3\r");
            // The editor's text box holds the bill sheet, and OK writes the changed text back to
            // the main window.
            Dialog<FrmEditor>("MenBillSheetEditor_Click", tEditor =>
            {
                TextBox tText = Field<TextBox>(tEditor, "EdtEditor");
                tText.Text = tText.Text.Replace("= 5", "= five");
                tEditor.Bounds = tPlace;
                Field<Button>(tEditor, "BtnOK").PerformClick();
            });
            Assert.That(BillSheet, Does.Contain("= five"));

            // Start closes the first window before opening a new one, so the bounds set before OK
            // have to survive that close for the editor to open at tPlace again.
            Start();
            Rectangle tShown = Rectangle.Empty;
            // Only the bounds are read, so closing without OK is enough.
            Dialog<FrmEditor>("MenBillSheetEditor_Click", tEditor => { tShown = tEditor.Bounds; tEditor.Close(); });
            Assert.That(tShown, Is.EqualTo(tPlace));
        }

        [Test]
        public void HelpListsKeysAndShortcuts()
        {
            Start();
            string sHelp = "";
            Dialog<FrmHelp>("MenUsage_Click", tHelp =>
            {
                sHelp = Field<TextBox>(tHelp, "EdtHelp").Text;
                Field<Button>(tHelp, "BtnOK").PerformClick();
            });
            Assert.That(sHelp, Does.Contain("Backspace").And.Contain("Esc").And.Contain("Ctrl+P").And.Contain("F3"));
        }

        [Test]
        public void CurrencyEditorAddsRateThatTheMenuOffers()
        {
            Start();
            // The menu starts with seven preset currencies, and the first one, DM, is chosen with
            // its factor shown.
            Assert.That(CurrencyMenu, Is.EqualTo(new[] { "DM", "FRF", "ATS", "ITL", "NLG", "BEF", "ESP" }));
            Assert.That(Factor, Is.EqualTo("1,95583"));
            // With factor 1,95583, typing 10 then d gives 10 × 1,95583 = 19,5583, and e gives back
            // 19,5583 / 1,95583 = 10.
            Type("10d");
            Assert.That(Display, Is.EqualTo("19,5583"));
            Type("e");
            Assert.That(Display, Is.EqualTo("10"));

            Dialog<FrmCurrency>("MenCurrencyEditor_Click", tEditor =>
            {
                Field<TextBox>(tEditor, "EdtName").Text = "USD";
                Field<TextBox>(tEditor, "EdtFactor").Text = "1,1";
                Field<Button>(tEditor, "BtnAdd").PerformClick();
                Field<Button>(tEditor, "BtnOK").PerformClick();
            });
            // After OK the new rate is the menu's eighth entry, index 7, which is passed as the
            // sender so the click handler chooses it.
            Assert.That(CurrencyMenu.Last(), Is.EqualTo("USD"));
            Invoke(Calculator, "MenCurrency_Click", Field<ToolStripMenuItem>(Calculator, "MenCurrency").DropDownItems[7], null);
            Assert.That(Factor, Is.EqualTo("1,1"));
            // With factor 1,1, typing 10 then d gives 11.
            Type("10d");
            Assert.That(Display, Is.EqualTo("11"));
        }

        [Test]
        public void CurrencyEditorRefusesBadRowsAndCancelKeepsFile()
        {
            Start();
            // File contents before the editor opens, compared again after Cancel.
            string sFile = File.ReadAllText(Options.m_sCurrencyFile);
            int iMessages = 0;
            Dialog<FrmCurrency>("MenCurrencyEditor_Click", tEditor =>
            {
                ListView tList = Field<ListView>(tEditor, "LsvCurrency");
                // Three rows the editor must refuse: an empty name, a factor that is not a number,
                // and a factor of zero.
                foreach (string[] saRow in new[] { new[] { "", "2" }, new[] { "XYZ", "abc" }, new[] { "XYZ", "0" } })
                {
                    // The timer is set before the click, because the refusal's message box runs
                    // its own modal loop; the timer closes that box from inside it and counts it.
                    WhenShown<Form>(f => f != tEditor, f => { iMessages++; f.Close(); });
                    Field<TextBox>(tEditor, "EdtName").Text = saRow[0];
                    Field<TextBox>(tEditor, "EdtFactor").Text = saRow[1];
                    Field<Button>(tEditor, "BtnAdd").PerformClick();
                }
                // None of the refused rows was added, so only the seven presets remain.
                Assert.That(tList.Items.Count, Is.EqualTo(7));

                // A listed name changes its row instead of adding one.
                Field<TextBox>(tEditor, "EdtName").Text = "DM";
                Field<TextBox>(tEditor, "EdtFactor").Text = "2";
                Field<Button>(tEditor, "BtnAdd").PerformClick();
                // Adding DM again replaces the factor in the first row with 2 and leaves the count
                // at seven.
                Assert.That(tList.Items.Count, Is.EqualTo(7));
                Assert.That(tList.Items[0].SubItems[1].Text, Is.EqualTo("2"));
                Field<Button>(tEditor, "BtnCancel").PerformClick();
            });
            // One message for each refused row.
            Assert.That(iMessages, Is.EqualTo(3));
            // Cancel leaves the file as it was, even after the change to DM.
            Assert.That(File.ReadAllText(Options.m_sCurrencyFile), Is.EqualTo(sFile));
        }

        [Test]
        public void CurrencyEditorSortsByColumnAndReversesOnSecondClick()
        {
            Start();
            Dialog<FrmCurrency>("MenCurrencyEditor_Click", tEditor =>
            {
                ListView tList = Field<ListView>(tEditor, "LsvCurrency");
                // The first click on the name column sorts ascending, and a second click on the
                // same column reverses the order, so NLG comes first.
                Invoke(tEditor, "LsvCurrency_ColumnClick", null, new ColumnClickEventArgs(0));
                Assert.That(tList.Items.Cast<ListViewItem>().Select(i => i.Text), Is.EqualTo(new[] { "ATS", "BEF", "DM", "ESP", "FRF", "ITL", "NLG" }));
                Invoke(tEditor, "LsvCurrency_ColumnClick", null, new ColumnClickEventArgs(0));
                Assert.That(tList.Items[0].Text, Is.EqualTo("NLG"));

                // Factors that a German system also reads as dates (1,5 as 1 May) sort as numbers.
                CultureInfo tCulture = CultureInfo.CurrentCulture;
                // The adds and the sort run under German culture, and finally restores the
                // thread's culture so that later tests do not inherit it.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    foreach (string[] saRow in new[] { new[] { "AAA", "1,5" }, new[] { "BBB", "1,12" } })
                    {
                        Field<TextBox>(tEditor, "EdtName").Text = saRow[0];
                        Field<TextBox>(tEditor, "EdtFactor").Text = saRow[1];
                        Field<Button>(tEditor, "BtnAdd").PerformClick();
                    }
                    Invoke(tEditor, "LsvCurrency_ColumnClick", null, new ColumnClickEventArgs(1));
                }
                finally { Thread.CurrentThread.CurrentCulture = tCulture; }
                // As numbers, 1,12 < 1,5 < 1,95583, so these three lead after one click on the
                // factor column.
                Assert.That(tList.Items.Cast<ListViewItem>().Take(3).Select(i => i.SubItems[1].Text), Is.EqualTo(new[] { "1,12", "1,5", "1,95583" }));
                tEditor.Close();
            });
        }

        [Test]
        public void ChosenLanguageHoldsAfterRestartUntilChangedBack()
        {
            Start();
            // OK on German switches the menus at once.
            ChooseLanguage("German", "BtnOK");
            Assert.That(FileMenu, Is.EqualTo("Datei"));
            // Esc clears the display, and x on the cleared value is expected to give the
            // division-by-zero message in German.
            Type("\x1b" + "x");
            Assert.That(Display, Is.EqualTo("Division durch Null."));

            // After the restart German still holds, Cancel on English changes nothing, and only OK
            // on English switches back.
            Start();
            Assert.That(FileMenu, Is.EqualTo("Datei"));
            ChooseLanguage("English", "BtnCancel");
            Assert.That(FileMenu, Is.EqualTo("Datei"));
            ChooseLanguage("English", "BtnOK");
            Assert.That(FileMenu, Is.EqualTo("File"));
        }

        /// <summary>
        /// Selects sLanguage by its listed text, then closes with sButton, which is BtnOK or
        /// BtnCancel.
        /// </summary>
        private void ChooseLanguage(string sLanguage, string sButton)
        {
            Dialog<FrmLanguage>("MenLanguage_Click", tLanguage =>
            {
                Field<ListBox>(tLanguage, "LsbLanguages").SelectedItem = sLanguage;
                Field<Button>(tLanguage, sButton).PerformClick();
            });
        }

        [Test]
        public void PrintShortcutOpensPreviewThatPagesThroughLongBillSheet()
        {
            Start();
            // Four lines a sum: 15 sums fill more than one page.
            for (int i = 0; i < 15; i++) Type("1+1\r");
            TextBox tSheet = Field<TextBox>(Calculator, "EdtBillSheet");
            // A WM_KEYDOWN message (0x100) for P, passed with Ctrl+P to the bill sheet's
            // ProcessCmdKey as a real shortcut would be.
            Message tKey = Message.Create(tSheet.Handle, 0x100, (IntPtr)Keys.P, IntPtr.Zero);
            List<string> saPages = new List<string>();
            Dialog<FrmPrintPreviewText>(() => Invoke(tSheet, "ProcessCmdKey", tKey, Keys.Control | Keys.P), tPreview =>
            {
                Label tPages = Field<Label>(tPreview, "LblPages");
                saPages.Add(tPages.Text);
                Invoke(tPreview, "BtnNextPage_Click", null, null);
                saPages.Add(tPages.Text);
                Invoke(tPreview, "BtnNextPage_Click", null, null);
                saPages.Add(tPages.Text);
                Invoke(tPreview, "BtnPreviousPage_Click", null, null);
                saPages.Add(tPages.Text);
                tPreview.Close();
            });
            // Next on the last page stays at 2/2, and Previous goes back to 1/2.
            Assert.That(saPages, Is.EqualTo(new[] { "1/2", "2/2", "2/2", "1/2" }));
        }

        [Test]
        public void PrintSendsThePagesOfThePrintersWrappingAndKeepsThePreview()
        {
            Start();
            // The preview wraps these lines into 80, two pages; the printer into 40, one page.
            string sLine = string.Join(" ", Enumerable.Repeat("12345", 12));
            Field<TextBox>(Calculator, "EdtBillSheet").Text = string.Join("\r\n", Enumerable.Repeat(sLine, 40));
            int iPrinted = 0;
            List<string> saPages = new List<string>();
            Dialog<FrmPrintPreviewText>("PopPrint_Click", tPreview =>
            {
                Label tPages = Field<Label>(tPreview, "LblPages");
                saPages.Add(tPages.Text);
                PrintDocument tDocument = Field<PrintDocument>(tPreview, "PrdPrintDocument");
                // PreviewPrintController renders pages to images rather than to a printer, so
                // BtnPrint_Click runs without a real printer, and PrintPage counts the pages it
                // prints.
                tDocument.PrintController = new PreviewPrintController();
                tDocument.PrintPage += (s, e) => iPrinted++;
                Invoke(tPreview, "BtnPrint_Click", null, null);
                // After printing, the preview must still page through its own two-page layout.
                Invoke(tPreview, "BtnNextPage_Click", null, null);
                saPages.Add(tPages.Text);
                tPreview.Close();
            });
            // The printer's wrapping gives one page, while the preview keeps its two.
            Assert.That(iPrinted, Is.EqualTo(1));
            Assert.That(saPages, Is.EqualTo(new[] { "1/2", "2/2" }));
        }

        [Test]
        public void LandscapePrinterGivesLandscapePreview()
        {
            Start();
            // Builds the preview directly with the main window's font, its m_tLanguage object and
            // its options, so it is never shown modally.
            using (FrmPrintPreviewText tPreview = new FrmPrintPreviewText(Calculator.Font, Calculator.Font, Field<ClassInit>(Calculator, "m_tLanguage"), Options))
            {
                Field<PrintDialog>(tPreview, "PrdPrint").PrinterSettings.DefaultPageSettings.Landscape = true;
                // DialogInit with no lines and empty strings, then the SizeChanged handler lays
                // out the page picture for the landscape paper.
                tPreview.DialogInit(new List<KeyValuePair<string, Color>>(), "", "");
                Invoke(tPreview, "FrmPrintPreviewText_SizeChanged", null, EventArgs.Empty);
                PictureBox tPage = Field<PictureBox>(tPreview, "PctPreview");
                Assert.That(tPage.Width, Is.GreaterThan(tPage.Height));
            }
        }

        /// <summary>
        /// On a 100×140 surface these cases fit 50 lines to a page: 0 lines still give one page, 50
        /// give one, 51 give two, and 101 give three.
        /// </summary>
        [TestCase(0, 1)]
        [TestCase(50, 1)]
        [TestCase(51, 2)]
        [TestCase(101, 3)]
        public void PageCountRoundsLinesUpToWholePages(int iLines, int iPages)
        {
            using (Bitmap tBitmap = new Bitmap(100, 140))
            using (Graphics tGraphics = Graphics.FromImage(tBitmap))
            {
                ClassPrintPreviewText tPage = new ClassPrintPreviewText(SystemFonts.DefaultFont, SystemFonts.DefaultFont, tGraphics, 100, 140);
                // iLines lines of "x" on a transparent colour.
                tPage.SetParameters(Enumerable.Repeat(new KeyValuePair<string, Color>("x", Color.Transparent), iLines).ToList(), "", true, true);
                Assert.That(tPage.GetPageCount(), Is.EqualTo(iPages));
            }
        }
    }
}
