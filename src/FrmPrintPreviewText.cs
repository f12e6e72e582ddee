/*
 * Shows a list of coloured text lines as pages in a preview dialog and prints them one page per
 * print job. DialogInit reads the default printer's orientation and paper ratio. GeneratePreview
 * then draws the current page into a fresh bitmap held by the picture box. Resizing, zooming and
 * choosing a printer first recompute the picture box size and then redraw through the same path.
 * Lines are word-wrapped once and cached in m_saLinesWrapped until m_bLinesAreWrapped is reset,
 * which DialogInit, the printer button and printing do. Page navigation and printing move
 * m_iStartRow by one fixed line count per page; printing restores the preview's position
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Calculator
{
    /// <summary>
    /// This class implements a print preview for printing text.
    /// </summary>
    public class FrmPrintPreviewText : Form
    {
        /// <summary>
        /// The language to use.
        /// </summary>
        private ClassInit m_tLanguage;

        /// <summary>
        /// The preferences.
        /// </summary>
        private ClassOptions m_tOptions;

        /// <summary>
        /// The font for the lines.
        /// </summary>
        private Font m_tContentFont;

        /// <summary>
        /// The lines we want to print.
        /// </summary>
        private List<KeyValuePair<string, Color>> m_saLines;

        /// <summary>
        /// The wrapped lines we want to print.
        /// </summary>
        private List<KeyValuePair<string, Color>> m_saLinesWrapped;

        /// <summary>
        /// The multiplier for the zoom.
        /// </summary>
        private double m_dZoom;

        /// <summary>
        /// The aspect ratio of the paper.
        /// </summary>
        private double m_dFactor;

        /// <summary>
        /// True if the paper is landscape, false otherwise.
        /// </summary>
        private bool m_bLandscape;

        /// <summary>
        /// True if the lines are already wrapped, false otherwise.
        /// </summary>
        private bool m_bLinesAreWrapped;

        /// <summary>
        /// The current page that is shown in the preview.
        /// </summary>
        private int m_iCurrentPage;

        /// <summary>
        /// The max pages.
        /// </summary>
        private int m_iMaxPages;

        /// <summary>
        /// The old max pages.
        /// </summary>
        private int m_iOldMaxPages;

        /// <summary>
        /// The row number to start with.
        /// </summary>
        private int m_iStartRow;

        /// <summary>
        /// These message fields are filled by SetLanguage, so they hold localized text before
        /// DialogInit or printing needs them.
        /// </summary>
        private string m_sMPrintFailed; // Printing failed
        /// <summary>
        /// Shown in LblPrinter when DialogInit cannot read the printer settings.
        /// </summary>
        private string m_sMNoPrinter;
        /// <summary>
        /// Prefix for each print job's name; BtnPrint_Click appends a space and the page number.
        /// </summary>
        private string m_sPrinterTitle;

        private IContainer components;
        private PrintDialog PrdPrint;
        private Panel PnlTop;
        private TextBox EdtTitle;
        private CheckBox ChkAddPageNumbers;
        private CheckBox ChkDrawBorder;
        private Button BtnPrinter;
        private Label LblTitle;
        private Panel PnlButtons;
        private Button BtnPrint;
        private Button BtnOK;
        private Panel PnlPreview;
        private PictureBox PctPreview;
        private Button BtnZoomOut;
        private Button BtnZoomIn;
        private Button BtnNextPage;
        private Button BtnPreviousPage;
        private Label LblPages;
        private System.Drawing.Printing.PrintDocument PrdPrintDocument;
        private Label LblPrinter;

        /// <summary>
        /// The constructor. It stores the arguments and initializes the dialog.
        /// </summary>
        /// <param name="tFont">The font for the headline.</param>
        /// <param name="tContentFont">The font for the lines.</param>
        /// <param name="tLanguage">The language to use.</param>
        /// <param name="tOptions">The options to use.</param>
        public FrmPrintPreviewText(Font tFont, Font tContentFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            // InitializeComponent must run first because SetLanguage writes the text of the
            // controls it creates.
            InitializeComponent();
            // This replaces the font set in InitializeComponent and is passed as the headline font
            // to ClassPrintPreviewText.
            Font = tFont;
            m_tContentFont = tContentFont;
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;

            // Empty lists let a resize before DialogInit wrap and draw nothing instead of reaching
            // a null list.
            m_saLines = new List<KeyValuePair<string, Color>>();
            m_saLinesWrapped = new List<KeyValuePair<string, Color>>();

            // At zoom 1 the page fills the panel's height (portrait) or width (landscape), less a
            // margin.
            m_dZoom = 1f;

            SetLanguage();
        }

        /// <summary>
        /// Call this to init the dialog.
        /// </summary>
        /// <param name="saLines">The lines that should be shown.</param>
        /// <param name="sTitle">The title of the headline.</param>
        /// <param name="sPrinterTitle">The name of the print job for the printer.</param>
        public void DialogInit(List<KeyValuePair<string, Color>> saLines, string sTitle, string sPrinterTitle)
        {
            // The caller's list is kept by reference, so changes to it appear after the next
            // rewrap.
            m_saLines = saLines;
            EdtTitle.Text = sTitle;
            m_sPrinterTitle = sPrinterTitle;

            try
            {
                // Set paper sizes for landscape and portrait
                m_bLandscape = PrdPrint.PrinterSettings.DefaultPageSettings.Landscape;
                // m_dFactor is the short side over the long side in both orientations, as
                // FrmPrintPreviewText_SizeChanged and BtnPrinter_Click use it. For example, 827 x
                // 1169 paper gives 827/1169 ≈ 0.71.
                m_dFactor = (double)PrdPrint.PrinterSettings.DefaultPageSettings.PaperSize.Width / (double)PrdPrint.PrinterSettings.DefaultPageSettings.PaperSize.Height;

                LblPrinter.Text = PrdPrint.PrinterSettings.PrinterName;
            }
            catch (Exception)
            {
                // Any error -> use the default factor (Probably there is no default printer)
                m_bLandscape = false;
                // Without a printer, the default ratio lets the preview still be drawn in
                // portrait.
                m_dFactor = ClassPrintPreviewText.CPPRV_FACTOR_DEF;

                LblPrinter.Text = m_sMNoPrinter;

                // Printing and printer selection stay disabled for the dialog's lifetime, since
                // nothing here enables them again.
                BtnPrint.Enabled = false;
                BtnPrinter.Enabled = false;
            }
 
            // Forces GeneratePreview to wrap the lines at the picture box's current width.
            m_bLinesAreWrapped = false;

            m_iCurrentPage = 1;
            m_iStartRow = 0;
            // A count of 0 can never equal the new page count, so the first GeneratePreview always
            // sets the print dialog's page range.
            m_iOldMaxPages = 0;
            GeneratePreview();
            m_iOldMaxPages = m_iMaxPages;

            // Hide the page navigation if there is only 1 page
            if (m_iMaxPages == 1)
            {
                BtnPreviousPage.Visible = false;
                BtnNextPage.Visible = false;
            }

            // Maximizing resizes the form, and FrmPrintPreviewText_SizeChanged then fits the
            // preview to the panel and redraws it.
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Title, border and page-number changes only redraw; the wrapped lines do not depend on
        /// them.
        /// </summary>
        private void PreviewSetting_Changed(object sender, EventArgs e)
        {
            GeneratePreview();
        }

        private void BtnPrinter_Click(object sender, EventArgs e)
        {
            bool bOldLandscape;

            bOldLandscape = m_bLandscape;
            // The dialog's result is not checked; the printer name and orientation are read back
            // from PrdPrint.PrinterSettings either way.
            PrdPrint.ShowDialog();
            LblPrinter.Text = PrdPrint.PrinterSettings.PrinterName;

            m_bLandscape = PrdPrint.PrinterSettings.DefaultPageSettings.Landscape;

            // Toggle width and Height if the paper has changed from portrait to landscape or vice versa
            if (bOldLandscape != m_bLandscape)
            {
                int iOldWidth = PctPreview.Width;
                PctPreview.Width = PctPreview.Height;
                PctPreview.Height = iOldWidth;
            }

            m_dZoom = 1;
            // With the flag reset, the redraw inside FrmPrintPreviewText_SizeChanged wraps the
            // lines at the newly computed width.
            m_bLinesAreWrapped = false;

            FrmPrintPreviewText_SizeChanged(sender, e);
        }

        private void BtnZoomIn_Click(object sender, EventArgs e)
        {
            // Zoom moves by a factor of 1.2 and stays strictly between 0.5 and 2.5. From 1, five
            // steps in reach 2.48832, and a sixth (2.99) is refused.
            if (m_dZoom * 1.2 < 2.5)
            {
                m_dZoom *= 1.2;
                // m_bLinesAreWrapped stays true, so the lines keep the wrapping computed earlier.
                FrmPrintPreviewText_SizeChanged(sender, e);
            }
        }

        private void BtnZoomOut_Click(object sender, EventArgs e)
        {
            // From 1, three steps out reach about 0.579, and a fourth (about 0.482) is refused.
            if (m_dZoom / 1.2 > 0.5)
            {
                m_dZoom /= 1.2;
                FrmPrintPreviewText_SizeChanged(sender, e);
            }
        }

        private void BtnPreviousPage_Click(object sender, EventArgs e)
        {
            if (m_iCurrentPage > 1)
            {
                m_iCurrentPage--;
                // m_iStartRow is kept at (page - 1) * CPPRV_LINECOUNT; for example, page 3 starts
                // at wrapped row 2 * CPPRV_LINECOUNT.
                m_iStartRow -= ClassPrintPreviewText.CPPRV_LINECOUNT;

                GeneratePreview();
            }
        }

        private void BtnNextPage_Click(object sender, EventArgs e)
        {
            // m_iMaxPages is the count from the last GeneratePreview or PrintPage.
            if (m_iCurrentPage < this.m_iMaxPages)
            {
                m_iCurrentPage++;
                m_iStartRow += ClassPrintPreviewText.CPPRV_LINECOUNT;

                GeneratePreview();
            }
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            int iPreviewPage, iPreviewStartRow;

            // The preview position is saved because the print loop reuses m_iCurrentPage and
            // m_iStartRow for the page being printed.
            iPreviewPage = m_iCurrentPage;
            iPreviewStartRow = m_iStartRow;
            m_iStartRow = 0;
            m_iCurrentPage = 1;

            try
            {
                // Use the selected printer
                PrdPrintDocument.PrinterSettings = PrdPrint.PrinterSettings;
                // The first PrintPage rewraps the lines at the printer's width. The later pages of
                // the loop reuse that wrapping.
                m_bLinesAreWrapped = false;

                // One Print() call per page makes each page its own job. PrintPage always ends the
                // job after one page and sets m_iMaxPages to the pages of the printer's wrapping,
                // and m_iStartRow moves one page of rows per pass.
                for (int i = 1; i <= m_iMaxPages; i++)
                {
                    // For example, the second pass names the job sPrinterTitle followed by " 2".
                    PrdPrintDocument.DocumentName = m_sPrinterTitle + " " + m_iCurrentPage.ToString();

                    // Print raises PrintPage for this page. An exception on any page ends the
                    // loop, so the later pages are not printed.
                    PrdPrintDocument.Print();
                    m_iCurrentPage++;
                    m_iStartRow += ClassPrintPreviewText.CPPRV_LINECOUNT;
                }
            }
            catch (Exception)
            {
                // After the message, the code below still restores the preview.
                MessageBox.Show(m_sMPrintFailed);
            }

            // The preview position is restored whether printing worked or failed, and the lines
            // are wrapped at the preview's width again, which also restores its page count.
            m_iCurrentPage = iPreviewPage;
            m_iStartRow = iPreviewStartRow;
            m_bLinesAreWrapped = false;
            GeneratePreview();
        }

        private void PrdPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            ClassPrintPreviewText clsPrintPreviewText;
            RectangleF tMarginsBounds;
            RectangleF tSize;
            int iWidth;
            int iHeight;

            tMarginsBounds = e.MarginBounds;
            tSize = e.PageSettings.PrintableArea;
            // Mono reports an empty printable area; the whole paper, in the same portrait layout, is used then.
            if (tSize.IsEmpty) tSize = new RectangleF(0, 0, e.PageSettings.PaperSize.Width, e.PageSettings.PaperSize.Height);

            // If printing via file ignore selected printer margins
            iWidth = (int)Math.Floor(PrdPrintDocument.OriginAtMargins ? tMarginsBounds.Width : (e.PageSettings.Landscape ? tSize.Height : tSize.Width));
            // Landscape swaps the sides because the printable area is given in portrait layout.
            // For example, a 827 x 1169 area in landscape gives iWidth 1169 and iHeight 827.
            iHeight = (int)Math.Floor(PrdPrintDocument.OriginAtMargins ? tMarginsBounds.Height : (e.PageSettings.Landscape ? tSize.Width : tSize.Height));

            clsPrintPreviewText = new ClassPrintPreviewText(this.Font, m_tContentFont, e.Graphics, iWidth, iHeight);
            // The printer drawer gets the DPI value from the options; the preview drawer in
            // GeneratePreview does not.
            clsPrintPreviewText.SetDPIValue(m_tOptions.GetDPIValue());

            // This wraps only while m_bLinesAreWrapped is false, which is just the first page of a
            // print run.
            WrapLines(clsPrintPreviewText.GetContentFont(), iWidth);

            clsPrintPreviewText.SetParameters(m_saLinesWrapped, EdtTitle.Text, ChkAddPageNumbers.Checked, ChkDrawBorder.Checked);
            clsPrintPreviewText.SetCurrentPage(m_iCurrentPage);
            // This count is read back by the loop in BtnPrint_Click as its bound.
            m_iMaxPages = clsPrintPreviewText.GetPageCount();

            clsPrintPreviewText.DrawHeader();
            clsPrintPreviewText.DrawContent(m_iStartRow);

            // Every document ends after one page, so each Print call yields exactly one page.
            e.HasMorePages = false;
        }

        private void FrmPrintPreviewText_SizeChanged(object sender, EventArgs e)
        {
            // This returns on any resize that happens before the constructor has stored the
            // options, since the sizing below needs them.
            if (null == m_tOptions)
            {
                return;
            }

            // Width of the whole preview
            if (m_bLandscape)
            {
                // Landscape sizing starts from the panel width. For example, a panel 1000 wide
                // with a margin of 60, zoom 1 and factor 0.71 gives 940 x 667.
                PctPreview.Width = (int)(((PnlPreview.Width - m_tOptions.CalcDPIValue(60)) * m_dZoom));
                PctPreview.Height = (int)(PctPreview.Width * m_dFactor);
            }
            else
            {
                // Portrait sizing starts from the panel height. For example, a panel 700 high with
                // a margin of 30 gives a height of 670 and a width of 475 at factor 0.71.
                PctPreview.Height = (int)(((PnlPreview.Height - m_tOptions.CalcDPIValue(30)) * m_dZoom));
                PctPreview.Width = (int)(PctPreview.Height * m_dFactor);
            }

            // The bitmap is rebuilt at the new size before the picture box is positioned.
            GeneratePreview();

            // Center the preview if it is smaller than the panel
            if (PctPreview.Width < PnlPreview.Width)
            {
                // When the picture is larger than the panel, the panel's AutoScroll provides
                // scroll bars.
                PctPreview.Left = (PnlPreview.Width - PctPreview.Width) / 2;
            }

            if (PctPreview.Height < PnlPreview.Height)
            {
                PctPreview.Top = (PnlPreview.Height - PctPreview.Height) / 2;
            }

            // Move buttons
            BtnOK.Left = PnlButtons.Width / 2 - (BtnOK.Width + m_tOptions.CalcDPIValue(3));
            // The two buttons straddle the panel's centre: OK ends CalcDPIValue(3) left of it and
            // Print starts CalcDPIValue(3) right of it.
            BtnPrint.Left = BtnOK.Left + BtnOK.Width + m_tOptions.CalcDPIValue(6);
        }

        /// <summary>
        /// Generates the preview and tells how many pages are needed.
        /// </summary>
        private void GeneratePreview()
        {
            Bitmap tBitmap;
            Graphics tGraphics;
            ClassPrintPreviewText clsPrintPreviewText;

            try
            {
                // Generate a new bitmap
                tBitmap = new Bitmap(PctPreview.Width, PctPreview.Height);
                // The picture box takes over the bitmap below, but the Graphics is disposed after
                // drawing.
                tGraphics = Graphics.FromImage(tBitmap);
                // Make it white
                using (SolidBrush tWhite = new SolidBrush(Color.White))
                    tGraphics.FillRectangle(tWhite, 0, 0, PctPreview.Width, PctPreview.Height);

                // Show it, and release the one it replaces
                Image tOldImage = PctPreview.Image;
                PctPreview.Image = tBitmap;
                if (tOldImage != null) tOldImage.Dispose();

                // Init stuff for drawing on the graphics object before creating the preview
                clsPrintPreviewText = new ClassPrintPreviewText(this.Font, m_tContentFont, tGraphics, PctPreview.Width, PctPreview.Height);

                // The font is only needed to measure words while wrapping and is disposed right
                // after.
                using (Font tContentFont = clsPrintPreviewText.GetContentFont())
                    WrapLines(tContentFont, PctPreview.Width);
                
                clsPrintPreviewText.SetParameters(m_saLinesWrapped, EdtTitle.Text, ChkAddPageNumbers.Checked, ChkDrawBorder.Checked);
                clsPrintPreviewText.SetCurrentPage(m_iCurrentPage);

                // The page count depends on the wrapped lines, so it changes whenever the lines
                // are rewrapped at another width.
                m_iMaxPages = clsPrintPreviewText.GetPageCount();

                // Draw the page
                clsPrintPreviewText.DrawHeader();
                clsPrintPreviewText.DrawContent(m_iStartRow);
                tGraphics.Dispose();

                // Refresh repaints the panel and the picture box inside it, so the new bitmap
                // shows at once.
                PnlPreview.Refresh();
            }
            catch (Exception)
            {
                // Any failure, such as a bitmap with zero width when the picture box has
                // collapsed, is treated as a single page.
                m_iMaxPages = 1;
            }

            // For example, page 2 of 5 shows as "2/5".
            LblPages.Text = m_iCurrentPage.ToString() + "/" + m_iMaxPages.ToString();
            
            // Set page range if the page count has changed
            if (m_iOldMaxPages != m_iMaxPages)
            {
                // The print dialog's page range follows the page count. m_iOldMaxPages skips this
                // when the count is unchanged.
                PrdPrint.PrinterSettings.MinimumPage = 1;
                PrdPrint.PrinterSettings.FromPage = 1;
                PrdPrint.PrinterSettings.MaximumPage = m_iMaxPages;
                PrdPrint.PrinterSettings.ToPage = m_iMaxPages;

                m_iOldMaxPages = m_iMaxPages;
            }
        }

        private void WrapLines(Font tFont, int iWidth)
        {
            // While the flag is true, the width argument is ignored and the cached lines are kept.
            if (!m_bLinesAreWrapped)
            {
                m_saLinesWrapped = GetWrappedLines(m_saLines, tFont, iWidth);
                m_bLinesAreWrapped = true;
            }
        }

        /// <summary>
        /// Gets the wrapped version of a list of lines.
        /// </summary>
        /// <param name="saLines">The list with lines.</param>
        /// <param name="tFont">The font used to render the text.</param>
        /// <param name="iWidth">The maximum width.</param>
        /// <returns>The wrapped version.</returns>
        public List<KeyValuePair<string, Color>> GetWrappedLines(List<KeyValuePair<string, Color>> saLines, Font tFont, int iWidth)
        {
            // Each wrapped piece keeps its source line's colour. An empty list gives an empty
            // result.
            List<KeyValuePair<string, Color>> saResult = new List<KeyValuePair<string, Color>>();

            for (int i = 0; i < saLines.Count; i++)
			{
                List<string> saTmpLines = GetWrappedText(saLines[i].Key, iWidth, tFont);
                for (int j = 0; j < saTmpLines.Count; j++)
                {
                    saResult.Add(new KeyValuePair<string, Color>(saTmpLines[j], saLines[i].Value));
                }
            }

            return saResult;
        }

        /// <summary>
        /// Get a wrapped array of strings.
        /// </summary>
        /// <param name="sText">The string to wrap.</param>
        /// <param name="dWidth">The width of one line.</param>
        /// <param name="tFont">The font to use for the text.</param>
        /// <returns>A string array with the text.</returns>
        public List<string> GetWrappedText(string sText, double dWidth, Font tFont)
        {
            string[] saSplit;
            List<string> saRes;
            StringBuilder sbSB;
            double dCurrWidth;
          
            // Only single spaces split words, so two spaces in a row give an empty word that is
            // measured as one space.
            saSplit = sText.Split(new string[] { " " }, StringSplitOptions.None);
            saRes = new List<string>();
            sbSB = new StringBuilder();
            dCurrWidth = 0;

            foreach (string sValue in saSplit)
            {
                // Each word is measured together with its trailing space, in pixels, by
                // TextRenderer.
                int iNewWidth = TextRenderer.MeasureText(sValue + " ", tFont).Width;
                dCurrWidth += iNewWidth;

                // The word that overflows starts the next line, and a word wider than dWidth is
                // never split. With dWidth 100 and words of 40, 50 and 30, the first line holds
                // two words, and the third starts a line at 30.
                if (dCurrWidth > dWidth)
                {
                    // If the first word already overflows, an empty line is emitted before it.
                    saRes.Add(sbSB.ToString());
                    sbSB = new StringBuilder();

                    dCurrWidth = iNewWidth;
                }

                sbSB.Append(sValue + " ");
            }

            // Split always yields at least one element, so even empty text produces one line
            // holding a single space.
            if (sbSB.Length > 0)
            {
                saRes.Add(sbSB.ToString());
            }

            return saRes;
        }

        private void SetLanguage()
        {
            // Each entry is read with a key and the same English text the designer sets.
            this.Text = m_tLanguage.EntryGetString("FrmPrint.Caption", "Print preview");
            ChkDrawBorder.Text = m_tLanguage.EntryGetString("FrmPrint.ChkDrawBorder", "Draw border");
            ChkAddPageNumbers.Text = m_tLanguage.EntryGetString("FrmPrint.ChkAddPageNumbers", "Add page numbers");
            LblTitle.Text = m_tLanguage.EntryGetString("FrmPrint.LblTitle", "Title");
            BtnPrinter.Text = m_tLanguage.EntryGetString("FrmPrint.BtnPrinter", "Printer");
            BtnPrint.Text = m_tLanguage.EntryGetString("FrmPrint.BtnPrint", "Print");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmPrint.BtnOK", "OK");

            // These messages are used later by DialogInit and BtnPrint_Click.
            m_sMNoPrinter = m_tLanguage.EntryGetString("FrmPrint.m_sMNoPrinter", "No printer available!");
            m_sMPrintFailed = m_tLanguage.EntryGetString("FrmPrint.m_sMPrintFailed", "Printing failed!");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed, false otherwise.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when called from Dispose, not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with DPI autoscaling. It wires the buttons and the form's resize, and
        /// it makes the title's TextChanged and Leave and both check boxes redraw through
        /// PreviewSetting_Changed.
        /// </summary>
        private void InitializeComponent()
        {
            this.PrdPrint = new System.Windows.Forms.PrintDialog();
            this.PnlTop = new System.Windows.Forms.Panel();
            this.LblPrinter = new System.Windows.Forms.Label();
            this.LblPages = new System.Windows.Forms.Label();
            this.BtnNextPage = new System.Windows.Forms.Button();
            this.BtnPreviousPage = new System.Windows.Forms.Button();
            this.BtnZoomOut = new System.Windows.Forms.Button();
            this.BtnZoomIn = new System.Windows.Forms.Button();
            this.LblTitle = new System.Windows.Forms.Label();
            this.BtnPrinter = new System.Windows.Forms.Button();
            this.EdtTitle = new System.Windows.Forms.TextBox();
            this.ChkAddPageNumbers = new System.Windows.Forms.CheckBox();
            this.ChkDrawBorder = new System.Windows.Forms.CheckBox();
            this.PnlButtons = new System.Windows.Forms.Panel();
            this.BtnPrint = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.PnlPreview = new System.Windows.Forms.Panel();
            this.PctPreview = new System.Windows.Forms.PictureBox();
            this.PrdPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.PnlTop.SuspendLayout();
            this.PnlButtons.SuspendLayout();
            this.PnlPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PctPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // PrdPrint
            // 
            this.PrdPrint.AllowSomePages = true;
            this.PrdPrint.UseEXDialog = true;
            // 
            // PnlTop
            // 
            this.PnlTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlTop.Controls.Add(this.LblPrinter);
            this.PnlTop.Controls.Add(this.LblPages);
            this.PnlTop.Controls.Add(this.BtnNextPage);
            this.PnlTop.Controls.Add(this.BtnPreviousPage);
            this.PnlTop.Controls.Add(this.BtnZoomOut);
            this.PnlTop.Controls.Add(this.BtnZoomIn);
            this.PnlTop.Controls.Add(this.LblTitle);
            this.PnlTop.Controls.Add(this.BtnPrinter);
            this.PnlTop.Controls.Add(this.EdtTitle);
            this.PnlTop.Controls.Add(this.ChkAddPageNumbers);
            this.PnlTop.Controls.Add(this.ChkDrawBorder);
            this.PnlTop.Location = new System.Drawing.Point(1, 1);
            this.PnlTop.Name = "PnlTop";
            this.PnlTop.Size = new System.Drawing.Size(622, 74);
            this.PnlTop.TabIndex = 0;
            // 
            // LblPrinter
            // 
            this.LblPrinter.AutoSize = true;
            this.LblPrinter.Location = new System.Drawing.Point(326, 49);
            this.LblPrinter.Name = "LblPrinter";
            this.LblPrinter.Size = new System.Drawing.Size(43, 15);
            this.LblPrinter.TabIndex = 12;
            this.LblPrinter.Text = "Printer";
            // 
            // LblPages
            // 
            this.LblPages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblPages.AutoSize = true;
            this.LblPages.Location = new System.Drawing.Point(444, 49);
            this.LblPages.Name = "LblPages";
            this.LblPages.Size = new System.Drawing.Size(24, 15);
            this.LblPages.TabIndex = 11;
            this.LblPages.Text = "1/1";
            // 
            // BtnNextPage
            // 
            this.BtnNextPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnNextPage.Location = new System.Drawing.Point(521, 44);
            this.BtnNextPage.Name = "BtnNextPage";
            this.BtnNextPage.Size = new System.Drawing.Size(25, 25);
            this.BtnNextPage.TabIndex = 8;
            this.BtnNextPage.Text = ">";
            this.BtnNextPage.UseVisualStyleBackColor = true;
            this.BtnNextPage.Click += new System.EventHandler(this.BtnNextPage_Click);
            // 
            // BtnPreviousPage
            // 
            this.BtnPreviousPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnPreviousPage.Location = new System.Drawing.Point(493, 44);
            this.BtnPreviousPage.Name = "BtnPreviousPage";
            this.BtnPreviousPage.Size = new System.Drawing.Size(25, 25);
            this.BtnPreviousPage.TabIndex = 7;
            this.BtnPreviousPage.Text = "<";
            this.BtnPreviousPage.UseVisualStyleBackColor = true;
            this.BtnPreviousPage.Click += new System.EventHandler(this.BtnPreviousPage_Click);
            // 
            // BtnZoomOut
            // 
            this.BtnZoomOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnZoomOut.Location = new System.Drawing.Point(585, 44);
            this.BtnZoomOut.Name = "BtnZoomOut";
            this.BtnZoomOut.Size = new System.Drawing.Size(25, 25);
            this.BtnZoomOut.TabIndex = 10;
            this.BtnZoomOut.Text = "-";
            this.BtnZoomOut.UseVisualStyleBackColor = true;
            this.BtnZoomOut.Click += new System.EventHandler(this.BtnZoomOut_Click);
            // 
            // BtnZoomIn
            // 
            this.BtnZoomIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnZoomIn.Location = new System.Drawing.Point(557, 44);
            this.BtnZoomIn.Name = "BtnZoomIn";
            this.BtnZoomIn.Size = new System.Drawing.Size(25, 25);
            this.BtnZoomIn.TabIndex = 9;
            this.BtnZoomIn.Text = "+";
            this.BtnZoomIn.UseVisualStyleBackColor = true;
            this.BtnZoomIn.Click += new System.EventHandler(this.BtnZoomIn_Click);
            // 
            // LblTitle
            // 
            this.LblTitle.AutoSize = true;
            this.LblTitle.Location = new System.Drawing.Point(207, 6);
            this.LblTitle.Name = "LblTitle";
            this.LblTitle.Size = new System.Drawing.Size(30, 15);
            this.LblTitle.TabIndex = 1;
            this.LblTitle.Text = "Title";
            // 
            // BtnPrinter
            // 
            this.BtnPrinter.Location = new System.Drawing.Point(210, 44);
            this.BtnPrinter.Name = "BtnPrinter";
            this.BtnPrinter.Size = new System.Drawing.Size(110, 25);
            this.BtnPrinter.TabIndex = 5;
            this.BtnPrinter.Text = "Printer";
            this.BtnPrinter.UseVisualStyleBackColor = true;
            this.BtnPrinter.Click += new System.EventHandler(this.BtnPrinter_Click);
            // 
            // EdtTitle
            // 
            this.EdtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.EdtTitle.Location = new System.Drawing.Point(329, 3);
            this.EdtTitle.Name = "EdtTitle";
            this.EdtTitle.Size = new System.Drawing.Size(281, 21);
            this.EdtTitle.TabIndex = 2;
            this.EdtTitle.TextChanged += new System.EventHandler(this.PreviewSetting_Changed);
            this.EdtTitle.Leave += new System.EventHandler(this.PreviewSetting_Changed);
            // 
            // ChkAddPageNumbers
            // 
            this.ChkAddPageNumbers.AutoSize = true;
            this.ChkAddPageNumbers.Location = new System.Drawing.Point(5, 53);
            this.ChkAddPageNumbers.Name = "ChkAddPageNumbers";
            this.ChkAddPageNumbers.Size = new System.Drawing.Size(130, 19);
            this.ChkAddPageNumbers.TabIndex = 4;
            this.ChkAddPageNumbers.Text = "Add page numbers";
            this.ChkAddPageNumbers.UseVisualStyleBackColor = true;
            this.ChkAddPageNumbers.CheckedChanged += new System.EventHandler(this.PreviewSetting_Changed);
            // 
            // ChkDrawBorder
            // 
            this.ChkDrawBorder.AutoSize = true;
            this.ChkDrawBorder.Checked = true;
            this.ChkDrawBorder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkDrawBorder.Location = new System.Drawing.Point(5, 5);
            this.ChkDrawBorder.Name = "ChkDrawBorder";
            this.ChkDrawBorder.Size = new System.Drawing.Size(94, 19);
            this.ChkDrawBorder.TabIndex = 0;
            this.ChkDrawBorder.Text = "Draw border";
            this.ChkDrawBorder.UseVisualStyleBackColor = true;
            this.ChkDrawBorder.CheckedChanged += new System.EventHandler(this.PreviewSetting_Changed);
            // 
            // PnlButtons
            // 
            this.PnlButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlButtons.Controls.Add(this.BtnPrint);
            this.PnlButtons.Controls.Add(this.BtnOK);
            this.PnlButtons.Location = new System.Drawing.Point(1, 469);
            this.PnlButtons.Name = "PnlButtons";
            this.PnlButtons.Size = new System.Drawing.Size(622, 42);
            this.PnlButtons.TabIndex = 1;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(314, 7);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(110, 25);
            this.BtnPrint.TabIndex = 2;
            this.BtnPrint.Text = "Print";
            this.BtnPrint.UseVisualStyleBackColor = true;
            this.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // BtnOK
            // 
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(198, 7);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 25);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // PnlPreview
            // 
            this.PnlPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlPreview.AutoScroll = true;
            this.PnlPreview.BackColor = System.Drawing.Color.DarkGray;
            this.PnlPreview.Controls.Add(this.PctPreview);
            this.PnlPreview.Location = new System.Drawing.Point(1, 77);
            this.PnlPreview.Name = "PnlPreview";
            this.PnlPreview.Size = new System.Drawing.Size(622, 393);
            this.PnlPreview.TabIndex = 2;
            // 
            // PctPreview
            // 
            this.PctPreview.Location = new System.Drawing.Point(176, 13);
            this.PctPreview.Name = "PctPreview";
            this.PctPreview.Size = new System.Drawing.Size(271, 374);
            this.PctPreview.TabIndex = 0;
            this.PctPreview.TabStop = false;
            // 
            // PrdPrintDocument
            // 
            this.PrdPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrdPrintDocument_PrintPage);
            // 
            // FrmPrintPreviewText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(623, 505);
            this.Controls.Add(this.PnlPreview);
            this.Controls.Add(this.PnlButtons);
            this.Controls.Add(this.PnlTop);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MinimizeBox = false;
            this.Name = "FrmPrintPreviewText";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print preview";
            this.SizeChanged += new System.EventHandler(this.FrmPrintPreviewText_SizeChanged);
            this.PnlTop.ResumeLayout(false);
            this.PnlTop.PerformLayout();
            this.PnlButtons.ResumeLayout(false);
            this.PnlPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PctPreview)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
