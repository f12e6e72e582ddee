/*
 * Shows a fixed list of help lines about keys and shortcuts. SetLanguage looks up each key of
 * HELP_LINES with EntryGetString, passing the English text as the default, and puts the results
 * into a read-only, non-wrapping text box in table order. OK is both the accept and the cancel
 * button, so Enter and Esc both close the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calculator
{
    /// <summary>
    /// Help dialog: the keys that the input box understands and the menu shortcuts. Each line comes
    /// from the language file, with its English text as the default.
    /// </summary>
    public class FrmHelp : Form
    {
        /// <summary>
        /// Language file key and English text of every help line, in the order shown.
        /// </summary>
        private static string[,] HELP_LINES = {
            { "FrmHelp.Keys", "Keys in the number display:" },
            { "FrmHelp.Digits", "0 - 9          Digits" },
            { "FrmHelp.Comma", ", .            Decimal separator" },
            { "FrmHelp.Operations", "+ - * / :      Add, subtract, multiply, divide" },
            { "FrmHelp.Power", "h              Power x^y" },
            { "FrmHelp.Equals", "Enter =        Equals" },
            { "FrmHelp.SquareRoot", "w              Square root" },
            { "FrmHelp.Percent", "p %            Percent" },
            { "FrmHelp.Square", "q ²            Square x²" },
            { "FrmHelp.Negative", "n              Change the sign" },
            { "FrmHelp.Trigonometry", "s c t          sin, cos, tan in degrees (HEX, CUST: the digits D E F)" },
            { "FrmHelp.Currency", "d e            Base currency to the chosen currency, and back" },
            { "FrmHelp.Logarithm", "g l            log, ln (HEX, CUST: the digits A B)" },
            { "FrmHelp.Pi", "i              Pi" },
            { "FrmHelp.OneDX", "x              1/x (HEX, CUST: the digit C)" },
            { "FrmHelp.Factorial", "f              n!" },
            { "FrmHelp.Exponential", "u              e^x" },
            { "FrmHelp.MemoryRecall", "m              Recall the memory (MR)" },
            { "FrmHelp.ClearEntry", "Backspace      Clear the entry (CE)" },
            { "FrmHelp.ClearAll", "Esc            Clear all (AC)" },
            { "FrmHelp.Empty", "" },
            { "FrmHelp.Shortcuts", "Menu shortcuts:" },
            { "FrmHelp.BillSheet", "Ctrl+B         Show or hide the bill sheet" },
            { "FrmHelp.Factor", "Ctrl+F         Show or hide the currency factor" },
            { "FrmHelp.BillSheetEditor", "F2             Bill sheet editor" },
            { "FrmHelp.CurrencyEditor", "F3             Currency editor" },
            { "FrmHelp.Print", "Ctrl+P         Print the bill sheet (from its popup menu)" },
            { "FrmHelp.Quit", "Ctrl+Q         Quit" },
            { "FrmHelp.Help", "F1             This help" }
        };

        /// <summary>
        /// The options are used only for the help box's colours.
        /// </summary>
        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox EdtHelp;
        private System.Windows.Forms.Panel PnlButtons;
        private System.Windows.Forms.Button BtnOK;


        public FrmHelp(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            InitializeComponent();
            Font = tFont;

            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            // These colours are set after InitializeComponent, so they replace the designer's
            // defaults.
            EdtHelp.BackColor = m_tOptions.m_tColorEdit;
            EdtHelp.ForeColor = m_tOptions.m_tColorFont;

            SetLanguage();
        }


        private void SetLanguage()
        {
            Text = m_tLanguage.EntryGetString("FrmHelp.Caption", "Help");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmHelp.BtnOK", "OK");

            // GetLength(0) is the row count of the table, 29 here, so adding a row to HELP_LINES
            // is enough to show a new line.
            string[] saLines = new string[HELP_LINES.GetLength(0)];
            for (int i = 0; i < saLines.Length; i++)
            {
                // Row 1, for example, passes the key "FrmHelp.Digits" with "0 - 9          Digits"
                // as its default. The columns line up only through the spaces inside each text and
                // the fixed-width font, so translated lines need the same padding.
                saLines[i] = m_tLanguage.EntryGetString(HELP_LINES[i, 0], HELP_LINES[i, 1]);
            }
            // Each array element becomes one line of the box, in table order.
            EdtHelp.Lines = saLines;
        }


        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            EdtHelp = new System.Windows.Forms.TextBox();
            PnlButtons = new System.Windows.Forms.Panel();
            BtnOK = new System.Windows.Forms.Button();
            PnlButtons.SuspendLayout();
            SuspendLayout();
            // 
            // EdtHelp
            // 
            EdtHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            // A fixed-width font keeps the keys and their meanings in columns.
            EdtHelp.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            EdtHelp.Multiline = true;
            EdtHelp.Name = "EdtHelp";
            EdtHelp.ReadOnly = true;
            EdtHelp.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            EdtHelp.TabIndex = 1;
            EdtHelp.WordWrap = false;
            // 
            // PnlButtons
            // 
            PnlButtons.Controls.Add(BtnOK);
            PnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            PnlButtons.Name = "PnlButtons";
            PnlButtons.Size = new System.Drawing.Size(620, 39);
            PnlButtons.TabIndex = 0;
            // 
            // BtnOK
            // 
            BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            BtnOK.Location = new System.Drawing.Point(255, 7);
            BtnOK.Name = "BtnOK";
            BtnOK.Size = new System.Drawing.Size(110, 25);
            BtnOK.TabIndex = 0;
            BtnOK.Text = "OK";
            BtnOK.UseVisualStyleBackColor = true;
            // 
            // FrmHelp
            // 
            AcceptButton = BtnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = BtnOK;
            ClientSize = new System.Drawing.Size(620, 520);
            Controls.Add(EdtHelp);
            Controls.Add(PnlButtons);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            MinimizeBox = false;
            Name = "FrmHelp";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Help";
            PnlButtons.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
