/*
 * Shows a settings dialog that copies the values of a ClassOptions object into its controls, lets
 * the user change them, and writes them back only when StoreOptions is called. The constructor
 * builds the controls, applies the caller's font, then fills in the captions and the current
 * values. Color panels, font dialogs and the charset box hold the pending choices. Each "<" button
 * puts a ClassOptions default into its control, not into the options object. OK and Cancel only
 * close the form with a DialogResult, so the caller decides whether to call StoreOptions.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace Calculator
{
    /// <summary>
    /// Modal options form: edits stay in the controls and in m_bUseFontSettings until StoreOptions
    /// copies them into the shared options object.
    /// </summary>
    public class FrmOptions : Form
    {
        /// <summary>
        /// Used only by SetLanguage; each lookup passes a key and an English fallback text.
        /// </summary>
        private ClassInit m_tLanguage;
        /// <summary>
        /// Read once by InitOptions to fill the controls, and written field by field by
        /// StoreOptions; no other method touches it.
        /// </summary>
        private ClassOptions m_tOptions;
        /// <summary>
        /// Pending font flag, starting from the stored option. Choosing a font in either font
        /// dialog sets it to true, and resetting the main font sets it to false. Resetting the
        /// button font leaves it as it is. StoreOptions copies it back.
        /// </summary>
        public Boolean m_bUseFontSettings;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnFontReset;
        private System.Windows.Forms.Button BtnFont;
        private System.Windows.Forms.Label LblFont;
        private System.Windows.Forms.FontDialog FodFont;
        private System.Windows.Forms.Button BtnCharsetReset;
        private System.Windows.Forms.ComboBox CbbCharset;
        private System.Windows.Forms.Label LblCharset;
        private System.Windows.Forms.Panel PnlColorBackground;
        private System.Windows.Forms.Label LblColorBackground;
        private System.Windows.Forms.Label LblDefineColors;
        private System.Windows.Forms.Button BtnLineFeedReset;
        private System.Windows.Forms.TextBox EdtLineFeed;
        private System.Windows.Forms.Label LblLineFeed;
        private System.Windows.Forms.Button BtnCustBaseReset;
        private System.Windows.Forms.TextBox EdtCustBase;
        private System.Windows.Forms.Label LblCustBase;
        private System.Windows.Forms.Button BtnSeparatorReset;
        private System.Windows.Forms.TextBox EdtSeparator;
        private System.Windows.Forms.Label LblSeparator;
        private System.Windows.Forms.CheckBox ChkRightAlignedBillsheet;
        private System.Windows.Forms.CheckBox ChkCutZeros;
        private System.Windows.Forms.CheckBox ChkStoreState;
        private System.Windows.Forms.Button BtnColorBackgroundReset;
        private System.Windows.Forms.ColorDialog CldColor;
        private System.Windows.Forms.Button BtnColorEditReset;
        private System.Windows.Forms.Panel PnlColorEdit;
        private System.Windows.Forms.Label LblColorEdit;
        private System.Windows.Forms.Button BtnColorFontReset;
        private System.Windows.Forms.Panel PnlColorFont;
        private System.Windows.Forms.Label LblColorFont;
        private System.Windows.Forms.Button BtnFontButtonsReset;
        private System.Windows.Forms.Button BtnFontButtons;
        private System.Windows.Forms.Label LblFontButtons;
        private System.Windows.Forms.FontDialog FodButtons;
        private System.Windows.Forms.Button BtnColorButtonsReset;
        private System.Windows.Forms.Panel PnlColorButtonsCurrency;
        private System.Windows.Forms.Panel PnlColorButtonsFunction;
        private System.Windows.Forms.Panel PnlColorButtonsSpecial;
        private System.Windows.Forms.Panel PnlColorButtonsNormal;
        private System.Windows.Forms.CheckBox ChkColorButtonsSystem;
        private System.Windows.Forms.Label LblColorButtons;
        private System.Windows.Forms.ToolTip TolTip;


        /// <summary>
        /// InitializeComponent must run first because it creates every control and gives the form a
        /// default 9 pt font, which tFont then replaces. InitOptions reads Font for the font
        /// button's caption and FodFont, so the font has to be set before it runs.
        /// </summary>
        public FrmOptions(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions)
        {
            InitializeComponent();
            Font = tFont;
            PnlBackground.Font = tFont;

            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            m_bUseFontSettings = m_tOptions.m_bUseFontSettings;

            SetLanguage();
            InitOptions();
        }


        private void BtnSeparatorReset_Click(object sender, EventArgs e)
        {
            EdtSeparator.Text = ClassOptions.CALCULATOR_SEPARATOR;
        }


        private void BtnCustBaseReset_Click(object sender, EventArgs e)
        {
            EdtCustBase.Text = ClassOptions.CALCULATOR_CUSTBASE.ToString();
        }


        private void BtnLineFeedReset_Click(object sender, EventArgs e)
        {
            EdtLineFeed.Text = ClassOptions.CALCULATOR_LINEFEED_SHEET;
        }


        /// <summary>
        /// Each color handler starts the shared ColorDialog at the panel's current color, so
        /// cancelling keeps the old color. The panel's BackColor is the value StoreOptions saves
        /// later.
        /// </summary>
        private void PnlColorBackground_Click(object sender, EventArgs e)
        {
            CldColor.Color = PnlColorBackground.BackColor;
            if (CldColor.ShowDialog() == DialogResult.OK)
            {
                PnlColorBackground.BackColor = CldColor.Color;
            }
        }


        /// <summary>
        /// Reset changes only the preview panel; the options object keeps its old color until
        /// StoreOptions runs.
        /// </summary>
        private void BtnColorBackgroundReset_Click(object sender, EventArgs e)
        {
            PnlColorBackground.BackColor = ClassOptions.CALCULATOR_COLOR_BACKGROUND;
        }


        private void PnlColorEdit_Click(object sender, EventArgs e)
        {
            CldColor.Color = PnlColorEdit.BackColor;
            if (CldColor.ShowDialog() == DialogResult.OK)
            {
                PnlColorEdit.BackColor = CldColor.Color;
            }
        }


        private void BtnColorEditReset_Click(object sender, EventArgs e)
        {
            PnlColorEdit.BackColor = ClassOptions.CALCULATOR_COLOR_EDIT;
        }


        private void PnlColorFont_Click(object sender, EventArgs e)
        {
            CldColor.Color = PnlColorFont.BackColor;
            if (CldColor.ShowDialog() == DialogResult.OK)
            {
                PnlColorFont.BackColor = CldColor.Color;
            }
        }


        private void BtnColorFontReset_Click(object sender, EventArgs e)
        {
            PnlColorFont.BackColor = ClassOptions.CALCULATOR_COLOR_FONT;
        }


        private void PnlColorButtonsNormal_Click(object sender, EventArgs e)
        {
            CldColor.Color = PnlColorButtonsNormal.BackColor;
            if (CldColor.ShowDialog() == DialogResult.OK)
            {
                PnlColorButtonsNormal.BackColor = CldColor.Color;
            }
        }


        private void PnlColorButtonsSpecial_Click(object sender, EventArgs e)
        {
            CldColor.Color = PnlColorButtonsSpecial.BackColor;
            if (CldColor.ShowDialog() == DialogResult.OK)
            {
                PnlColorButtonsSpecial.BackColor = CldColor.Color;
            }
        }


        private void PnlColorButtonsFunction_Click(object sender, EventArgs e)
        {
            CldColor.Color = PnlColorButtonsFunction.BackColor;
            if (CldColor.ShowDialog() == DialogResult.OK)
            {
                PnlColorButtonsFunction.BackColor = CldColor.Color;
            }
        }


        private void PnlColorButtonsCurrency_Click(object sender, EventArgs e)
        {
            CldColor.Color = PnlColorButtonsCurrency.BackColor;
            if (CldColor.ShowDialog() == DialogResult.OK)
            {
                PnlColorButtonsCurrency.BackColor = CldColor.Color;
            }
        }


        /// <summary>
        /// The four button colors reset together. The "System" check box is left unchanged, so its
        /// setting still decides what StoreOptions records for m_bUseSystemButtonColors.
        /// </summary>
        private void BtnColorButtonsReset_Click(object sender, EventArgs e)
        {
            PnlColorButtonsNormal.BackColor = ClassOptions.CALCULATOR_COLOR_BUTTONNORMAL;
            PnlColorButtonsSpecial.BackColor = ClassOptions.CALCULATOR_COLOR_BUTTONSPECIAL;
            PnlColorButtonsFunction.BackColor = ClassOptions.CALCULATOR_COLOR_BUTTONFUNCTION;
            PnlColorButtonsCurrency.BackColor = ClassOptions.CALCULATOR_COLOR_BUTTONCURRENCY;
        }


        /// <summary>
        /// The chosen font is applied at once to the form and the background panel as a preview.
        /// StoreOptions later saves the form's Font name and size, so this assignment is what gets
        /// saved.
        /// </summary>
        private void BtnFont_Click(object sender, EventArgs e)
        {
            if (FodFont.ShowDialog() == DialogResult.OK)
            {
                Font = FodFont.Font;
                PnlBackground.Font = Font;
                BtnFont.Text = Font.Name;
                m_bUseFontSettings = true;
            }
        }


        /// <summary>
        /// Resets to the system icon title font and re-seeds FodFont so the next dialog opens at
        /// it. It also sets the flag to false, unlike the button font reset.
        /// </summary>
        private void BtnFontReset_Click(object sender, EventArgs e)
        {
            Font = SystemFonts.IconTitleFont;
            FodFont.Font = Font;
            PnlBackground.Font = Font;
            BtnFont.Text = Font.Name;
            m_bUseFontSettings = false;
        }


        /// <summary>
        /// The chosen button font stays in FodButtons.Font, which StoreOptions reads; only its name
        /// appears on the button.
        /// </summary>
        private void BtnFontButtons_Click(object sender, EventArgs e)
        {
            if (FodButtons.ShowDialog() == DialogResult.OK)
            {
                BtnFontButtons.Text = FodButtons.Font.Name;
                m_bUseFontSettings = true;
            }
        }


        /// <summary>
        /// Changes only the dialog's font and the caption; m_bUseFontSettings keeps whatever value
        /// it had.
        /// </summary>
        private void BtnFontButtonsReset_Click(object sender, EventArgs e)
        {
            FodButtons.Font = SystemFonts.IconTitleFont;
            BtnFontButtons.Text = FodButtons.Font.Name;
        }


        /// <summary>
        /// The selection is cleared first so that Text can hold the default name even if it does
        /// not match an item in the list.
        /// </summary>
        private void BtnCharsetReset_Click(object sender, EventArgs e)
        {
            CbbCharset.SelectedIndex = -1;
            CbbCharset.Text = ClassOptions.CALCULATOR_CHARSET_DEF;
        }


        /// <summary>
        /// Fills the charset list and then loads every option into its control. It runs once from
        /// the constructor, after the font has been set.
        /// </summary>
        private void InitOptions() 
        {
            EncodingInfo[] aEncodings;
            Int32 iCount;


            // The combo box lists the Name of each encoding the runtime reports. The user can
            // still type a name that is not listed, and StoreOptions passes it through
            // CheckCharset.
            aEncodings = Encoding.GetEncodings();
            CbbCharset.Items.Clear();
            for (iCount = 0; iCount < aEncodings.Length; iCount++)
            {
                CbbCharset.Items.Add(aEncodings[iCount].Name);
            }
                
            ChkStoreState.Checked = m_tOptions.m_bStoreState;
            ChkCutZeros.Checked = m_tOptions.m_bCutZeros;
            ChkRightAlignedBillsheet.Checked = m_tOptions.m_bRightAlignedBillsheet;

            EdtSeparator.Text = m_tOptions.m_tNumberInfo.NumberDecimalSeparator;
            EdtLineFeed.Text = m_tOptions.m_sLineFeed;
            EdtCustBase.Text = m_tOptions.m_iCustBase.ToString();

            PnlColorBackground.BackColor = m_tOptions.m_tColorBackground;
            PnlColorEdit.BackColor = m_tOptions.m_tColorEdit;
            PnlColorFont.BackColor = m_tOptions.m_tColorFont;

            ChkColorButtonsSystem.Checked = m_tOptions.m_bUseSystemButtonColors;
            PnlColorButtonsNormal.BackColor = m_tOptions.m_tColorButtonNormal;
            PnlColorButtonsSpecial.BackColor = m_tOptions.m_tColorButtonSpecial;
            PnlColorButtonsFunction.BackColor = m_tOptions.m_tColorButtonFunction;
            PnlColorButtonsCurrency.BackColor = m_tOptions.m_tColorButtonCurrency;

            // Font here is the tFont the constructor applied. FodFont is seeded with it so the
            // dialog opens at the current choice.
            BtnFont.Text = Font.Name;
            FodFont.Font = Font;
            BtnFontButtons.Text = m_tOptions.m_sButtonFontName;
            FodButtons.Font = m_tOptions.m_tButtonFont;
            // Same clear-then-set order as the charset reset, so a stored name that is not in the
            // list still shows.
            CbbCharset.SelectedIndex = -1;
            CbbCharset.Text = m_tOptions.m_sCharset;
        }


        /// <summary>
        /// Normalizes the text fields, then copies every control back into the options object. The
        /// caller is expected to call it after the dialog returns OK. Example: separator "," is
        /// kept, while "" or ",." are replaced with the default before they are saved.
        /// </summary>
        public void StoreOptions()
        {
            if ((EdtSeparator.Text == "") || (EdtSeparator.Text.Length > 1))
            {
                EdtSeparator.Text = ClassOptions.CALCULATOR_SEPARATOR;
            }


            // An empty radix box is refilled with the default text so the parse below has a number
            // to read.
            if (EdtCustBase.Text == "")
            {
                EdtCustBase.Text = ClassOptions.CALCULATOR_CUSTBASE.ToString();
            }


            m_tOptions.m_bStoreState = ChkStoreState.Checked;
            m_tOptions.m_bCutZeros = ChkCutZeros.Checked;
            m_tOptions.m_bRightAlignedBillsheet = ChkRightAlignedBillsheet.Checked;

            m_tOptions.m_tNumberInfo.NumberDecimalSeparator = EdtSeparator.Text;
            m_tOptions.m_sLineFeed = EdtLineFeed.Text;
            // TryParse writes straight into the option field and leaves 0 when it fails. For
            // example, "abc" gives 0, which the check below then replaces with the default.
            Int32.TryParse(EdtCustBase.Text, out m_tOptions.m_iCustBase);
            // Only radices 2, 4, 8 and 16 are kept; anything else, such as 10 or 0, becomes
            // CALCULATOR_CUSTBASE.
            if ((m_tOptions.m_iCustBase != 2) && (m_tOptions.m_iCustBase != 4) &&
                (m_tOptions.m_iCustBase != 8) && (m_tOptions.m_iCustBase != 16))
            {
                m_tOptions.m_iCustBase = ClassOptions.CALCULATOR_CUSTBASE;
            }

            m_tOptions.m_tColorBackground = PnlColorBackground.BackColor;
            m_tOptions.m_tColorEdit = PnlColorEdit.BackColor;
            m_tOptions.m_tColorFont = PnlColorFont.BackColor;
            m_tOptions.m_bUseSystemButtonColors = ChkColorButtonsSystem.Checked;
            m_tOptions.m_tColorButtonNormal = PnlColorButtonsNormal.BackColor;
            m_tOptions.m_tColorButtonSpecial = PnlColorButtonsSpecial.BackColor;
            m_tOptions.m_tColorButtonFunction = PnlColorButtonsFunction.BackColor;
            m_tOptions.m_tColorButtonCurrency = PnlColorButtonsCurrency.BackColor;

            // If the user never picked a font, the saved name and size are those of the tFont
            // passed to the constructor.
            m_tOptions.m_bUseFontSettings = m_bUseFontSettings;
            m_tOptions.m_sFontName = Font.Name;
            m_tOptions.m_fFontSize = Font.Size;
            m_tOptions.m_sButtonFontName = FodButtons.Font.Name;
            m_tOptions.m_fButtonFontSize = FodButtons.Font.Size;
            // The button font is saved twice, as a name and size pair and as the Font object
            // itself.
            m_tOptions.m_tButtonFont = FodButtons.Font;

            // What is saved is the result of CheckCharset applied to the typed or selected text,
            // not the raw text.
            m_tOptions.m_sCharset = m_tOptions.CheckCharset(CbbCharset.Text);
        }


        /// <summary>
        /// Sets every visible caption from the language table, falling back to English when a key
        /// is missing. All ten reset tooltips use the same key, "FrmOptions.BtnFontReset", so one
        /// translation covers them all.
        /// </summary>
        private void SetLanguage() 
        {
            Text = m_tLanguage.EntryGetString("FrmOptions.Caption", "Options");

            ChkStoreState.Text = m_tLanguage.EntryGetString("FrmOptions.ChkStoreState", "Store state");
            ChkCutZeros.Text = m_tLanguage.EntryGetString("FrmOptions.ChkCutZeros", "Cut leading zeros");
            ChkRightAlignedBillsheet.Text = m_tLanguage.EntryGetString("FrmOptions.ChkRightAlignedBillsheet", "Right aligned billsheet");

            LblSeparator.Text = m_tLanguage.EntryGetString("FrmOptions.LblSeparator", "Decimal separator");
            LblCustBase.Text = m_tLanguage.EntryGetString("FrmOptions.LblCustBase", "Radix for CUST");
            LblLineFeed.Text = m_tLanguage.EntryGetString("FrmOptions.LblLineFeed", "Linefeed for billsheet");

            LblDefineColors.Text = m_tLanguage.EntryGetString("FrmOptions.LblDefineColors", "Define colors:");
            LblColorBackground.Text = m_tLanguage.EntryGetString("FrmOptions.LblColorBackground", "Background");
            LblColorEdit.Text = m_tLanguage.EntryGetString("FrmOptions.LblColorEdit", "Edit field");
            LblColorFont.Text = m_tLanguage.EntryGetString("FrmOptions.LblColorFont", "Font");
            LblColorButtons.Text = m_tLanguage.EntryGetString("FrmOptions.LblColorButtons", "Buttons");
            ChkColorButtonsSystem.Text = m_tLanguage.EntryGetString("FrmOptions.ChkColorButtonsSystem", "System");
            LblFont.Text = m_tLanguage.EntryGetString("FrmOptions.LblFont", "Font");
            LblFontButtons.Text = m_tLanguage.EntryGetString("FrmOptions.LblFontButtons", "Font for buttons");
            LblCharset.Text = m_tLanguage.EntryGetString("FrmOptions.LblCharset", "Charset");

            BtnOK.Text = m_tLanguage.EntryGetString("FrmOptions.BtnOK", "OK");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmOptions.BtnCancel", "Cancel");
            TolTip.SetToolTip(BtnFontReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
            TolTip.SetToolTip(BtnSeparatorReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
            TolTip.SetToolTip(BtnCustBaseReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
            TolTip.SetToolTip(BtnLineFeedReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
            TolTip.SetToolTip(BtnColorBackgroundReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
            TolTip.SetToolTip(BtnColorEditReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
            TolTip.SetToolTip(BtnColorButtonsReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
            TolTip.SetToolTip(BtnColorFontReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
            TolTip.SetToolTip(BtnFontButtonsReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
            TolTip.SetToolTip(BtnCharsetReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
        }


        /// <summary>
        /// components owns the ToolTip created with it, so disposing it releases the tooltip. The
        /// child controls are disposed by the base Form through its Controls collection.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }    


        /// <summary>
        /// Builds the fixed layout inside PnlBackground and wires each color panel and reset button
        /// to its handler. BtnOK and BtnCancel carry DialogResult values and are also the Accept
        /// and Cancel buttons, so Enter and Escape close the form without saving. The 9 pt font set
        /// here is replaced by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            PnlBackground = new System.Windows.Forms.Panel();
            BtnColorButtonsReset = new System.Windows.Forms.Button();
            PnlColorButtonsCurrency = new System.Windows.Forms.Panel();
            PnlColorButtonsFunction = new System.Windows.Forms.Panel();
            PnlColorButtonsSpecial = new System.Windows.Forms.Panel();
            PnlColorButtonsNormal = new System.Windows.Forms.Panel();
            ChkColorButtonsSystem = new System.Windows.Forms.CheckBox();
            LblColorButtons = new System.Windows.Forms.Label();
            BtnFontButtonsReset = new System.Windows.Forms.Button();
            BtnFontButtons = new System.Windows.Forms.Button();
            LblFontButtons = new System.Windows.Forms.Label();
            BtnColorFontReset = new System.Windows.Forms.Button();
            PnlColorFont = new System.Windows.Forms.Panel();
            LblColorFont = new System.Windows.Forms.Label();
            BtnColorEditReset = new System.Windows.Forms.Button();
            PnlColorEdit = new System.Windows.Forms.Panel();
            LblColorEdit = new System.Windows.Forms.Label();
            BtnColorBackgroundReset = new System.Windows.Forms.Button();
            PnlColorBackground = new System.Windows.Forms.Panel();
            LblColorBackground = new System.Windows.Forms.Label();
            LblDefineColors = new System.Windows.Forms.Label();
            BtnLineFeedReset = new System.Windows.Forms.Button();
            EdtLineFeed = new System.Windows.Forms.TextBox();
            LblLineFeed = new System.Windows.Forms.Label();
            BtnCustBaseReset = new System.Windows.Forms.Button();
            EdtCustBase = new System.Windows.Forms.TextBox();
            LblCustBase = new System.Windows.Forms.Label();
            BtnSeparatorReset = new System.Windows.Forms.Button();
            EdtSeparator = new System.Windows.Forms.TextBox();
            LblSeparator = new System.Windows.Forms.Label();
            ChkRightAlignedBillsheet = new System.Windows.Forms.CheckBox();
            ChkCutZeros = new System.Windows.Forms.CheckBox();
            ChkStoreState = new System.Windows.Forms.CheckBox();
            BtnCharsetReset = new System.Windows.Forms.Button();
            CbbCharset = new System.Windows.Forms.ComboBox();
            LblCharset = new System.Windows.Forms.Label();
            BtnFontReset = new System.Windows.Forms.Button();
            BtnFont = new System.Windows.Forms.Button();
            LblFont = new System.Windows.Forms.Label();
            BtnOK = new System.Windows.Forms.Button();
            BtnCancel = new System.Windows.Forms.Button();
            FodFont = new System.Windows.Forms.FontDialog();
            CldColor = new System.Windows.Forms.ColorDialog();
            FodButtons = new System.Windows.Forms.FontDialog();
            TolTip = new System.Windows.Forms.ToolTip(components);
            PnlBackground.SuspendLayout();
            SuspendLayout();
            // 
            // PnlBackground
            // 
            PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            PnlBackground.BackColor = System.Drawing.Color.White;
            PnlBackground.Controls.Add(BtnColorButtonsReset);
            PnlBackground.Controls.Add(PnlColorButtonsCurrency);
            PnlBackground.Controls.Add(PnlColorButtonsFunction);
            PnlBackground.Controls.Add(PnlColorButtonsSpecial);
            PnlBackground.Controls.Add(PnlColorButtonsNormal);
            PnlBackground.Controls.Add(ChkColorButtonsSystem);
            PnlBackground.Controls.Add(LblColorButtons);
            PnlBackground.Controls.Add(BtnFontButtonsReset);
            PnlBackground.Controls.Add(BtnFontButtons);
            PnlBackground.Controls.Add(LblFontButtons);
            PnlBackground.Controls.Add(BtnColorFontReset);
            PnlBackground.Controls.Add(PnlColorFont);
            PnlBackground.Controls.Add(LblColorFont);
            PnlBackground.Controls.Add(BtnColorEditReset);
            PnlBackground.Controls.Add(PnlColorEdit);
            PnlBackground.Controls.Add(LblColorEdit);
            PnlBackground.Controls.Add(BtnColorBackgroundReset);
            PnlBackground.Controls.Add(PnlColorBackground);
            PnlBackground.Controls.Add(LblColorBackground);
            PnlBackground.Controls.Add(LblDefineColors);
            PnlBackground.Controls.Add(BtnLineFeedReset);
            PnlBackground.Controls.Add(EdtLineFeed);
            PnlBackground.Controls.Add(LblLineFeed);
            PnlBackground.Controls.Add(BtnCustBaseReset);
            PnlBackground.Controls.Add(EdtCustBase);
            PnlBackground.Controls.Add(LblCustBase);
            PnlBackground.Controls.Add(BtnSeparatorReset);
            PnlBackground.Controls.Add(EdtSeparator);
            PnlBackground.Controls.Add(LblSeparator);
            PnlBackground.Controls.Add(ChkRightAlignedBillsheet);
            PnlBackground.Controls.Add(ChkCutZeros);
            PnlBackground.Controls.Add(ChkStoreState);
            PnlBackground.Controls.Add(BtnCharsetReset);
            PnlBackground.Controls.Add(CbbCharset);
            PnlBackground.Controls.Add(LblCharset);
            PnlBackground.Controls.Add(BtnFontReset);
            PnlBackground.Controls.Add(BtnFont);
            PnlBackground.Controls.Add(LblFont);
            PnlBackground.Location = new System.Drawing.Point(0, 0);
            PnlBackground.Name = "PnlBackground";
            PnlBackground.Size = new System.Drawing.Size(591, 461);
            PnlBackground.TabIndex = 0;
            // 
            // BtnColorButtonsReset
            // 
            BtnColorButtonsReset.Location = new System.Drawing.Point(405, 322);
            BtnColorButtonsReset.Name = "BtnColorButtonsReset";
            BtnColorButtonsReset.Size = new System.Drawing.Size(32, 25);
            BtnColorButtonsReset.TabIndex = 27;
            BtnColorButtonsReset.Text = "<";
            BtnColorButtonsReset.UseVisualStyleBackColor = true;
            BtnColorButtonsReset.Click += new System.EventHandler(BtnColorButtonsReset_Click);
            // 
            // PnlColorButtonsCurrency
            // 
            PnlColorButtonsCurrency.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            PnlColorButtonsCurrency.Cursor = System.Windows.Forms.Cursors.Hand;
            PnlColorButtonsCurrency.Location = new System.Drawing.Point(363, 322);
            PnlColorButtonsCurrency.Name = "PnlColorButtonsCurrency";
            PnlColorButtonsCurrency.Size = new System.Drawing.Size(36, 24);
            PnlColorButtonsCurrency.TabIndex = 26;
            PnlColorButtonsCurrency.Click += new System.EventHandler(PnlColorButtonsCurrency_Click);
            // 
            // PnlColorButtonsFunction
            // 
            PnlColorButtonsFunction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            PnlColorButtonsFunction.Cursor = System.Windows.Forms.Cursors.Hand;
            PnlColorButtonsFunction.Location = new System.Drawing.Point(321, 322);
            PnlColorButtonsFunction.Name = "PnlColorButtonsFunction";
            PnlColorButtonsFunction.Size = new System.Drawing.Size(36, 24);
            PnlColorButtonsFunction.TabIndex = 25;
            PnlColorButtonsFunction.Click += new System.EventHandler(PnlColorButtonsFunction_Click);
            // 
            // PnlColorButtonsSpecial
            // 
            PnlColorButtonsSpecial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            PnlColorButtonsSpecial.Cursor = System.Windows.Forms.Cursors.Hand;
            PnlColorButtonsSpecial.Location = new System.Drawing.Point(279, 322);
            PnlColorButtonsSpecial.Name = "PnlColorButtonsSpecial";
            PnlColorButtonsSpecial.Size = new System.Drawing.Size(36, 24);
            PnlColorButtonsSpecial.TabIndex = 24;
            PnlColorButtonsSpecial.Click += new System.EventHandler(PnlColorButtonsSpecial_Click);
            // 
            // PnlColorButtonsNormal
            // 
            PnlColorButtonsNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            PnlColorButtonsNormal.Cursor = System.Windows.Forms.Cursors.Hand;
            PnlColorButtonsNormal.Location = new System.Drawing.Point(237, 322);
            PnlColorButtonsNormal.Name = "PnlColorButtonsNormal";
            PnlColorButtonsNormal.Size = new System.Drawing.Size(36, 24);
            PnlColorButtonsNormal.TabIndex = 23;
            PnlColorButtonsNormal.Click += new System.EventHandler(PnlColorButtonsNormal_Click);
            // 
            // ChkColorButtonsSystem
            // 
            ChkColorButtonsSystem.AutoSize = true;
            ChkColorButtonsSystem.Location = new System.Drawing.Point(453, 326);
            ChkColorButtonsSystem.Name = "ChkColorButtonsSystem";
            ChkColorButtonsSystem.Size = new System.Drawing.Size(66, 19);
            ChkColorButtonsSystem.TabIndex = 28;
            ChkColorButtonsSystem.Text = "System";
            ChkColorButtonsSystem.UseVisualStyleBackColor = true;
            // 
            // LblColorButtons
            // 
            LblColorButtons.AutoSize = true;
            LblColorButtons.Location = new System.Drawing.Point(21, 327);
            LblColorButtons.Name = "LblColorButtons";
            LblColorButtons.Size = new System.Drawing.Size(48, 15);
            LblColorButtons.TabIndex = 22;
            LblColorButtons.Text = "Buttons";
            // 
            // BtnFontButtonsReset
            // 
            BtnFontButtonsReset.Location = new System.Drawing.Point(405, 390);
            BtnFontButtonsReset.Name = "BtnFontButtonsReset";
            BtnFontButtonsReset.Size = new System.Drawing.Size(32, 25);
            BtnFontButtonsReset.TabIndex = 34;
            BtnFontButtonsReset.Text = "<";
            BtnFontButtonsReset.UseVisualStyleBackColor = true;
            BtnFontButtonsReset.Click += new System.EventHandler(BtnFontButtonsReset_Click);
            // 
            // BtnFontButtons
            // 
            BtnFontButtons.Location = new System.Drawing.Point(189, 390);
            BtnFontButtons.Name = "BtnFontButtons";
            BtnFontButtons.Size = new System.Drawing.Size(210, 25);
            BtnFontButtons.TabIndex = 33;
            BtnFontButtons.Text = "Font";
            BtnFontButtons.UseVisualStyleBackColor = true;
            BtnFontButtons.Click += new System.EventHandler(BtnFontButtons_Click);
            // 
            // LblFontButtons
            // 
            LblFontButtons.AutoSize = true;
            LblFontButtons.Location = new System.Drawing.Point(21, 395);
            LblFontButtons.Name = "LblFontButtons";
            LblFontButtons.Size = new System.Drawing.Size(91, 15);
            LblFontButtons.TabIndex = 32;
            LblFontButtons.Text = "Font for buttons";
            // 
            // BtnColorFontReset
            // 
            BtnColorFontReset.Location = new System.Drawing.Point(405, 288);
            BtnColorFontReset.Name = "BtnColorFontReset";
            BtnColorFontReset.Size = new System.Drawing.Size(32, 25);
            BtnColorFontReset.TabIndex = 21;
            BtnColorFontReset.Text = "<";
            BtnColorFontReset.UseVisualStyleBackColor = true;
            BtnColorFontReset.Click += new System.EventHandler(BtnColorFontReset_Click);
            // 
            // PnlColorFont
            // 
            PnlColorFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            PnlColorFont.Cursor = System.Windows.Forms.Cursors.Hand;
            PnlColorFont.Location = new System.Drawing.Point(292, 288);
            PnlColorFont.Name = "PnlColorFont";
            PnlColorFont.Size = new System.Drawing.Size(107, 24);
            PnlColorFont.TabIndex = 20;
            PnlColorFont.Click += new System.EventHandler(PnlColorFont_Click);
            // 
            // LblColorFont
            // 
            LblColorFont.AutoSize = true;
            LblColorFont.Location = new System.Drawing.Point(21, 293);
            LblColorFont.Name = "LblColorFont";
            LblColorFont.Size = new System.Drawing.Size(31, 15);
            LblColorFont.TabIndex = 19;
            LblColorFont.Text = "Font";
            // 
            // BtnColorEditReset
            // 
            BtnColorEditReset.Location = new System.Drawing.Point(405, 254);
            BtnColorEditReset.Name = "BtnColorEditReset";
            BtnColorEditReset.Size = new System.Drawing.Size(32, 25);
            BtnColorEditReset.TabIndex = 18;
            BtnColorEditReset.Text = "<";
            BtnColorEditReset.UseVisualStyleBackColor = true;
            BtnColorEditReset.Click += new System.EventHandler(BtnColorEditReset_Click);
            // 
            // PnlColorEdit
            // 
            PnlColorEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            PnlColorEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            PnlColorEdit.Location = new System.Drawing.Point(292, 254);
            PnlColorEdit.Name = "PnlColorEdit";
            PnlColorEdit.Size = new System.Drawing.Size(107, 24);
            PnlColorEdit.TabIndex = 17;
            PnlColorEdit.Click += new System.EventHandler(PnlColorEdit_Click);
            // 
            // LblColorEdit
            // 
            LblColorEdit.AutoSize = true;
            LblColorEdit.Location = new System.Drawing.Point(21, 259);
            LblColorEdit.Name = "LblColorEdit";
            LblColorEdit.Size = new System.Drawing.Size(54, 15);
            LblColorEdit.TabIndex = 16;
            LblColorEdit.Text = "Edit field";
            // 
            // BtnColorBackgroundReset
            // 
            BtnColorBackgroundReset.Location = new System.Drawing.Point(405, 222);
            BtnColorBackgroundReset.Name = "BtnColorBackgroundReset";
            BtnColorBackgroundReset.Size = new System.Drawing.Size(32, 25);
            BtnColorBackgroundReset.TabIndex = 15;
            BtnColorBackgroundReset.Text = "<";
            BtnColorBackgroundReset.UseVisualStyleBackColor = true;
            BtnColorBackgroundReset.Click += new System.EventHandler(BtnColorBackgroundReset_Click);
            // 
            // PnlColorBackground
            // 
            PnlColorBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            PnlColorBackground.Cursor = System.Windows.Forms.Cursors.Hand;
            PnlColorBackground.Location = new System.Drawing.Point(292, 222);
            PnlColorBackground.Name = "PnlColorBackground";
            PnlColorBackground.Size = new System.Drawing.Size(107, 24);
            PnlColorBackground.TabIndex = 14;
            PnlColorBackground.Click += new System.EventHandler(PnlColorBackground_Click);
            // 
            // LblColorBackground
            // 
            LblColorBackground.AutoSize = true;
            LblColorBackground.Location = new System.Drawing.Point(21, 227);
            LblColorBackground.Name = "LblColorBackground";
            LblColorBackground.Size = new System.Drawing.Size(73, 15);
            LblColorBackground.TabIndex = 13;
            LblColorBackground.Text = "Background";
            // 
            // LblDefineColors
            // 
            LblDefineColors.AutoSize = true;
            LblDefineColors.Location = new System.Drawing.Point(21, 196);
            LblDefineColors.Name = "LblDefineColors";
            LblDefineColors.Size = new System.Drawing.Size(82, 15);
            LblDefineColors.TabIndex = 12;
            LblDefineColors.Text = "Define colors:";
            // 
            // BtnLineFeedReset
            // 
            BtnLineFeedReset.Location = new System.Drawing.Point(537, 157);
            BtnLineFeedReset.Name = "BtnLineFeedReset";
            BtnLineFeedReset.Size = new System.Drawing.Size(32, 25);
            BtnLineFeedReset.TabIndex = 11;
            BtnLineFeedReset.Text = "<";
            BtnLineFeedReset.UseVisualStyleBackColor = true;
            BtnLineFeedReset.Click += new System.EventHandler(BtnLineFeedReset_Click);
            // 
            // EdtLineFeed
            // 
            EdtLineFeed.Location = new System.Drawing.Point(292, 158);
            EdtLineFeed.Name = "EdtLineFeed";
            EdtLineFeed.Size = new System.Drawing.Size(239, 21);
            EdtLineFeed.TabIndex = 10;
            // 
            // LblLineFeed
            // 
            LblLineFeed.AutoSize = true;
            LblLineFeed.Location = new System.Drawing.Point(21, 161);
            LblLineFeed.Name = "LblLineFeed";
            LblLineFeed.Size = new System.Drawing.Size(124, 15);
            LblLineFeed.TabIndex = 9;
            LblLineFeed.Text = "Line feed for billsheet";
            // 
            // BtnCustBaseReset
            // 
            BtnCustBaseReset.Location = new System.Drawing.Point(342, 128);
            BtnCustBaseReset.Name = "BtnCustBaseReset";
            BtnCustBaseReset.Size = new System.Drawing.Size(32, 25);
            BtnCustBaseReset.TabIndex = 8;
            BtnCustBaseReset.Text = "<";
            BtnCustBaseReset.UseVisualStyleBackColor = true;
            BtnCustBaseReset.Click += new System.EventHandler(BtnCustBaseReset_Click);
            // 
            // EdtCustBase
            // 
            EdtCustBase.Location = new System.Drawing.Point(292, 128);
            EdtCustBase.Name = "EdtCustBase";
            EdtCustBase.Size = new System.Drawing.Size(44, 21);
            EdtCustBase.TabIndex = 6;
            // 
            // LblCustBase
            // 
            LblCustBase.AutoSize = true;
            LblCustBase.Location = new System.Drawing.Point(21, 131);
            LblCustBase.Name = "LblCustBase";
            LblCustBase.Size = new System.Drawing.Size(91, 15);
            LblCustBase.TabIndex = 6;
            LblCustBase.Text = "Radix for CUST";
            // 
            // BtnSeparatorReset
            // 
            BtnSeparatorReset.Location = new System.Drawing.Point(342, 97);
            BtnSeparatorReset.Name = "BtnSeparatorReset";
            BtnSeparatorReset.Size = new System.Drawing.Size(32, 25);
            BtnSeparatorReset.TabIndex = 5;
            BtnSeparatorReset.Text = "<";
            BtnSeparatorReset.UseVisualStyleBackColor = true;
            BtnSeparatorReset.Click += new System.EventHandler(BtnSeparatorReset_Click);
            // 
            // EdtSeparator
            // 
            EdtSeparator.Location = new System.Drawing.Point(292, 97);
            EdtSeparator.Name = "EdtSeparator";
            EdtSeparator.Size = new System.Drawing.Size(44, 21);
            EdtSeparator.TabIndex = 4;
            // 
            // LblSeparator
            // 
            LblSeparator.AutoSize = true;
            LblSeparator.Location = new System.Drawing.Point(21, 100);
            LblSeparator.Name = "LblSeparator";
            LblSeparator.Size = new System.Drawing.Size(108, 15);
            LblSeparator.TabIndex = 3;
            LblSeparator.Text = "Decimal separator";
            // 
            // ChkRightAlignedBillsheet
            // 
            ChkRightAlignedBillsheet.AutoSize = true;
            ChkRightAlignedBillsheet.Location = new System.Drawing.Point(24, 68);
            ChkRightAlignedBillsheet.Name = "ChkRightAlignedBillsheet";
            ChkRightAlignedBillsheet.Size = new System.Drawing.Size(148, 19);
            ChkRightAlignedBillsheet.TabIndex = 2;
            ChkRightAlignedBillsheet.Text = "Right aligned billsheet";
            ChkRightAlignedBillsheet.UseVisualStyleBackColor = true;
            // 
            // ChkCutZeros
            // 
            ChkCutZeros.AutoSize = true;
            ChkCutZeros.Location = new System.Drawing.Point(24, 39);
            ChkCutZeros.Name = "ChkCutZeros";
            ChkCutZeros.Size = new System.Drawing.Size(121, 19);
            ChkCutZeros.TabIndex = 1;
            ChkCutZeros.Text = "Cut leading zeros";
            ChkCutZeros.UseVisualStyleBackColor = true;
            // 
            // ChkStoreState
            // 
            ChkStoreState.AutoSize = true;
            ChkStoreState.Location = new System.Drawing.Point(24, 12);
            ChkStoreState.Name = "ChkStoreState";
            ChkStoreState.Size = new System.Drawing.Size(84, 19);
            ChkStoreState.TabIndex = 0;
            ChkStoreState.Text = "Store state";
            ChkStoreState.UseVisualStyleBackColor = true;
            // 
            // BtnCharsetReset
            // 
            BtnCharsetReset.Location = new System.Drawing.Point(405, 424);
            BtnCharsetReset.Name = "BtnCharsetReset";
            BtnCharsetReset.Size = new System.Drawing.Size(32, 25);
            BtnCharsetReset.TabIndex = 37;
            BtnCharsetReset.Text = "<";
            BtnCharsetReset.UseVisualStyleBackColor = true;
            BtnCharsetReset.Click += new System.EventHandler(BtnCharsetReset_Click);
            // 
            // CbbCharset
            // 
            CbbCharset.FormattingEnabled = true;
            CbbCharset.Location = new System.Drawing.Point(189, 424);
            CbbCharset.Name = "CbbCharset";
            CbbCharset.Size = new System.Drawing.Size(210, 23);
            CbbCharset.TabIndex = 36;
            // 
            // LblCharset
            // 
            LblCharset.AutoSize = true;
            LblCharset.Location = new System.Drawing.Point(21, 427);
            LblCharset.Name = "LblCharset";
            LblCharset.Size = new System.Drawing.Size(49, 15);
            LblCharset.TabIndex = 35;
            LblCharset.Text = "Charset";
            // 
            // BtnFontReset
            // 
            BtnFontReset.Location = new System.Drawing.Point(405, 356);
            BtnFontReset.Name = "BtnFontReset";
            BtnFontReset.Size = new System.Drawing.Size(32, 25);
            BtnFontReset.TabIndex = 31;
            BtnFontReset.Text = "<";
            BtnFontReset.UseVisualStyleBackColor = true;
            BtnFontReset.Click += new System.EventHandler(BtnFontReset_Click);
            // 
            // BtnFont
            // 
            BtnFont.Location = new System.Drawing.Point(189, 356);
            BtnFont.Name = "BtnFont";
            BtnFont.Size = new System.Drawing.Size(210, 25);
            BtnFont.TabIndex = 30;
            BtnFont.Text = "Font";
            BtnFont.UseVisualStyleBackColor = true;
            BtnFont.Click += new System.EventHandler(BtnFont_Click);
            // 
            // LblFont
            // 
            LblFont.AutoSize = true;
            LblFont.Location = new System.Drawing.Point(21, 361);
            LblFont.Name = "LblFont";
            LblFont.Size = new System.Drawing.Size(31, 15);
            LblFont.TabIndex = 29;
            LblFont.Text = "Font";
            // 
            // BtnOK
            // 
            BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            BtnOK.Location = new System.Drawing.Point(176, 469);
            BtnOK.Name = "BtnOK";
            BtnOK.Size = new System.Drawing.Size(110, 25);
            BtnOK.TabIndex = 2;
            BtnOK.Text = "OK";
            BtnOK.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            BtnCancel.Location = new System.Drawing.Point(301, 469);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Size = new System.Drawing.Size(110, 25);
            BtnCancel.TabIndex = 3;
            BtnCancel.Text = "Cancel";
            BtnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmOptions
            // 
            AcceptButton = BtnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = BtnCancel;
            ClientSize = new System.Drawing.Size(587, 502);
            Controls.Add(BtnCancel);
            Controls.Add(BtnOK);
            Controls.Add(PnlBackground);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmOptions";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Options";
            PnlBackground.ResumeLayout(false);
            PnlBackground.PerformLayout();
            ResumeLayout(false);
        }
    }
}
