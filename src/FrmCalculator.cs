/*
 * Runs the main window of a calculator that works in decimal, binary, hexadecimal or a custom
 * base, with memory, currency conversion and a bill sheet that logs each step. The constructor
 * builds the controls, then DialogInit picks the storage folder and loads the ini, language and
 * currency files before restoring window, fonts and panels; FrmCalculator_Shown restores a saved
 * entry when state storing is on, and FrmCalculator_FormClosing writes everything back. The text
 * in MdtInput is the working value: handlers parse it into m_dDisplay with DigitSystemToNumber,
 * compute, and format it back with NumberToDigitSystem in the active digit system. A pending
 * binary operation lives in m_dPreValue and m_iOperation until BtnEquals_Click or the next
 * DoOperation resolves it, and the empty display is marked by m_bIsZero together with the zero
 * text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Windows.Forms;

namespace Calculator
{
	public class FrmCalculator : Form
	{
		/// <summary>
		/// Settings shared with the dialogs: FrmOptions and FrmLanguage receive it by ref, and the
		/// handlers read the active digit system, number formatting and stored state from it.
		/// </summary>
		private ClassOptions m_tOptions;
		/// <summary>
		/// Loaded language file. SetLanguage reloads it and reads the captions and messages from
		/// it.
		/// </summary>
		private ClassInit m_tLanguage;

		/// <summary>
		/// Localized error texts filled by SetLanguage; a failing function or operation writes one
		/// of them into MdtInput and sets m_bError.
		/// </summary>
		private string m_sMError;
		private string m_sMDivisionByZero;
		private string m_sMInvalidInput;
		private string m_sMUndefined;
		private string m_sMResultIsTooBig;
		private string m_sMFactorIsZero;
		/// <summary>
		/// Localized fragments that BuildFunctionString, BtnMR_Click and the currency buttons join
		/// into m_sMessageString.
		/// </summary>
		private string m_sMMemoryContent;
		private string m_sMFunction;
		private string m_sMFunctionOf;
		private string m_sMTo;
		/// <summary>
		/// Set while the window is maximized, so FrmCalculator_Resize lays the buttons out once
		/// more on leaving that state and FormClosing can pass the state to GetFromForm.
		/// </summary>
		private bool m_bWasMaximized;
		/// <summary>
		/// Note on how the current value came about, ending in a line feed. DoOperation,
		/// DoBillSheet and the power case of BtnEquals_Click put it in front of the value they log.
		/// A typed digit, CE or the end of an equals clears it.
		/// </summary>
		public string m_sMessageString;
		
		/// <summary>
		/// Numeric form of the entry. It is only current right after DigitSystemToNumber, so
		/// handlers parse before they compute and format back afterwards.
		/// </summary>
		private double m_dDisplay;
		/// <summary>
		/// Left operand saved by DoOperation for the pending operation.
		/// </summary>
		private double m_dPreValue;
		/// <summary>
		/// Memory register for MC, MR, MS and M+. When state storing is on it is saved as text at
		/// closing and parsed back in FrmCalculator_Shown.
		/// </summary>
		private double m_dMemory;
		/// <summary>
		/// Set only by SetDisplayZero. IsDisplayZero needs this flag as well as the zero text, so a
		/// zero the user typed, which goes through AddDigit and clears the flag, is not taken for
		/// the empty display.
		/// </summary>
		private bool m_bIsZero;
		/// <summary>
		/// True after a result, an operator or a memory store; AddDigit then replaces the text
		/// instead of appending to it.
		/// </summary>
		private bool m_bInputSet;
		/// <summary>
		/// Allows only one decimal separator per entry. BtnCE_Click and a digit that starts a new
		/// entry reset it.
		/// </summary>
		private bool m_bCommaSet;
		/// <summary>
		/// True while MdtInput shows a message instead of a number. Digits, functions and
		/// operations then start from the zero display, and BtnEquals_Click writes no result line.
		/// </summary>
		private bool m_bError;
		/// <summary>
		/// Pending operation as a CALCULATOR_OPERATION constant; BtnEquals_Click does arithmetic
		/// only when it is greater than CALCULATOR_OPERATION_NONE.
		/// </summary>
		private int m_iOperation;

		private System.ComponentModel.IContainer components;
		private MenuStrip MenMain;
		private ToolStripMenuItem MenFile;
		private ToolStripMenuItem MenExit;
		private ToolStripMenuItem MenView;
		private ToolStripMenuItem MenBillSheet;
		private ToolStripMenuItem MenFactor;
		private ToolStripMenuItem MenAlwaysOnTop;
		private ToolStripSeparator MenViewLine01;
		private ToolStripMenuItem MenBillSheetEditor;
		private ToolStripMenuItem MenCurrencyEditor;
		private ToolStripSeparator MenViewLine02;
		private ToolStripMenuItem MenOptions;
		private ToolStripMenuItem MenLanguage;
		private ToolStripMenuItem MenCurrency;
		private ToolStripMenuItem MenHelp;
		private ToolStripMenuItem MenUsage;
		private ToolStripMenuItem MenLicense;
		private ToolStripMenuItem MenReadMe;
		private ToolStripMenuItem MenCheckUpdate;
		private ToolStripSeparator MenInfoLine01;
		private ToolStripMenuItem MenInfo;
		private Panel PnlTop;
		private RadioButton RdbCUST;
		private RadioButton RdbHEX;
		private RadioButton RdbBIN;
		private RadioButton RdbDEC;
		private Panel PnlFactor;
		/// <summary>
		/// Shows the rate of the selected currency. BtnDM_Click and BtnEur_Click parse the rate
		/// back from this text.
		/// </summary>
		private Label LblFactor;
		private Label LblFactorCaption;
		/// <summary>
		/// Log of operands, operators and results; AddToBillSheet appends one line per call.
		/// </summary>
		private TextBox EdtBillSheet;
		private Panel PnlMain;
		/// <summary>
		/// Read-only box holding the current value as text in the active digit system. Keys reach
		/// the calculator only through its KeyPress handler.
		/// </summary>
		private TextBox MdtInput;
		private Splitter SptMain;
		private System.Windows.Forms.Button BtnFak;
		private System.Windows.Forms.Button BtnLog;
		private System.Windows.Forms.Button BtnPi;
		private System.Windows.Forms.Button BtnOneDX;
		private System.Windows.Forms.Button BtnLn;
		private System.Windows.Forms.Button BtnXY;
		private System.Windows.Forms.Button BtnCE;
		private System.Windows.Forms.Button BtnNine;
		private System.Windows.Forms.Button BtnEight;
		private System.Windows.Forms.Button BtnSeven;
		private System.Windows.Forms.Button BtnMC;
		private System.Windows.Forms.Button BtnXSquare;
		private System.Windows.Forms.Button BtnTan;
		private System.Windows.Forms.Button BtnCos;
		private System.Windows.Forms.Button BtnSin;
		private System.Windows.Forms.Button BtnEX;
		private System.Windows.Forms.Button BtnSquareRoot;
		private System.Windows.Forms.Button BtnAC;
		private System.Windows.Forms.Button BtnDivide;
		private System.Windows.Forms.Button BtnMultiply;
		private System.Windows.Forms.Button BtnSix;
		private System.Windows.Forms.Button BtnFive;
		private System.Windows.Forms.Button BtnFour;
		private System.Windows.Forms.Button BtnMR;
		private System.Windows.Forms.Button BtnEquals;
		private System.Windows.Forms.Button BtnNegative;
		private System.Windows.Forms.Button BtnPercent;
		private System.Windows.Forms.Button BtnComma;
		private System.Windows.Forms.Button BtnZero;
		private System.Windows.Forms.Button BtnMPlus;
		private System.Windows.Forms.Button BtnMinus;
		private System.Windows.Forms.Button BtnPlus;
		private System.Windows.Forms.Button BtnThree;
		private System.Windows.Forms.Button BtnTwo;
		private System.Windows.Forms.Button BtnOne;
		private System.Windows.Forms.Button BtnMS;
		/// <summary>
		/// Currency buttons. BtnEur shows the base currency from the currency file and BtnDM the
		/// entry selected in the Currency menu.
		/// </summary>
		private System.Windows.Forms.Button BtnDM;
		private System.Windows.Forms.Button BtnEur;
		private ContextMenuStrip PopInput;
		private ToolStripMenuItem PopValCopy;
		private ToolStripMenuItem PopValPaste;
		private ContextMenuStrip PopBillsheet;
		private ToolStripMenuItem PopCut;
		private ToolStripMenuItem PopCopy;
		private ToolStripMenuItem PopPaste;
		private ToolStripMenuItem PopSelectAll;
		private ToolStripMenuItem PopDelete;
		private ToolStripSeparator PopLine01;
		private ToolStripMenuItem PopPrint;
		private ToolStripSeparator PopLine02;
		private ToolStripMenuItem PopBillsheetEditor;
		private ToolTip TolTip;

		//-----------------------------------------------------------------------------------------

		public FrmCalculator()
		{
			// The controls must exist before DialogInit, which shows, hides, sizes and colors
			// them.
			InitializeComponent();
			m_tOptions = new ClassOptions();
			m_tLanguage = new ClassInit(false, m_tOptions.m_sCharsetInternal);
			DialogInit();
		}

		//-----------------------------------------------------------------------------------------

		private void DialogInit()
		{
			// Runs once, from the constructor, and its steps depend on each other. InitHomeFolders
			// decides where the ini and currency files live; the ini file then supplies language,
			// window position, fonts and panel flags; and ApplyOptions needs the currency file
			// path set below.
			m_tOptions.m_sFileName = "";
			m_bWasMaximized = false;

			//Options file initialization
			//---------------------------------------------------------------------------------------
			InitHomeFolders();
			// License and readme sit beside the executable; their Help menu items are hidden when
			// the files are absent.
			m_tOptions.m_sLicenseFile = m_tOptions.m_sHomeBase + ClassOptions.CALCULATOR_LICENSE_FILE;
			m_tOptions.m_sReadMeFile = m_tOptions.m_sHomeBase + ClassOptions.CALCULATOR_README_FILE;
			if (!File.Exists(m_tOptions.m_sLicenseFile)) MenLicense.Visible = false;
			if (!File.Exists(m_tOptions.m_sReadMeFile)) MenReadMe.Visible = false;
			// The ini file lives in the storage folder chosen by InitHomeFolders, so that call has
			// to come first.
			m_tOptions.m_sIniFile = m_tOptions.m_sAppDir + ClassOptions.CALCULATOR_FILE;
			m_tOptions.LoadIniFile(m_tOptions.m_sIniFile);

			//Language initialization
			//---------------------------------------------------------------------------------------
			m_tLanguage.SetCharset(m_tOptions.m_sCharsetInternal);

			//Currency file initialization
			//---------------------------------------------------------------------------------------
			m_tOptions.m_sCurrencyFile = m_tOptions.m_sAppDir + ClassOptions.CURRENCY_FILE;
			// A missing user currency file is seeded from the default copy in the install folder.
			// Nothing is copied when the default is also missing, and an existing user file is
			// left as it is.
			m_tOptions.m_sCurrencyFileDef = m_tOptions.m_sHomeBase + ClassOptions.CURRENCY_FILE_DEF;
			if (!File.Exists(m_tOptions.m_sCurrencyFile) && File.Exists(m_tOptions.m_sCurrencyFileDef))
				File.Copy(m_tOptions.m_sCurrencyFileDef, m_tOptions.m_sCurrencyFile);
				
			//Window position
			//---------------------------------------------------------------------------------------
			SetLanguageMenu(m_tOptions.m_sLanguageName);
			// Applies the window bounds loaded from the ini file.
			m_tOptions.m_tWindowPos.SetToForm(this);

			//Font and font size
			//---------------------------------------------------------------------------------------
			m_tOptions.m_tButtonFont = SystemFonts.IconTitleFont;
			// With the built-in font the designer font stays. Otherwise the form takes the system
			// icon-title font, or the stored font name and size, and only the stored-settings
			// branch gives the buttons a font other than the icon-title font set above.
			if (!m_tOptions.m_bUseBuildInFont)
			{
				if (!m_tOptions.m_bUseFontSettings) this.Font = SystemFonts.IconTitleFont;
				else
				{
					this.Font = new Font(m_tOptions.m_sFontName, m_tOptions.m_fFontSize, this.Font.Style);
					m_tOptions.m_tButtonFont = new Font(m_tOptions.m_sButtonFontName, m_tOptions.m_fButtonFontSize, this.Font.Style);
				}
				m_tOptions.m_tFont = this.Font;
			}
			MenMain.Font = SystemFonts.MenuFont;
			EdtBillSheet.Height = m_tOptions.m_iBillSheetHeight;
			// These handlers toggle and the menu items start unchecked, so one call turns the bill
			// sheet, the factor panel or the topmost state on.
			if (m_tOptions.m_bShowBillSheet) MenBillSheet_Click(null, null);
			if (m_tOptions.m_bShowFactor) MenFactor_Click(null, null);
			if (m_tOptions.m_bAlwaysOnTop) MenAlwaysOnTop_Click(null, null);

			//Apply options
			//---------------------------------------------------------------------------------------
			ApplyOptions();
			// Runs after the panels' visibility is settled, because the button height is derived
			// from the height left to PnlMain.
			ResizeButtons();

			//Internal data
			//---------------------------------------------------------------------------------------
			m_bIsZero = false;
			// Fresh state: no pending operation, empty memory, no error and no function note.
			m_bInputSet = false;
			m_bError = false;
			m_bCommaSet = false;
			m_sMessageString = "";
			
			m_dDisplay = 0;
			m_dPreValue = 0;
			m_dMemory = 0;
			
			m_iOperation = ClassOptions.CALCULATOR_OPERATION_NONE;

			// Checking a radio button raises its CheckedChanged handler. m_iDigitSystem already
			// names the restored system, so that handler converts nothing and only sets up the
			// digit buttons. Decimal needs no call, because the designer checks RdbDEC and all
			// buttons start enabled.
			if (m_tOptions.m_iDigitSystem != ClassOptions.CALCULATOR_SYSTEM_DEC)
			{
				if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_BIN) RdbBIN.Checked = true;
				if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX) RdbHEX.Checked = true;
				if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST) RdbCUST.Checked = true;
			}
		}

		//-----------------------------------------------------------------------------------------
		// GUI Events
		//-----------------------------------------------------------------------------------------

		private void FrmCalculator_Shown(object sender, EventArgs e)
		{
			if (m_tOptions.m_bStoreState)
			{
				// The saved state text is parsed in the digit system it was saved in, which
				// DialogInit has restored. A zero goes through SetDisplayZero so that IsDisplayZero
				// holds.
				MdtInput.Text = m_tOptions.m_sStateInput;
				DigitSystemToNumber();
				if (m_dDisplay == 0)
					SetDisplayZero();
				else
					NumberToDigitSystem();
				// The saved bill sheet is appended and the caret moved to its end, so the latest
				// lines are in view.
				EdtBillSheet.AppendText(m_tOptions.m_sStateBillsheet);
				EdtBillSheet.SelectionStart = EdtBillSheet.Text.Length;
				EdtBillSheet.SelectionLength = 0;
				EdtBillSheet.ScrollToCaret();
				// Memory was stored with DoubleToString at closing and is parsed back with the
				// matching StringToDouble.
				m_dMemory = m_tOptions.StringToDouble(m_tOptions.m_sStateMemory);
			}
		}

		//-----------------------------------------------------------------------------------------

		private void ApplyOptions()
		{
			// Applies colors and fonts from the options and reloads the currency menu; called at
			// start and after the options dialog is confirmed.
			if (m_tOptions.m_bRightAlignedBillsheet) EdtBillSheet.TextAlign = HorizontalAlignment.Right;
			else EdtBillSheet.TextAlign = HorizontalAlignment.Left;
			PnlMain.BackColor = m_tOptions.m_tColorBackground;
			MdtInput.BackColor = m_tOptions.m_tColorEdit;
			MdtInput.ForeColor = m_tOptions.m_tColorFont;
			MdtInput.Font = m_tOptions.m_tButtonFont;
			EdtBillSheet.BackColor = m_tOptions.m_tColorEdit;
			EdtBillSheet.ForeColor = m_tOptions.m_tColorFont;
			EdtBillSheet.Font = m_tOptions.m_tButtonFont;
			PnlMain.Font = m_tOptions.m_tButtonFont;
			// Reloading rebuilds the Currency menu and re-selects the stored entry, which also
			// refreshes BtnDM and LblFactor.
			LoadCurrencyFile(m_tOptions.m_sCurrencyFile);
			System.Windows.Forms.Button tButton;
			int iTag;
			// Button colors come from the Tag set in SetupButton: below 1 normal, 1 special, 2
			// function, 3 currency, and any other number keeps the current color. Each button in
			// PnlMain needs a numeric Tag for the conversion below to succeed.
			foreach (Control tControl in PnlMain.Controls)
			{
				if (tControl is System.Windows.Forms.Button)
				{
					tButton = (System.Windows.Forms.Button)tControl;
					tButton.ForeColor = m_tOptions.m_tColorFont;
					if (m_tOptions.m_bUseSystemButtonColors)
					{
						// An empty back color together with UseVisualStyleBackColor lets the
						// system theme draw the button.
						tButton.BackColor = System.Drawing.Color.Empty;
						tButton.UseVisualStyleBackColor = true;
					}
					else
					{
						iTag = Convert.ToInt32(tButton.Tag.ToString());
						if (iTag < 1) tButton.BackColor = m_tOptions.m_tColorButtonNormal;
						else
						{
							if (iTag == 1) tButton.BackColor = m_tOptions.m_tColorButtonSpecial;
							else
							{
								if (iTag == 2) tButton.BackColor = m_tOptions.m_tColorButtonFunction;
								else
								{
									if (iTag == 3) tButton.BackColor = m_tOptions.m_tColorButtonCurrency;
								}
							}
						}
					}
				}
			}
		}

		//-----------------------------------------------------------------------------------------

		private void FrmCalculator_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Saves the window bounds with the maximized flag and the bill sheet height. When
			// state storing is on it also saves the entry text, the bill sheet and the memory, and
			// finally it writes the ini file.
			m_tOptions.m_tWindowPos.GetFromForm(this, m_bWasMaximized);
			m_tOptions.m_iBillSheetHeight = EdtBillSheet.Height;
			if (m_tOptions.m_bStoreState)
			{
				m_tOptions.m_sStateInput = MdtInput.Text;
				m_tOptions.m_sStateBillsheet = EdtBillSheet.Text;
				m_tOptions.m_sStateMemory = m_tOptions.DoubleToString(m_dMemory);
			}
			m_tOptions.SaveIniFile(m_tOptions.m_sIniFile);
		}

		//-----------------------------------------------------------------------------------------

		private void FrmCalculator_Resize(object sender, EventArgs e)
		{
			// Lays the buttons out when the window becomes maximized and once when it leaves that
			// state. Ordinary drags are handled by ResizeEnd, and minimizing changes nothing.
			if (WindowState == FormWindowState.Maximized)
			{
				m_bWasMaximized = true;
				ResizeButtons();
			}
			else
				if (WindowState != FormWindowState.Minimized && m_bWasMaximized)
				{
					m_bWasMaximized = false;
					ResizeButtons();
				}
		}

		//-----------------------------------------------------------------------------------------

		private void FrmCalculator_ResizeEnd(object sender, EventArgs e)
		{
			// Also wired to SptMain.Move, so dragging the splitter between bill sheet and buttons
			// re-lays the buttons as well.
			ResizeButtons();
		}

		//-----------------------------------------------------------------------------------------
		//Menu & popup events
		//-----------------------------------------------------------------------------------------

		private void MenExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		//-----------------------------------------------------------------------------------------

		private void MenBillSheet_Click(object sender, EventArgs e)
		{
			// Also called from DialogInit with null arguments. It mirrors the new check into the
			// option and the bill sheet's visibility, then re-lays the buttons because PnlMain's
			// height changes.
			MenBillSheet.Checked = !MenBillSheet.Checked;
			m_tOptions.m_bShowBillSheet = MenBillSheet.Checked;
			EdtBillSheet.Visible = MenBillSheet.Checked;
			ResizeButtons();
		}

		//-----------------------------------------------------------------------------------------

		private void MenFactor_Click(object sender, EventArgs e)
		{
			// Same toggle for the factor panel, which also changes the height left to PnlMain.
			MenFactor.Checked = !MenFactor.Checked;
			m_tOptions.m_bShowFactor = MenFactor.Checked;
			PnlFactor.Visible = MenFactor.Checked;
			ResizeButtons();
		}

		//-----------------------------------------------------------------------------------------

		private void MenAlwaysOnTop_Click(object sender, EventArgs e)
		{
			// Toggles the check, the stored option and the form's TopMost together.
			MenAlwaysOnTop.Checked = !MenAlwaysOnTop.Checked;
			m_tOptions.m_bAlwaysOnTop = MenAlwaysOnTop.Checked;
			this.TopMost = MenAlwaysOnTop.Checked;
		}

		//-----------------------------------------------------------------------------------------

		private void MenBillSheetEditor_Click(object sender, EventArgs e)
		{
			// TopMost is dropped while a modal dialog is open and restored from the option
			// afterwards; the other dialogs below use the same pattern.
			FrmEditor tEditor = new FrmEditor(this.Font, m_tLanguage, m_tOptions);
			TopMost = false;
			tEditor.SetText(EdtBillSheet.Text);
			m_tOptions.m_tEditorPos.SetToForm(tEditor);
			tEditor.ShowDialog();
			// The editor's text replaces the bill sheet after the dialog closes, and the caret
			// moves to the end so the last line shows.
			EdtBillSheet.Text = tEditor.GetText();
			EdtBillSheet.SelectionStart = EdtBillSheet.Text.Length;
			EdtBillSheet.ScrollToCaret();
			// Editor window bounds are read back into the options for the next opening.
			m_tOptions.m_tEditorPos.GetFromForm(tEditor, false);
			TopMost = m_tOptions.m_bAlwaysOnTop;
		}

		//-----------------------------------------------------------------------------------------

		private void MenCurrencyEditor_Click(object sender, EventArgs e)
		{
			FrmCurrency tCurrency = new FrmCurrency(this.Font, m_tLanguage, m_tOptions);
			TopMost = false;
			m_tOptions.m_tCurrencyPos.SetToForm(tCurrency);
			// Only on OK is the edited table written to the currency file and reloaded, which
			// rebuilds the Currency menu and the currency buttons.
			if (tCurrency.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				tCurrency.SaveCurrencyFile(m_tOptions.m_sCurrencyFile);
				LoadCurrencyFile(m_tOptions.m_sCurrencyFile);
			}
			m_tOptions.m_tCurrencyPos.GetFromForm(tCurrency, false);
			TopMost = m_tOptions.m_bAlwaysOnTop;
		}

		//-----------------------------------------------------------------------------------------

		private void MenOptions_Click(object sender, EventArgs e)
		{
			// The dialog gets m_tOptions by ref and StoreOptions writes the choices into it. The
			// dialog's font and ApplyOptions then bring colors, fonts and the currency menu up to
			// date.
			FrmOptions tOptions = new FrmOptions(this.Font, m_tLanguage, ref m_tOptions);
			TopMost = false;
			if (tOptions.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				tOptions.StoreOptions();
				this.Font = tOptions.Font;
				ApplyOptions();
			}
			TopMost = m_tOptions.m_bAlwaysOnTop;
		}

		//-----------------------------------------------------------------------------------------

		private void MenLanguage_Click(object sender, EventArgs e)
		{
			FrmLanguage tLanguage = new FrmLanguage(this.Font, ref m_tOptions);
			TopMost = false;
			if (tLanguage.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// The chosen language file is kept in the options and applied at once by
				// SetLanguage.
				m_tOptions.m_sLanguageFile = tLanguage.m_sCurrentLanguageFile;
				SetLanguage(m_tOptions.m_sLanguageFile);
			}
			TopMost = m_tOptions.m_bAlwaysOnTop;
		}

		//-----------------------------------------------------------------------------------------

		private void MenCurrency_Click(object sender, EventArgs e)
		{
			// Serves the generated currency entries; the top-level Currency item itself is
			// ignored. An entry's Tag holds its rate as text, stored by LoadCurrencyFile.
			if (sender != MenCurrency)
			{
				double dValue;
				ToolStripMenuItem tItem = (ToolStripMenuItem)sender;
				dValue = m_tOptions.StringToDouble((string)tItem.Tag);
				ToolStripMenuItem tMenuItem;
				// Unchecks every entry and checks the one whose text matches, keeping its index so
				// the next LoadCurrencyFile selects it again. When several entries share a name,
				// each of them is checked and the last index is kept.
				for (int iPos = 0; iPos < MenCurrency.DropDownItems.Count; iPos++)
				{
					tMenuItem = (ToolStripMenuItem)MenCurrency.DropDownItems[iPos];
					tMenuItem.Checked = false;
					if (tMenuItem.Text == tItem.Text)
					{
						tMenuItem.Checked = true;
						m_tOptions.m_iCurrencyMenuPos = iPos;
					}
				}
				// BtnDM shows the target currency name and LblFactor the rate, which the
				// conversion buttons parse back.
				BtnDM.Text = tItem.Text;
				LblFactor.Text = m_tOptions.DoubleToString(dValue);
			}
		}

		//-----------------------------------------------------------------------------------------


		private void MenUsage_Click(object sender, EventArgs e)
		{
			// Modal help window wrapped in the same TopMost handling as the other dialogs.
			FrmHelp tHelp = new FrmHelp(this.Font, m_tLanguage, m_tOptions);

			TopMost = false;
			tHelp.ShowDialog();
			TopMost = m_tOptions.m_bAlwaysOnTop;
		}

		//-----------------------------------------------------------------------------------------

		private void MenLicense_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start(m_tOptions.m_sLicenseFile);
		}

		//-----------------------------------------------------------------------------------------

		private void MenReadMe_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start(m_tOptions.m_sReadMeFile);
		}

		//-----------------------------------------------------------------------------------------

		private void MenCheckUpdate_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start(ClassOptions.CALCULATOR_VERSION_CHECK_WEBLINK + ClassOptions.CALCULATOR_VERSION_CHECK);
		}

		//-----------------------------------------------------------------------------------------

		private void MenInfo_Click(object sender, EventArgs e)
		{
			FrmInfo tInfo = new FrmInfo(this.Font, m_tLanguage);

			TopMost = false;
			tInfo.ShowDialog();
			TopMost = m_tOptions.m_bAlwaysOnTop;
		}

		//-----------------------------------------------------------------------------------------

		private void PopValCopy_Click(object sender, EventArgs e)
		{
			// Selecting all first makes Copy take the whole value, because the box is read-only
			// and has no other editing.
			MdtInput.SelectAll();
			MdtInput.Copy();
		}

		//-----------------------------------------------------------------------------------------

		private void PopValPaste_Click(object sender, EventArgs e)
		{
			// Kept so the previous value can return when the pasted text is rejected.
			string sSave = MdtInput.Text;

			// The box is unlocked only for the paste and locked again right after it.
			MdtInput.ReadOnly = false;
			MdtInput.SelectAll();
			MdtInput.Paste();
			// Normalizes the pasted separators; the flag tells ReplaceSeparator whether the hex
			// system is active.
			MdtInput.Text = m_tOptions.ReplaceSeparator(MdtInput.Text,
					m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX);
			MdtInput.ReadOnly = true;
			EvaluateInput();
			// EvaluateInput turns text that is invalid in the current system, or decimal text
			// worth 0, into the zero display; the old text then comes back.
			if (IsDisplayZero()) MdtInput.Text = sSave;
		}

		//-----------------------------------------------------------------------------------------

		private void PopCut_Click(object sender, EventArgs e)
		{
			EdtBillSheet.Cut();
		}

		//-----------------------------------------------------------------------------------------

		private void PopCopy_Click(object sender, EventArgs e)
		{
			EdtBillSheet.Copy();
		}

		//-----------------------------------------------------------------------------------------

		private void PopPaste_Click(object sender, EventArgs e)
		{
			EdtBillSheet.Paste();
		}

		//-----------------------------------------------------------------------------------------

		private void PopSelectAll_Click(object sender, EventArgs e)
		{
			EdtBillSheet.SelectAll();
		}

		//-----------------------------------------------------------------------------------------

		private void PopDelete_Click(object sender, EventArgs e)
		{
			// Clears the whole bill sheet, not only the selection.
			EdtBillSheet.Text = "";
		}

		//-----------------------------------------------------------------------------------------

		private void PopPrint_Click(object sender, EventArgs e)
		{
			// Each bill sheet line becomes one entry with a transparent color for the print
			// preview. The page title joins the window caption and the current time.
			List<KeyValuePair<string, Color>> tStringList = new List<KeyValuePair<string, Color>>();
			TopMost = false;

			for (int i = 0; i < EdtBillSheet.Lines.Length; i++)
				tStringList.Add(new KeyValuePair<string, Color>(EdtBillSheet.Lines[i], Color.Transparent));

			FrmPrintPreviewText tPrint = new FrmPrintPreviewText(this.Font, m_tOptions.m_tButtonFont, m_tLanguage, m_tOptions);
			tPrint.DialogInit(tStringList, Text + " - " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "Alternate Calculator - page");
			tPrint.ShowDialog();

			TopMost = m_tOptions.m_bAlwaysOnTop;
		}

		//-----------------------------------------------------------------------------------------

		private void RdbDEC_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged also fires for the button that loses the check, so only the newly
			// checked button does any work; the same guard opens the other three handlers.
			if (!RdbDEC.Checked) return;

			// Converts the text from the previous system, still held in m_iDigitSystem, to
			// decimal. The zero display is left as it is.
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX && !IsDisplayZero())
				MdtInput.Text = HexToDec(MdtInput.Text).ToString();
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_BIN && !IsDisplayZero())
				MdtInput.Text = BinToDec(MdtInput.Text).ToString();
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST && !IsDisplayZero())
				MdtInput.Text = CustToDec(MdtInput.Text).ToString();
			// The system changes only after the conversion, since the conversions read the old
			// one. EnableButtons(true) restores the function captions and enables every button
			// again.
			m_tOptions.m_iDigitSystem = ClassOptions.CALCULATOR_SYSTEM_DEC;
			EnableButtons(true);
		}

		//-----------------------------------------------------------------------------------------

		private void RdbBIN_CheckedChanged(object sender, EventArgs e)
		{
			if (!RdbBIN.Checked) return;

			// EvaluateInput first turns text that is invalid in the old system into the zero
			// display, and the conversions below skip the zero display.
			EvaluateInput();
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_DEC && !IsDisplayZero())
			{
				// Decimal values are cut to int for the binary form, and values above
				// CALCULATOR_MAXVALUE become 0 with the note cleared. Example: 5.7 becomes 5,
				// shown as 101 once zero cutting is on.
				double dDec = m_tOptions.StringToDouble(MdtInput.Text);
				if (dDec > ClassOptions.CALCULATOR_MAXVALUE) { dDec = 0; m_sMessageString = ""; }
				// DecToBin pads to 32 digits, and CutZeros trims the leading zeros when the option
				// allows it.
				MdtInput.Text = DecToBin((int)dDec);
				CutZeros();
			}
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX && !IsDisplayZero())
			{
				MdtInput.Text = DecToBin(HexToDec(MdtInput.Text));
				CutZeros();
			}
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST && !IsDisplayZero())
			{
				MdtInput.Text = DecToBin(CustToDec(MdtInput.Text));
				CutZeros();
			}
			m_tOptions.m_iDigitSystem = ClassOptions.CALCULATOR_SYSTEM_BIN;
			// Base 2 enables only the digits 0 and 1 and turns the function buttons into disabled
			// letters.
			EnableButtonsByDigitSystem(2);
		}

		//-----------------------------------------------------------------------------------------

		private void RdbHEX_CheckedChanged(object sender, EventArgs e)
		{
			if (!RdbHEX.Checked) return;

			EvaluateInput();
			// Same path as for binary. Example: 255 becomes 000000FF, and FF after CutZeros.
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_DEC && !IsDisplayZero())
			{
				double dDec = m_tOptions.StringToDouble(MdtInput.Text);
				if (dDec > ClassOptions.CALCULATOR_MAXVALUE) { dDec = 0; m_sMessageString = ""; }
				MdtInput.Text = DecToHex((int)dDec);
				CutZeros();
			}
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_BIN && !IsDisplayZero())
			{
				MdtInput.Text = DecToHex(BinToDec(MdtInput.Text));
				CutZeros();
			}
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST && !IsDisplayZero())
			{
				MdtInput.Text = DecToHex(CustToDec(MdtInput.Text));
				CutZeros();
			}
			m_tOptions.m_iDigitSystem = ClassOptions.CALCULATOR_SYSTEM_HEX;
			// Base 16 enables every digit, with A to F on the function buttons, and disables
			// comma, percent, pi and the currency buttons.
			EnableButtonsByDigitSystem(16);
		}

		//-----------------------------------------------------------------------------------------

		private void RdbCUST_CheckedChanged(object sender, EventArgs e)
		{
			if (!RdbCUST.Checked) return;

			EvaluateInput();
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_DEC && !IsDisplayZero())
			{
				double dDec = m_tOptions.StringToDouble(MdtInput.Text);
				if (dDec > ClassOptions.CALCULATOR_MAXVALUE) { dDec = 0; m_sMessageString = ""; }
				// The custom form is padded to 16 digits before CutZeros.
				MdtInput.Text = DecToCust((int)dDec);
				CutZeros();
			}
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_BIN && !IsDisplayZero())
			{
				MdtInput.Text = DecToCust(BinToDec(MdtInput.Text));
				CutZeros();
			}
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX && !IsDisplayZero())
			{
				MdtInput.Text = DecToCust(HexToDec(MdtInput.Text));
				CutZeros();
			}

			m_tOptions.m_iDigitSystem = ClassOptions.CALCULATOR_SYSTEM_CUST; // Set the new digitsystem to cust.
			// For base 12 this enables 0 to 9 plus A and B, since a digit button is on only when
			// the base exceeds its value.
			EnableButtonsByDigitSystem(m_tOptions.m_iCustBase);

			// Enable the buttons based on the custom base setting. This way if the user sets it to base 13, the buttons will enable according to that setting.

		}

		//-----------------------------------------------------------------------------------------
		// Input key press
		//-----------------------------------------------------------------------------------------

		private void MdtInput_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Maps keys to the button handlers. Typed digits go straight to AddDigit regardless of
			// which buttons are enabled, and AddDigit drops 2 to 9 in binary.
			if (e.KeyChar >= '0' && e.KeyChar <= '9') { AddDigit(e.KeyChar); return; }
			if (e.KeyChar == ',' || e.KeyChar == '.') { BtnComma_Click(null, null); return; }
			if (e.KeyChar == '+') { DoOperation(ClassOptions.CALCULATOR_OPERATION_ADD); return; }
			if (e.KeyChar == '-') { DoOperation(ClassOptions.CALCULATOR_OPERATION_SUB); return; }
			if (e.KeyChar == '*') { DoOperation(ClassOptions.CALCULATOR_OPERATION_MUL); return; }
			if (e.KeyChar == '/' || e.KeyChar == ':') { DoOperation(ClassOptions.CALCULATOR_OPERATION_DIV); return; }
			if (e.KeyChar == 'h' || e.KeyChar == 'H') { DoOperation(ClassOptions.CALCULATOR_OPERATION_POW); return; }
			if (e.KeyChar == '\r' || e.KeyChar == '=') { BtnEquals_Click(null, null); return; }
			if (e.KeyChar == 'w' || e.KeyChar == 'W') { BtnSquareRoot_Click(null, null); return; }
			if (e.KeyChar == '%' || e.KeyChar == 'p' || e.KeyChar == 'P') { BtnPercent_Click(null, null); return; }
			if (e.KeyChar == '²' || e.KeyChar == 'q' || e.KeyChar == 'Q') { BtnXSquare_Click(null, null); return; }
			if (e.KeyChar == 'n' || e.KeyChar == 'N') { BtnNegative_Click(null, null); return; }
			// In hex and custom mode the sin, cos and tan handlers type a letter instead, so the
			// key s enters D, c enters E and t enters F.
			if (e.KeyChar == 's' || e.KeyChar == 'S') { BtnSin_Click(null, null); return; }
			if (e.KeyChar == 'c' || e.KeyChar == 'C') { BtnCos_Click(null, null); return; }
			if (e.KeyChar == 't' || e.KeyChar == 'T') { BtnTan_Click(null, null); return; }
			if (e.KeyChar == 'd' || e.KeyChar == 'D') { BtnDM_Click(null, null); return; }
			if (e.KeyChar == 'e' || e.KeyChar == 'E') { BtnEur_Click(null, null); return; }
			if (e.KeyChar == 'g' || e.KeyChar == 'G') { BtnLog_Click(null, null); return; }
			if (e.KeyChar == 'l' || e.KeyChar == 'L') { BtnLn_Click(null, null); return; }
			if (e.KeyChar == 'i' || e.KeyChar == 'I') { BtnPi_Click(null, null); return; }
			if (e.KeyChar == 'x' || e.KeyChar == 'X') { BtnOneDX_Click(null, null); return; }
			if (e.KeyChar == 'f' || e.KeyChar == 'F') { BtnFak_Click(null, null); return; }
			if (e.KeyChar == 'u' || e.KeyChar == 'U') { BtnEX_Click(null, null); return; }
			if (e.KeyChar == 'm' || e.KeyChar == 'M') { BtnMR_Click(null, null); return; }
			// Backspace clears the whole entry, as CE does, rather than one character.
			if (e.KeyChar == '\b') { BtnCE_Click(null, null); return; }
			// Character code 27 is the Escape key; it clears everything, as AC does.
			if (e.KeyChar == (char)27) BtnAC_Click(null, null);
		}

		//-----------------------------------------------------------------------------------------
		// Function
		//-----------------------------------------------------------------------------------------

		private void BtnFak_Click(object sender, EventArgs e)
		{
			// FunctionBegin parses the display into m_dDisplay. Inputs above 170 are refused
			// because 171! exceeds the double range. A fractional input multiplies up to its
			// integer part, so 4.5 gives 4! = 24, and 0 gives 1.
			FunctionBegin();

			if (m_dDisplay > 170 || m_dDisplay < 0)
			{
				// On error the message replaces the text, and m_bError makes the next digit or
				// function start from the zero display.
				MdtInput.Text = m_sMInvalidInput;
				m_bError = true;
				return;
			}

			// The note records the input text before the result replaces it.
			BuildFunctionString("n! ");
			double dResult = 1;
			for (int i = 1; i <= m_dDisplay; i++) { dResult = dResult * i; }
			m_dDisplay = dResult;

			FunctionEnd();
		}

		//-----------------------------------------------------------------------------------------

		private void BtnLog_Click(object sender, EventArgs e)
		{
			// In hex and custom mode this button is the digit A. Otherwise it computes log10, and
			// the zero display, an error or a value of 0 or below gives the undefined message.
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX || m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST)
				AddDigit('A');
			else
			{
				FunctionBegin();
				EvaluateInput();
				if (IsDisplayZero() || m_bError || m_dDisplay <= 0)
				{
					MdtInput.Text = m_sMUndefined;
					m_bError = true;
					return;
				}

				BuildFunctionString("log(x)");
				m_dDisplay = Math.Log10(m_dDisplay);
				FunctionEnd();
			}
		}

		//-----------------------------------------------------------------------------------------

		private void BtnLn_Click(object sender, EventArgs e)
		{
			// Digit B in hex and custom mode, natural logarithm otherwise, with the same guard as
			// log.
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX || m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST)
				AddDigit('B');
			else
			{
				FunctionBegin();
				EvaluateInput();
				if (IsDisplayZero() || m_bError || m_dDisplay <= 0)
				{
					MdtInput.Text = m_sMUndefined;
					m_bError = true;
					return;
				}

				BuildFunctionString("ln(x)");
				m_dDisplay = Math.Log(m_dDisplay);
				FunctionEnd();
			}
		}

		//-----------------------------------------------------------------------------------------

		private void BtnOneDX_Click(object sender, EventArgs e)
		{
			// Digit C in hex and custom mode, reciprocal otherwise. A zero value shows the
			// division-by-zero message; 4 gives 0.25.
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX || m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST)
				AddDigit('C');
			else
			{
				FunctionBegin();
				EvaluateInput();
				if (IsDisplayZero() || m_bError || m_dDisplay == 0)
				{
					MdtInput.Text = m_sMDivisionByZero;
					m_bError = true;
					return;
				}

				BuildFunctionString("1/x");
				m_dDisplay = 1 / m_dDisplay;
				FunctionEnd();
			}
		}

		//-----------------------------------------------------------------------------------------

		private void BtnPi_Click(object sender, EventArgs e)
		{
			// The previous value is parsed and then dropped, and no note is added. Outside decimal
			// the cast in NumberToDigitSystem shows 3.
			FunctionBegin();
			m_dDisplay = ClassOptions.CALCULATOR_PI;
			FunctionEnd();
		}

		//-----------------------------------------------------------------------------------------

		private void BtnEX_Click(object sender, EventArgs e)
		{
			FunctionBegin();

			// Exponents above 100 are refused with the too-big message.
			if (m_dDisplay > 100)
			{
				MdtInput.Text = m_sMResultIsTooBig;
				m_bError = true;
				return;
			}
			m_dDisplay = Math.Pow(ClassOptions.CALCULATOR_E, m_dDisplay);
			// The note is built after the power yet still shows the input, because MdtInput
			// changes only in FunctionEnd.
			BuildFunctionString("e^x ");
			FunctionEnd();
		}

		//-----------------------------------------------------------------------------------------

		private void BtnSin_Click(object sender, EventArgs e)
		{
			// Digit D in hex and custom mode, sine of an angle in degrees otherwise.
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX || m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST)
				AddDigit('D');
			else
			{
				FunctionBegin();
				BuildFunctionString("sin(x)");
				// x / 90 * 0.5 * pi equals x * pi / 180, so 30 gives sin(pi/6) = 0.5.
				m_dDisplay = Math.Sin(m_dDisplay / 90 * 0.5 * ClassOptions.CALCULATOR_PI);
				// Results within 1e-11 of zero are set to 0, so sin(180) shows 0 instead of a tiny
				// rounding remainder.
				if (m_dDisplay < 0.00000000001 && m_dDisplay > -0.00000000001) m_dDisplay = 0;
				FunctionEnd();
			}
		}

		//-----------------------------------------------------------------------------------------

		private void BtnCos_Click(object sender, EventArgs e)
		{
			// Digit E in hex and custom mode, cosine in degrees otherwise.
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX || m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST)
				AddDigit('E');
			else
			{
				FunctionBegin();
				BuildFunctionString("cos(x)");
				m_dDisplay = Math.Cos(m_dDisplay / 90 * 0.5 * ClassOptions.CALCULATOR_PI);
				// Same rounding rule as sine, so cos(90) shows 0.
				if (m_dDisplay < 0.00000000001 && m_dDisplay > -0.00000000001) m_dDisplay = 0;
				FunctionEnd();
			}
		}

		//-----------------------------------------------------------------------------------------

		private void BtnTan_Click(object sender, EventArgs e)
		{
			// Digit F in hex and custom mode, tangent in degrees otherwise.
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX || m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST)
				AddDigit('F');
			else
			{
				FunctionBegin();
				// These eight angles, the odd multiples of 90 from -630 to 630, get the undefined
				// message before Math.Tan is reached.
				if (m_dDisplay == 90 || m_dDisplay == 270 || m_dDisplay == 450 || m_dDisplay == 630 || m_dDisplay == -90 || m_dDisplay == -270 || m_dDisplay == -450 || m_dDisplay == -630)
				{
					MdtInput.Text = m_sMUndefined;
					m_bError = true;
					return;
				}
				BuildFunctionString("tan(x)");
				m_dDisplay = Math.Tan(m_dDisplay / 90 * 0.5 * ClassOptions.CALCULATOR_PI);
				if (m_dDisplay < 0.00000000001 && m_dDisplay > -0.00000000001) m_dDisplay = 0;
				FunctionEnd();
			}
		}

		//-----------------------------------------------------------------------------------------

		private void BtnXSquare_Click(object sender, EventArgs e)
		{
			FunctionBegin();

			// Inputs above Math.Exp(150) are refused with the too-big message.
			if (m_dDisplay > Math.Exp(150))
			{
				MdtInput.Text = m_sMResultIsTooBig;
				m_bError = true;
				return;
			}

			BuildFunctionString("x²");
			m_dDisplay = m_dDisplay * m_dDisplay;
			FunctionEnd();
		}

		//-----------------------------------------------------------------------------------------

		private void BtnSquareRoot_Click(object sender, EventArgs e)
		{
			FunctionBegin();

			// Negative inputs get the invalid-input message; 16 gives 4.
			if (m_dDisplay < 0)
			{
				MdtInput.Text = m_sMInvalidInput;
				m_bError = true;
				return;
			}

			BuildFunctionString("sqr(x)");
			m_dDisplay = Math.Sqrt(m_dDisplay);
			FunctionEnd();
		}

		//-----------------------------------------------------------------------------------------
		// Numbers
		//-----------------------------------------------------------------------------------------

		private void BtnDigit_Click(object sender, EventArgs e)
		{
			// One handler for the ten digit buttons, picked by sender.
			if (sender == BtnZero) { AddDigit('0'); return; }
			if (sender == BtnOne) { AddDigit('1'); return; }
			if (sender == BtnTwo) { AddDigit('2'); return; }
			if (sender == BtnThree) { AddDigit('3'); return; }
			if (sender == BtnFour) { AddDigit('4'); return; }
			if (sender == BtnFive) { AddDigit('5'); return; }
			if (sender == BtnSix) { AddDigit('6'); return; }
			if (sender == BtnSeven) { AddDigit('7'); return; }
			if (sender == BtnEight) { AddDigit('8'); return; }
			if (sender == BtnNine) { AddDigit('9'); return; }
		}

		//-----------------------------------------------------------------------------------------

		private void BtnOperation_Click(object sender, EventArgs e)
		{
			// One handler for the five operator buttons, picked by sender.
			if (sender == BtnPlus) { DoOperation(ClassOptions.CALCULATOR_OPERATION_ADD); return; }
			if (sender == BtnMinus) { DoOperation(ClassOptions.CALCULATOR_OPERATION_SUB); return; }
			if (sender == BtnMultiply) { DoOperation(ClassOptions.CALCULATOR_OPERATION_MUL); return; }
			if (sender == BtnDivide) { DoOperation(ClassOptions.CALCULATOR_OPERATION_DIV); return; }
			if (sender == BtnXY) { DoOperation(ClassOptions.CALCULATOR_OPERATION_POW); return; }
		}

		//-----------------------------------------------------------------------------------------

		private void BtnComma_Click(object sender, EventArgs e)
		{
			if (!m_bCommaSet)
			{
				// AddDigit clears the text whenever the zero display, an error or a finished
				// result is showing, so in those cases the new entry starts with the separator
				// alone. m_bCommaSet is set after AddDigit because AddDigit resets it when it
				// clears.
				if (IsDisplayZero() || m_bError) SetDisplayZero();
				m_bInputSet = false;
				// Uses the first character of the decimal separator from the options' number
				// format.
				AddDigit(m_tOptions.m_tNumberInfo.NumberDecimalSeparator[0]);
				m_bCommaSet = true;
			}
		}

		//-----------------------------------------------------------------------------------------

		private void BtnNegative_Click(object sender, EventArgs e)
		{
			// Flips the sign of the parsed value and writes it back. On the zero display or after
			// an error only m_dDisplay becomes 0 and the text stays. In hex, FF becomes FFFFFF01,
			// the 32-bit two's complement of -255; m_bInputSet is cleared, so further digits
			// extend the negated text.
			m_bInputSet = false;
			if (IsDisplayZero() || m_bError) m_dDisplay = 0;
			else
			{
				DigitSystemToNumber();
				m_dDisplay = m_dDisplay * -1;
				NumberToDigitSystem();
			}
		}

		//-----------------------------------------------------------------------------------------

		private void BtnPercent_Click(object sender, EventArgs e)
		{
			// Divides the current value by 100 without a note: 50 becomes 0.5.
			FunctionBegin();
			m_dDisplay = m_dDisplay / 100;
			FunctionEnd();
		}

		//-----------------------------------------------------------------------------------------

		private void BtnCE_Click(object sender, EventArgs e)
		{
			// Clears only the entry. The pending operation, m_dPreValue, memory and bill sheet
			// stay.
			m_dDisplay = 0;
			m_bCommaSet = false;
			m_bError = false;
			SetDisplayZero();
			m_sMessageString = "";
		}

		//-----------------------------------------------------------------------------------------

		private void BtnAC_Click(object sender, EventArgs e)
		{
			// Clears the entry through BtnCE_Click, then the pending operation and the bill sheet;
			// memory is kept.
			BtnCE_Click(sender, e);
			m_dPreValue = 0;
			m_iOperation = ClassOptions.CALCULATOR_OPERATION_NONE;
			EdtBillSheet.Text = "";
		}

		//-----------------------------------------------------------------------------------------
		// Equals
		//-----------------------------------------------------------------------------------------

		private void BtnEquals_Click(object sender, EventArgs e)
		{
			// Resolves the pending operation with m_dPreValue as the left operand. DoBillSheet
			// parses the display before each arithmetic line, so m_dDisplay holds the right
			// operand when it is used.
			try
			{
				// Without a pending operation no arithmetic runs, and only the formatting and
				// result line below apply.
				if (m_iOperation > ClassOptions.CALCULATOR_OPERATION_NONE)
				{
					if (m_iOperation == ClassOptions.CALCULATOR_OPERATION_ADD)
					{
						DoBillSheet("+ ");
						m_dDisplay = m_dPreValue + m_dDisplay;
					}
					else
						if (m_iOperation == ClassOptions.CALCULATOR_OPERATION_SUB)
						{
							DoBillSheet("- ");
							m_dDisplay = m_dPreValue - m_dDisplay;
						}
						else
							if (m_iOperation == ClassOptions.CALCULATOR_OPERATION_MUL)
							{
								DoBillSheet("* ");
								m_dDisplay = m_dPreValue * m_dDisplay;
							}
							else
								if (m_iOperation == ClassOptions.CALCULATOR_OPERATION_DIV)
								{
									// The division is skipped and an error logged when the divisor
									// is zero. It is parsed first, so a typed 0 counts too.
									DigitSystemToNumber();
									if (IsDisplayZero() || m_bError || m_dDisplay == 0)
									{
										MdtInput.Text = m_sMDivisionByZero;
										// Logs the attempted divisor and the message; m_bError
										// then keeps the result line out.
										AddToBillSheet(":0"); AddToBillSheet(m_sMDivisionByZero);
										m_bError = true;
									}
									else
									{
										DoBillSheet(": ");
										m_dDisplay = m_dPreValue / m_dDisplay;
									}
								}
								else
									if (m_iOperation == ClassOptions.CALCULATOR_OPERATION_POW)
									{
										// Exponentiation logs its own two lines instead of using
										// DoBillSheet and refuses a base or an exponent above 100
										// with the too-big message. Example: 2 and 10 give 1024.
										if (IsDisplayZero() || m_bError) SetDisplayZero();
										DigitSystemToNumber();
										AddToBillSheet("^ " + m_sMessageString);
										AddToBillSheet(MdtInput.Text);
										if (m_dPreValue > 100 || m_dDisplay > 100)
										{
											MdtInput.Text = m_sMResultIsTooBig;
											AddToBillSheet("= " + m_sMResultIsTooBig);
											m_bError = true;
										}
										else
										{
											m_dDisplay = Math.Pow(m_dPreValue, m_dDisplay);
											m_bError = false;
										}
									}
				}
			}
			catch (Exception)
			{
				// Any exception inside the arithmetic shows and logs the general error message.
				MdtInput.Text = m_sMError;
				AddToBillSheet("= " + m_sMError);
				m_bError = true;
			}

			// On success the result is formatted in the current system and logged as "= value".
			// The bill sheet gets the focus while the line is appended, then the focus returns to
			// MdtInput so key presses keep reaching its KeyPress handler.
			if (!m_bError)
			{
				NumberToDigitSystem();
				if (EdtBillSheet.Visible) EdtBillSheet.Focus();
				AddToBillSheet("= " + MdtInput.Text);
				MdtInput.Focus();
			}
			// Reset even after an error, so the next operator starts a new chain, and m_bInputSet
			// makes the next digit begin a new number.
			m_iOperation = ClassOptions.CALCULATOR_OPERATION_NONE;
			m_sMessageString = "";
			m_bInputSet = true;
		}

		//-----------------------------------------------------------------------------------------
		//Memory functions
		//-----------------------------------------------------------------------------------------

		private void BtnMC_Click(object sender, EventArgs e)
		{
			// Clears the memory register; the display is left as it is.
			m_dMemory = 0;
		}

		//-----------------------------------------------------------------------------------------

		private void BtnMR_Click(object sender, EventArgs e)
		{
			// Replaces the display with memory and adds a memory note, which the next bill sheet
			// line shows in front of the value.
			FunctionBegin();
			m_sMessageString = m_sMessageString + m_sMMemoryContent + ClassOptions.CALCULATOR_LINEFEED;
			m_dDisplay = m_dMemory;
			FunctionEnd();
		}

		//-----------------------------------------------------------------------------------------

		private void BtnMS_Click(object sender, EventArgs e)
		{
			// The next digit starts a new number, as after the other functions.
			FunctionBegin();
			// FunctionBegin parsed the entry first, so memory receives the value currently shown.
			m_dMemory = m_dDisplay;
			m_bInputSet = true;
		}

		//-----------------------------------------------------------------------------------------

		private void BtnMPlus_Click(object sender, EventArgs e)
		{
			// Adds the parsed entry to memory; the display text stays as it was.
			FunctionBegin();
			m_dMemory = m_dMemory + m_dDisplay;
			m_bInputSet = true;
		}

		//-----------------------------------------------------------------------------------------
		// Currency
		//-----------------------------------------------------------------------------------------

		private void BtnDM_Click(object sender, EventArgs e)
		{
			// Works only in decimal. It converts from the base currency on BtnEur to the selected
			// currency by multiplying with the rate in LblFactor: 10 at rate 1.5 gives 15, with a
			// note such as (Eur to DM: 10). The zero display converts nothing.
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_DEC)
			{
				FunctionBegin();
				EvaluateInput();
				if (!IsDisplayZero())
				{
					m_dDisplay = m_tOptions.StringToDouble(MdtInput.Text);
					m_sMessageString = m_sMessageString + "(" + BtnEur.Text + m_sMTo + BtnDM.Text;
					m_sMessageString = m_sMessageString + ": " + m_tOptions.DoubleToString(m_dDisplay) + ")" + ClassOptions.CALCULATOR_LINEFEED;
					double dValue = m_tOptions.StringToDouble(LblFactor.Text);
					m_dDisplay = m_dDisplay * dValue;
					FunctionEnd();
				}
			}
		}

		//-----------------------------------------------------------------------------------------

		private void BtnEur_Click(object sender, EventArgs e)
		{
			// Reverse conversion, dividing by the rate: 15 at rate 1.5 gives 10. A zero rate shows
			// the base currency name followed by the factor-is-zero message.
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_DEC)
			{
				FunctionBegin();
				double dValue = m_tOptions.StringToDouble(LblFactor.Text);
				if (dValue == 0) { MdtInput.Text = BtnEur.Text + m_sMFactorIsZero; m_bError = true; return; }
				m_sMessageString = m_sMessageString + "(" + BtnDM.Text;
				m_sMessageString = m_sMessageString + m_sMTo + BtnEur.Text + ": " + m_tOptions.DoubleToString(m_dDisplay) + ")" + ClassOptions.CALCULATOR_LINEFEED;
				m_dDisplay = m_dDisplay / dValue;
				FunctionEnd();
			}
		}

		//-----------------------------------------------------------------------------------------
		// General
		//-----------------------------------------------------------------------------------------

		private void AddDigit(char cDigit)
		{
			// In binary the digits 2 and up and the letters are dropped.
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_BIN && cDigit >= '2') return;

			// After a result or operator, on the zero display and after an error the text is
			// replaced instead of extended, and the comma flag resets because a new entry begins.
			if (m_bInputSet || IsDisplayZero() || m_bError) { MdtInput.Text = ""; m_bCommaSet = false; }
			// The entry is capped at 31 characters; further digits are ignored, but the flags
			// below still reset.
			if (MdtInput.Text.Length < 31) MdtInput.Text = MdtInput.Text + cDigit;
			m_bInputSet = false;
			m_bError = false;
			m_bIsZero = false;
			// Any earlier function note is dropped once the user types.
			m_sMessageString = "";
		}

		//-----------------------------------------------------------------------------------------

		private void DoOperation(int iOperation)
		{
			// With an operation already pending, it is resolved first through BtnEquals_Click, so
			// 2 + 3 * makes 5 the left operand of *. dStore keeps that result, because BtnCE_Click
			// below clears the display.
			bool bIsNewOp = false;
			double dStore = 0;
			if (m_iOperation != ClassOptions.CALCULATOR_OPERATION_NONE)
			{
				BtnEquals_Click(null, null);
				bIsNewOp = true;
				DigitSystemToNumber(); dStore = m_dDisplay;
			}
			m_iOperation = iOperation;
			// An error or the zero display is parsed as the zero text, so the left operand becomes
			// 0.
			if (IsDisplayZero() || m_bError) SetDisplayZero();
			DigitSystemToNumber();
			m_dPreValue = m_dDisplay;
			// Each operand starts a new block in the bill sheet: a line feed, then any note and
			// the value.
			AddToBillSheet(m_tOptions.m_sLineFeed);
			AddToBillSheet(m_sMessageString + MdtInput.Text);
			// The entry is cleared to the zero display, and m_bInputSet makes the next digit begin
			// the right operand.
			BtnCE_Click(null, null);
			m_bInputSet = true;
			// In a chain the intermediate result is shown again until the next digit replaces it.
			if (bIsNewOp) { m_dDisplay = dStore; NumberToDigitSystem(); }
		}

		//-----------------------------------------------------------------------------------------

		private void BuildFunctionString(string sFunction)
		{
			// Appends a note such as (Function: sqr(x) of 16) and a line feed; MdtInput still
			// shows the input when this runs.
			m_sMessageString = m_sMessageString + "(" + m_sMFunction + sFunction + m_sMFunctionOf + MdtInput.Text + ")" + ClassOptions.CALCULATOR_LINEFEED;
		}

		//-----------------------------------------------------------------------------------------

		private void FunctionBegin()
		{
			// Common start of the functions: it clears the note and m_bInputSet, replaces an error
			// or the zero display with the zero display, and parses the text, so each function
			// reads a current m_dDisplay.
			m_sMessageString = "";
			m_bInputSet = false;
			if (IsDisplayZero() || m_bError) SetDisplayZero();
			DigitSystemToNumber();
		}

		//-----------------------------------------------------------------------------------------

		private void FunctionEnd()
		{
			// Writes the result back in the current system and marks it as a result, so the next
			// digit replaces it. A result shown as the zero display loses its note, and an earlier
			// error is cleared.
			NumberToDigitSystem();
			m_bInputSet = true;
			if (IsDisplayZero()) m_sMessageString = "";
			m_bError = false;
		}

		//-----------------------------------------------------------------------------------------

		private void DoBillSheet(string sText)
		{
			// Parses the right operand and logs it with the operator symbol and any note; used by
			// the four arithmetic cases of BtnEquals_Click.
			if (IsDisplayZero() || m_bError) SetDisplayZero();
			DigitSystemToNumber();
			AddToBillSheet(sText + m_sMessageString + MdtInput.Text);
			m_bError = false;
		}

		//-----------------------------------------------------------------------------------------

		private void AddToBillSheet(string sLine)
		{
			// Each call adds exactly one line, ended by CALCULATOR_LINEFEED.
			EdtBillSheet.AppendText(sLine + ClassOptions.CALCULATOR_LINEFEED);
		}

		//-----------------------------------------------------------------------------------------

		private void DigitSystemToNumber()
		{
			// Validates first: EvaluateInput replaces text that is invalid in the current system
			// with the zero display, and the parse below then reads that zero text. Hex, binary
			// and custom text is read as a 32-bit integer, and their parsers return 0 on failure.
			EvaluateInput();
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_DEC)
				m_dDisplay = m_tOptions.StringToDouble(MdtInput.Text);
			else
				if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX)
					m_dDisplay = HexToDec(MdtInput.Text);
				else
					if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_BIN)
						m_dDisplay = BinToDec(MdtInput.Text);
					else
						if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST)
							m_dDisplay = CustToDec(MdtInput.Text);
		}

		//-----------------------------------------------------------------------------------------

		private void NumberToDigitSystem()
		{
			// Outside decimal the value is cast to int, which drops the fraction: 7.9 shows as 7,
			// or as 111 in binary. CutZeros then trims the zeros from the fixed-width forms when
			// the option allows it.
			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_DEC)
				MdtInput.Text = m_tOptions.DoubleToString(m_dDisplay);
			else
				if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX)
				{
					MdtInput.Text = DecToHex((int)m_dDisplay);
					CutZeros();
				}
				else
					if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_BIN)
					{
						MdtInput.Text = DecToBin((int)m_dDisplay);
						CutZeros();
					}
					else
						if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_CUST)
						{
							MdtInput.Text = DecToCust((int)m_dDisplay);
							CutZeros();
						}
		}

		//-----------------------------------------------------------------------------------------

		private int HexToDec(string sValue)
		{
			int iValue = 0;
			// Reads up to eight hex digits as a signed int, so FFFFFFFF gives -1. Empty, invalid
			// or longer text gives 0.
			try { iValue = Int32.Parse(sValue, System.Globalization.NumberStyles.HexNumber); }
			catch (Exception) { iValue = 0; }
			return iValue;
		}

		//-----------------------------------------------------------------------------------------

		private string DecToHex(int iValue)
		{
			// X8 writes at least eight uppercase digits; negative values come out in two's
			// complement, -1 as FFFFFFFF.
			try { return iValue.ToString("X8"); }
			catch (Exception) { return ClassOptions.CALCULATOR_ZERO; }
		}

		//-----------------------------------------------------------------------------------------

		private int BinToDec(string sValue)
		{
			int iValue = 0;
			// Reads up to 32 binary digits; a set 32nd bit makes the result negative. Invalid text
			// gives 0.
			try { iValue = Convert.ToInt32(sValue, 2); }
			catch (Exception) { iValue = 0; }
			return iValue;
		}

		//-----------------------------------------------------------------------------------------

		private string DecToBin(int iValue)
		{
			string sValue = "";
			// Positive values are padded to 32 digits, so 5 becomes twenty-nine zeros followed by
			// 101; negative values already fill 32 digits in two's complement.
			try { sValue = Convert.ToString(iValue, 2).PadLeft(32, '0'); }
			catch (Exception) { sValue = ClassOptions.CALCULATOR_ZERO; }
			return sValue;
		}

		//-----------------------------------------------------------------------------------------

		private int CustToDec(string sValue)
		{
			int iValue = 0;
			uint uValue = 0;
			// Any exception from the conversion gives 0, which callers treat as an empty value.
			// Convert takes only radix 2, 8, 10 and 16, so the digits are read one by one into 32
			// bits, as Convert reads them: a digit the radix lacks or an overflow throws.
			try
			{
				foreach (char cDigit in sValue)
				{
					// Each character is read as one hex digit, in either case, so letters beyond f
					// throw and the entry counts as 0. Example in base 12: "1b" gives 1 * 12 + 11
					// = 23.
					int iDigit = Convert.ToInt32(cDigit.ToString(), 16);
					if (iDigit >= m_tOptions.m_iCustBase) throw new FormatException();
					// checked makes an overflow past 32 bits throw. The cast to int below turns a
					// set top bit into a negative value.
					uValue = checked(uValue * (uint)m_tOptions.m_iCustBase + (uint)iDigit);
				}
				iValue = (int)uValue;
			}
			catch (Exception) { iValue = 0; }
			return iValue;
		}

		//-----------------------------------------------------------------------------------------

		private string DecToCust(int iValue)
		{
			string sValue = "";
			// Padded to 16 digits. With base 8, for example, 8 gives fourteen zeros followed by
			// 10.
			// Negative values appear as 32-bit two's complement, as Convert writes them for radix 2,
			// 8 and 16.
			uint uValue = (uint)iValue;
			try
			{
				// Builds the digits from the least significant end by repeated division, in
				// lowercase. In base 12, 23 gives "1b" before padding.
				do { sValue = "0123456789abcdef"[(int)(uValue % (uint)m_tOptions.m_iCustBase)] + sValue; uValue /= (uint)m_tOptions.m_iCustBase; }
				while (uValue > 0);
				sValue = sValue.PadLeft(16, '0');
			}
			catch (Exception) { sValue = ClassOptions.CALCULATOR_ZERO; }
			return sValue;
		}

		//-----------------------------------------------------------------------------------------
		// GUI adaption
		//-----------------------------------------------------------------------------------------

		private void EnableButtons(bool bEnable)
		{
			// Restores the function captions that EnableButtonsByDigitSystem replaces, then
			// enables or disables the digit, function, comma, percent, pi and currency buttons
			// together.
			BtnLog.Text = "log";
			BtnLn.Text = "ln";
			BtnOneDX.Text = "1/x";
			BtnSin.Text = "sin";
			BtnCos.Text = "cos";
			BtnTan.Text = "tan";
			EnableButton(BtnTan, bEnable); EnableButton(BtnCos, bEnable); EnableButton(BtnSin, bEnable);
			EnableButton(BtnOneDX, bEnable); EnableButton(BtnLn, bEnable); EnableButton(BtnLog, bEnable);
			EnableButton(BtnNine, bEnable); EnableButton(BtnEight, bEnable); EnableButton(BtnSeven, bEnable);
			EnableButton(BtnSix, bEnable); EnableButton(BtnFive, bEnable); EnableButton(BtnFour, bEnable);
			EnableButton(BtnThree, bEnable); EnableButton(BtnTwo, bEnable); EnableButton(BtnOne, bEnable);
			EnableButton(BtnZero, bEnable); EnableButton(BtnComma, bEnable); EnableButton(BtnPercent, bEnable);
			EnableButton(BtnPi, bEnable); EnableButton(BtnDM, bEnable); EnableButton(BtnEur, bEnable);
		}

		//-----------------------------------------------------------------------------------------

		private void EnableButtonsByDigitSystem(int iBase)
		{
			// The six function buttons double as the digits A to F. A digit button is enabled only
			// when the base exceeds its value, so base 8 enables 0 to 7 and base 16 enables 0 to
			// F. Comma, percent, pi and the currency buttons are off because these systems hold
			// integers.
			BtnLog.Text = "A";
			BtnLn.Text = "B";
			BtnOneDX.Text = "C";
			BtnSin.Text = "D";
			BtnCos.Text = "E";
			BtnTan.Text = "F";
			EnableButton(BtnTan, (iBase >= 16)); EnableButton(BtnCos, (iBase >= 15)); EnableButton(BtnSin, (iBase >= 14));
			EnableButton(BtnOneDX, (iBase >= 13)); EnableButton(BtnLn, (iBase >= 12)); EnableButton(BtnLog, (iBase >= 11));
			EnableButton(BtnNine, (iBase >= 10)); EnableButton(BtnEight, (iBase >= 9)); EnableButton(BtnSeven, (iBase >= 8));
			EnableButton(BtnSix, (iBase >= 7)); EnableButton(BtnFive, (iBase >= 6)); EnableButton(BtnFour, (iBase >= 5));
			EnableButton(BtnThree, (iBase >= 4)); EnableButton(BtnTwo, (iBase >= 3)); EnableButton(BtnOne, (iBase >= 2));
			EnableButton(BtnZero, (iBase >= 1)); EnableButton(BtnPercent, false); EnableButton(BtnComma, false); EnableButton(BtnPi, false);
			EnableButton(BtnDM, false); EnableButton(BtnEur, false);
		}

		//-----------------------------------------------------------------------------------------

		private void EnableButton(Control tButton, bool bEnable)
		{
			// Refresh repaints the button at once, so its new state shows without waiting for the
			// next paint.
			tButton.Enabled = bEnable;
			tButton.Refresh();
		}

		//-----------------------------------------------------------------------------------------
		// Tests
		//-----------------------------------------------------------------------------------------

		private bool EvaluateInput()
		{
			// Checks the text against the current system. Invalid hex or binary text becomes the
			// zero display and the result is false; decimal text worth 0 also becomes the zero
			// display but the result stays true. Custom text is not checked here, since CustToDec
			// rejects digits the base lacks.
			string sValue = MdtInput.Text;
			// The zero display counts as valid in every system.
			if (IsDisplayZero()) return true;

			if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_DEC)
			{
				if (m_tOptions.StringToDouble(sValue) == 0) SetDisplayZero();
			}
			else
				if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_HEX)
				{
					sValue = sValue.ToUpper();
					for (int i = 0; i < sValue.Length; i++)
					{
						if (sValue[i] < '0' || sValue[i] > '9')
							if (sValue[i] < 'A' || sValue[i] > 'F')
							{
								SetDisplayZero();
								return false;
							}
					}
					// Hex text is written back upper-cased, so ff becomes FF.
					MdtInput.Text = sValue;
				}
				else
					if (m_tOptions.m_iDigitSystem == ClassOptions.CALCULATOR_SYSTEM_BIN)
					{
						for (int i = 0; i < sValue.Length; i++)
						{
							if (sValue[i] < '0' || sValue[i] > '1')
							{
								SetDisplayZero();
								return false;
							}
						}
					}
			return true;
		}

		//-----------------------------------------------------------------------------------------

		private void CutZeros()
		{
			int i;
			string sValue = "";
			string sDigits = MdtInput.Text;
			// Counts the leading zeros. It reads sDigits[0] below, so MdtInput must not be empty
			// here.
			for (i = 0; i < sDigits.Length && sDigits[i] == '0'; i++) ;
			// Acts only when the option is on and a zero leads. An all-zero string becomes the
			// zero display; otherwise the text after the zeros remains, so 00001010 becomes 1010.
			if (m_tOptions.m_bCutZeros && sDigits[0] == '0')
			{
				for (int j = i; j < sDigits.Length; j++)
					sValue = sValue + sDigits[j];
				if (sValue == "") SetDisplayZero();
				else MdtInput.Text = sValue;
			}
		}

		//-----------------------------------------------------------------------------------------

		private bool IsDisplayZero()
		{
			// Both conditions are needed: a zero the user typed leaves m_bIsZero false, because
			// AddDigit clears the flag whenever it adds text.
			return (MdtInput.Text == ClassOptions.CALCULATOR_ZERO && m_bIsZero);
		}

		//-----------------------------------------------------------------------------------------

		private void SetDisplayZero()
		{
			// The only code that sets m_bIsZero to true.
			MdtInput.Text = ClassOptions.CALCULATOR_ZERO;
			m_bIsZero = true;
		}

		//-----------------------------------------------------------------------------------------
		// Resize
		//-----------------------------------------------------------------------------------------

		private void ResizeButtons()
		{
			//Calculate new position of buttons

			int iButtonLeft = ClassOptions.CALCULATOR_POS_LEFT;
			// Lays out a six-column grid in PnlMain below MdtInput. Button width is the client
			// width minus two margins and five gaps, divided by 6; integer division drops the
			// remainder, so a few pixels can stay free on the right.
			int iHeight = ClientRectangle.Height;
			int iWidth = ClientRectangle.Width;
			int iButtonWidth = (iWidth - (2 * ClassOptions.CALCULATOR_POS_LEFT) - (5 * ClassOptions.CALCULATOR_SPACE_BUTTONS)) / 6;

			int iButtonTop = MdtInput.Top;
			int iButtonHeight = MdtInput.Height;
			int iButtonDelta = ClassOptions.CALCULATOR_SPACE_TOP;

			// Three button widths plus two gaps. BtnEur and BtnDM together, with the gap between
			// them, span exactly the six columns and five gaps of the rows above.
			int iButtonLargeWidth = (6 * iButtonWidth + 4 * ClassOptions.CALCULATOR_SPACE_BUTTONS) / 2;

			// Seven rows share PnlMain's height below the entry, with eight gaps: one above each
			// row and one at the bottom.
			int iButtonHeightByPnl = (PnlMain.Height - iButtonHeight - (8 * iButtonDelta)) / 7;

			// Row 1: n!, log, ln, 1/x, pi, x^y, each placed one width plus one gap right of the
			// previous one.
			BtnFak.Top = iButtonTop + iButtonHeight + iButtonDelta;
			BtnFak.Height = iButtonHeightByPnl;
			BtnFak.Width = iButtonWidth;
			BtnFak.Left = iButtonLeft;

			BtnLog.Left = BtnFak.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnLog.Top = BtnFak.Top;
			BtnLog.Height = iButtonHeightByPnl;
			BtnLog.Width = iButtonWidth;

			BtnLn.Left = BtnLog.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnLn.Top = BtnFak.Top;
			BtnLn.Height = iButtonHeightByPnl;
			BtnLn.Width = iButtonWidth;

			BtnOneDX.Left = BtnLn.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnOneDX.Top = BtnFak.Top;
			BtnOneDX.Height = iButtonHeightByPnl;
			BtnOneDX.Width = iButtonWidth;

			BtnPi.Left = BtnOneDX.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnPi.Top = BtnFak.Top;
			BtnPi.Height = iButtonHeightByPnl;
			BtnPi.Width = iButtonWidth;

			BtnXY.Left = BtnPi.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnXY.Top = BtnFak.Top;
			BtnXY.Height = iButtonHeightByPnl;
			BtnXY.Width = iButtonWidth;

			// Row 2: e^x, sin, cos, tan, x², square root.
			BtnEX.Left = iButtonLeft;
			BtnEX.Top = BtnLog.Top + iButtonHeightByPnl + iButtonDelta;
			BtnEX.Height = iButtonHeightByPnl;
			BtnEX.Width = iButtonWidth;

			BtnSin.Left = BtnEX.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnSin.Top = BtnLog.Top + iButtonHeightByPnl + iButtonDelta;
			BtnSin.Height = iButtonHeightByPnl;
			BtnSin.Width = iButtonWidth;

			BtnCos.Left = BtnSin.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnCos.Top = BtnLog.Top + iButtonHeightByPnl + iButtonDelta;
			BtnCos.Height = iButtonHeightByPnl;
			BtnCos.Width = iButtonWidth;

			BtnTan.Left = BtnCos.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnTan.Top = BtnLog.Top + iButtonHeightByPnl + iButtonDelta;
			BtnTan.Height = iButtonHeightByPnl;
			BtnTan.Width = iButtonWidth;

			BtnXSquare.Left = BtnTan.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnXSquare.Top = BtnLog.Top + iButtonHeightByPnl + iButtonDelta;
			BtnXSquare.Height = iButtonHeightByPnl;
			BtnXSquare.Width = iButtonWidth;

			BtnSquareRoot.Left = BtnXSquare.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnSquareRoot.Top = BtnLog.Top + iButtonHeightByPnl + iButtonDelta;
			BtnSquareRoot.Height = iButtonHeightByPnl;
			BtnSquareRoot.Width = iButtonWidth;

			// Row 3: MC, 7, 8, 9, CE, AC.
			BtnMC.Left = iButtonLeft;
			BtnMC.Top = BtnSin.Top + iButtonHeightByPnl + iButtonDelta;
			BtnMC.Height = iButtonHeightByPnl;
			BtnMC.Width = iButtonWidth;

			BtnSeven.Left = BtnMC.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnSeven.Top = BtnSin.Top + iButtonHeightByPnl + iButtonDelta;
			BtnSeven.Height = iButtonHeightByPnl;
			BtnSeven.Width = iButtonWidth;

			BtnEight.Left = BtnSeven.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnEight.Top = BtnSin.Top + iButtonHeightByPnl + iButtonDelta;
			BtnEight.Height = iButtonHeightByPnl;
			BtnEight.Width = iButtonWidth;

			BtnNine.Left = BtnEight.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnNine.Top = BtnSin.Top + iButtonHeightByPnl + iButtonDelta;
			BtnNine.Height = iButtonHeightByPnl;
			BtnNine.Width = iButtonWidth;

			BtnCE.Left = BtnNine.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnCE.Top = BtnSin.Top + iButtonHeightByPnl + iButtonDelta;
			BtnCE.Height = iButtonHeightByPnl;
			BtnCE.Width = iButtonWidth;

			BtnAC.Left = BtnCE.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnAC.Top = BtnSin.Top + iButtonHeightByPnl + iButtonDelta;
			BtnAC.Height = iButtonHeightByPnl;
			BtnAC.Width = iButtonWidth;

			// Row 4: MR, 4, 5, 6, multiply, divide.
			BtnMR.Left = iButtonLeft;
			BtnMR.Top = BtnSeven.Top + iButtonHeightByPnl + iButtonDelta;
			BtnMR.Height = iButtonHeightByPnl;
			BtnMR.Width = iButtonWidth;

			BtnFour.Left = BtnMR.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnFour.Top = BtnSeven.Top + iButtonHeightByPnl + iButtonDelta;
			BtnFour.Height = iButtonHeightByPnl;
			BtnFour.Width = iButtonWidth;

			BtnFive.Left = BtnFour.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnFive.Top = BtnSeven.Top + iButtonHeightByPnl + iButtonDelta;
			BtnFive.Height = iButtonHeightByPnl;
			BtnFive.Width = iButtonWidth;

			BtnSix.Left = BtnFive.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnSix.Top = BtnSeven.Top + iButtonHeightByPnl + iButtonDelta;
			BtnSix.Height = iButtonHeightByPnl;
			BtnSix.Width = iButtonWidth;

			BtnMultiply.Left = BtnSix.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnMultiply.Top = BtnSeven.Top + iButtonHeightByPnl + iButtonDelta;
			BtnMultiply.Height = iButtonHeightByPnl;
			BtnMultiply.Width = iButtonWidth;

			BtnDivide.Left = BtnMultiply.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnDivide.Top = BtnSeven.Top + iButtonHeightByPnl + iButtonDelta;
			BtnDivide.Height = iButtonHeightByPnl;
			BtnDivide.Width = iButtonWidth;

			// Row 5: MS, 1, 2, 3, plus, minus.
			BtnMS.Left = iButtonLeft;
			BtnMS.Top = BtnFour.Top + iButtonHeightByPnl + iButtonDelta;
			BtnMS.Height = iButtonHeightByPnl;
			BtnMS.Width = iButtonWidth;

			BtnOne.Left = BtnMS.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnOne.Top = BtnFour.Top + iButtonHeightByPnl + iButtonDelta;
			BtnOne.Height = iButtonHeightByPnl;
			BtnOne.Width = iButtonWidth;

			BtnTwo.Left = BtnOne.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnTwo.Top = BtnFour.Top + iButtonHeightByPnl + iButtonDelta;
			BtnTwo.Height = iButtonHeightByPnl;
			BtnTwo.Width = iButtonWidth;

			BtnThree.Left = BtnTwo.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnThree.Top = BtnFour.Top + iButtonHeightByPnl + iButtonDelta;
			BtnThree.Height = iButtonHeightByPnl;
			BtnThree.Width = iButtonWidth;

			BtnPlus.Left = BtnThree.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnPlus.Top = BtnFour.Top + iButtonHeightByPnl + iButtonDelta;
			BtnPlus.Height = iButtonHeightByPnl;
			BtnPlus.Width = iButtonWidth;

			BtnMinus.Left = BtnPlus.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnMinus.Top = BtnFour.Top + iButtonHeightByPnl + iButtonDelta;
			BtnMinus.Height = iButtonHeightByPnl;
			BtnMinus.Width = iButtonWidth;

			// Row 6: M+, 0, comma, percent, sign change, equals.
			BtnMPlus.Left = iButtonLeft;
			BtnMPlus.Top = BtnOne.Top + iButtonHeightByPnl + iButtonDelta;
			BtnMPlus.Height = iButtonHeightByPnl;
			BtnMPlus.Width = iButtonWidth;

			BtnZero.Left = BtnMPlus.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnZero.Top = BtnOne.Top + iButtonHeightByPnl + iButtonDelta;
			BtnZero.Height = iButtonHeightByPnl;
			BtnZero.Width = iButtonWidth;

			BtnComma.Left = BtnZero.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnComma.Top = BtnOne.Top + iButtonHeightByPnl + iButtonDelta;
			BtnComma.Height = iButtonHeightByPnl;
			BtnComma.Width = iButtonWidth;

			BtnPercent.Left = BtnComma.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnPercent.Top = BtnOne.Top + iButtonHeightByPnl + iButtonDelta;
			BtnPercent.Height = iButtonHeightByPnl;
			BtnPercent.Width = iButtonWidth;

			BtnNegative.Left = BtnPercent.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnNegative.Top = BtnOne.Top + iButtonHeightByPnl + iButtonDelta;
			BtnNegative.Height = iButtonHeightByPnl;
			BtnNegative.Width = iButtonWidth;

			BtnEquals.Left = BtnNegative.Left + iButtonWidth + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnEquals.Top = BtnOne.Top + iButtonHeightByPnl + iButtonDelta;
			BtnEquals.Height = iButtonHeightByPnl;
			BtnEquals.Width = iButtonWidth;

			// Row 7: the two wide currency buttons.
			BtnEur.Left = iButtonLeft;
			BtnEur.Top = BtnZero.Top + iButtonHeightByPnl + iButtonDelta;
			BtnEur.Height = iButtonHeightByPnl;
			BtnEur.Width = iButtonLargeWidth;

			BtnDM.Left = BtnEur.Left + BtnEur.Width + ClassOptions.CALCULATOR_SPACE_BUTTONS;
			BtnDM.Top = BtnZero.Top + iButtonHeightByPnl + iButtonDelta;
			BtnDM.Height = iButtonHeightByPnl;
			BtnDM.Width = iButtonLargeWidth;
		}

		//-----------------------------------------------------------------------------------------
		// Currency file
		//-----------------------------------------------------------------------------------------

		private bool LoadCurrencyFile(string sFileName)
		{
			// Rebuilds the Currency menu from the file, one entry per currency with its rate in
			// Tag as text. Without a base currency the menu stays empty, and the currency buttons
			// and menu are disabled. Returns the loader's result.
			ClassCurrency tCurrency = new ClassCurrency(m_tOptions.m_sCharset);
			ToolStripMenuItem tMenuItem;
			string sValue;
			bool bLoaded = tCurrency.LoadFromFile(sFileName);
			MenCurrency.DropDownItems.Clear();
			if (tCurrency.BaseCurrency != "")
			{
				BtnEur.Text = tCurrency.BaseCurrency;
				for (int i = 0; i < tCurrency.Currencies.Count; i++)
				{
					tMenuItem = new ToolStripMenuItem(tCurrency.Currencies[i].Key);
					sValue = tCurrency.Currencies[i].Value.ToString();
					// Rate text passes through ReplaceSeparator before it is stored, and
					// MenCurrency_Click parses it back with StringToDouble.
					sValue = m_tOptions.ReplaceSeparator(sValue, false);
					tMenuItem.Tag = sValue;
					tMenuItem.Click += new EventHandler(this.MenCurrency_Click);
					MenCurrency.DropDownItems.Add(tMenuItem);
					// The stored entry is selected while the menu is still being built;
					// MenCurrency_Click then sees only the items added so far, which include this
					// one, and sets BtnDM and LblFactor from it.
					if (i == m_tOptions.m_iCurrencyMenuPos)
					{
						tMenuItem.Checked = true;
						MenCurrency_Click(tMenuItem, null);
					}
				}
			}
			// The buttons and the menu are enabled exactly when at least one currency entry
			// exists.
			BtnEur.Enabled = MenCurrency.DropDownItems.Count > 0;
			BtnDM.Enabled = BtnEur.Enabled;
			MenCurrency.Enabled = BtnEur.Enabled;
			return bLoaded;
		}

		//-----------------------------------------------------------------------------------------
		//Home folders
		//-----------------------------------------------------------------------------------------

		/// <summary>
		/// Determines the folder for the user data and creates it if needed.
		/// </summary>
		private void InitHomeFolders()
		{
			ClassInit tStorage = new ClassInit(false, m_tOptions.m_sCharsetInternal);
			m_tOptions.m_bUserDefStorage = false;
			m_tOptions.m_saArgs = System.Environment.GetCommandLineArgs();
			// Install folder with a trailing separator; license, readme, language list and default
			// currency files are looked up there.
			m_tOptions.m_sHomeBase = Path.GetDirectoryName(Application.ExecutablePath) + m_tOptions.m_sPathSeparator;

			//Portable or user defined base path?
			//---------------------------------------------------------------------------------------
			string sFileName = m_tOptions.m_sHomeBase + ClassOptions.CALCULATOR_STORAGE;
			// A storage file beside the executable can redirect the user data: an exe-path entry
			// of 1 keeps the data in the install folder, otherwise the stored folder is used if it
			// exists. In either case m_bUserDefStorage is set.
			if (tStorage.LoadFromFile(sFileName, true))
			{
				string sValue = tStorage.EntryGetString(ClassOptions.CALCULATOR_STORAGE_EXEPATH, "");
				if (sValue == "1")
				{
					m_tOptions.m_sAppDir = m_tOptions.m_sHomeBase;
					m_tOptions.m_bUserDefStorage = true;
				}
				else
				{
					sValue = tStorage.EntryGetString(ClassOptions.CALCULATOR_STORAGE_VAL, "");
					if (Directory.Exists(sValue))
					{
						m_tOptions.m_sAppDir = Path.GetFullPath(sValue) + m_tOptions.m_sPathSeparator;
						m_tOptions.m_bUserDefStorage = true;
					}
				}
			}

			//Calculator folder in the user's application data
			//---------------------------------------------------------------------------------------
			if (!m_tOptions.m_bUserDefStorage)
			{
				// Default case: a two-level folder under the roaming application data, created
				// when missing. CreateInfoFile runs afterwards only in this case.
				m_tOptions.m_sAppDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				m_tOptions.m_sAppDir = m_tOptions.m_sAppDir + m_tOptions.m_sPathSeparator;
				m_tOptions.m_sAppDir = m_tOptions.m_sAppDir + ClassOptions.ALTERNATE_PATH + m_tOptions.m_sPathSeparator;
				try
				{
					if (!Directory.Exists(m_tOptions.m_sAppDir)) Directory.CreateDirectory(m_tOptions.m_sAppDir);
					m_tOptions.m_sAppDir = m_tOptions.m_sAppDir + ClassOptions.CALCULATOR_PATH + m_tOptions.m_sPathSeparator;
					if (!Directory.Exists(m_tOptions.m_sAppDir)) Directory.CreateDirectory(m_tOptions.m_sAppDir);
				}
				catch (Exception)
				{
					// If the folders cannot be created, the data falls back to the install folder.
					m_tOptions.m_sAppDir = m_tOptions.m_sHomeBase;
				}
			}

			//Write info file
			//---------------------------------------------------------------------------------------
			if (!m_tOptions.m_bUserDefStorage) CreateInfoFile();
		}

		//-----------------------------------------------------------------------------------------

		private void CreateInfoFile()
		{
			// Writes a short description of the installation (install folder, language and ini
			// file names, version and time) into the shared application data folder. Any exception
			// is swallowed, so start-up goes on.
			ClassInit tInfo = new ClassInit(false, m_tOptions.m_sCharsetInternal);

			try
			{
				string sDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

				//Check if info file already exists
				//-----------------------------------------------------------------------------------
				string sPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
				sPath = sPath + m_tOptions.m_sPathSeparator + ClassOptions.ALTERNATE_PATH + m_tOptions.m_sPathSeparator;
				if (!Directory.Exists(sPath)) Directory.CreateDirectory(sPath);
				sPath = sPath + ClassOptions.CALCULATOR_PATH + m_tOptions.m_sPathSeparator;
				if (!Directory.Exists(sPath)) Directory.CreateDirectory(sPath);
				sPath = sPath + ClassOptions.CALCULATOR_INFO;
				if (File.Exists(sPath))
				{
					tInfo.LoadFromFile(sPath, true);
					// When the stored version matches, the file is current and is left untouched.
					if (tInfo.EntryGetString(ClassOptions.CALCULATOR_INFO_VERSION, "") == ClassOptions.CALCULATOR_VERSION) return;
				}

				//Create info file
				//-----------------------------------------------------------------------------------
				tInfo.Clear();
				tInfo.EntryAddString(ClassOptions.CALCULATOR_INFO_INSTALLDIR, m_tOptions.m_sHomeBase);
				tInfo.EntryAddString(ClassOptions.CALCULATOR_INFO_LANGUAGEFILE, ClassOptions.LANGUAGE_FILE);
				tInfo.EntryAddString(ClassOptions.CALCULATOR_INFO_INIFILE, ClassOptions.CALCULATOR_FILE);
				tInfo.EntryAddString(ClassOptions.CALCULATOR_INFO_VERSION, ClassOptions.CALCULATOR_VERSION);
				tInfo.EntryAddString(ClassOptions.CALCULATOR_INFO_INSTALLDATE, sDate);
				tInfo.SaveToFile(sPath, false);
			}
			catch (Exception) { }
		}

		//-----------------------------------------------------------------------------------------
		//Language
		//-----------------------------------------------------------------------------------------

		private void SetLanguageMenu(string sDefLanguage)
		{
			//Load languages from loaged file
			//---------------------------------------------------------------------------------------
			string sStoredValue = "";
			// Picks the language file by name: the stored name, else the default named in the
			// languages list file.
			string sLanguage = "";
			string sDefault = "";
			ClassInit tLanguages = new ClassInit(false, m_tOptions.m_sCharsetInternal);
			m_tOptions.m_sLanguagesFile = m_tOptions.m_sHomeBase + ClassOptions.LANGUAGE_FILE;
			if (sDefLanguage != "") sDefault = sDefLanguage;

			//Set language to English
			//---------------------------------------------------------------------------------------
			m_tOptions.m_sLanguageFile = "";
			// The built-in English texts are applied first, so the captions are set even when the
			// list file does not load.
			SetLanguage("");
			if (tLanguages.LoadFromFile(m_tOptions.m_sLanguagesFile, true))
			{
				//Get languages
				//-----------------------------------------------------------------------------------
				if (sDefault == "") sDefault = tLanguages.EntryGetString(ClassOptions.LANGUAGE_DEFAULT, "");
				if (m_tOptions.m_sLanguageFile == "")
				{
					sStoredValue = tLanguages.EntryGetString(ClassOptions.LANGUAGE_NAME, "");
					sLanguage = tLanguages.EntryGetString(ClassOptions.LANGUAGE_FILENAME, "");
					// Walks the name and file-name entries in step until a name matches the
					// default or either list runs out; a match sets the file path and the stored
					// name.
					while (sStoredValue != "" && sLanguage != "")
					{
						if (sStoredValue == sDefault)
						{
							m_tOptions.m_sLanguageFile = m_tOptions.m_sHomeBase + sLanguage;
							m_tOptions.m_sLanguageName = sDefault;
							break;
						}
						sStoredValue = tLanguages.EntryGetNextString(ClassOptions.LANGUAGE_NAME);
						sLanguage = tLanguages.EntryGetNextString(ClassOptions.LANGUAGE_FILENAME);
					}
				}
				// With no match the language file stays empty, as in the first SetLanguage call
				// above.
				SetLanguage(m_tOptions.m_sLanguageFile);
			}
			
		}

		//-----------------------------------------------------------------------------------------

		private void SetLanguage(string sLanguageFile)
		{
			// Each lookup passes the English text as its second argument, used when the file gives
			// no entry.
			m_tLanguage.LoadFromFile(sLanguageFile, true);
			MenFile.Text = m_tLanguage.EntryGetString("FrmMain.MenFile", "File");
			MenExit.Text = m_tLanguage.EntryGetString("FrmMain.MenExit", "Quit");
			MenView.Text = m_tLanguage.EntryGetString("FrmMain.MenView", "View");
			MenBillSheet.Text = m_tLanguage.EntryGetString("FrmMain.MenBillSheet", "Bill sheet");
			MenFactor.Text = m_tLanguage.EntryGetString("FrmMain.MenFactor", "Factor");
			MenAlwaysOnTop.Text = m_tLanguage.EntryGetString("FrmMain.MenAlwaysOnTop", "Always on top");
			MenBillSheetEditor.Text = m_tLanguage.EntryGetString("FrmMain.MenBillSheetEditor", "Bill sheet editor");
			MenCurrencyEditor.Text = m_tLanguage.EntryGetString("FrmMain.MenCurrencyEditor", "Currency editor");
			MenOptions.Text = m_tLanguage.EntryGetString("FrmMain.MenOptions", "Options");
			MenLanguage.Text = m_tLanguage.EntryGetString("FrmMain.MenLanguage", "Language");
			MenCurrency.Text = m_tLanguage.EntryGetString("FrmMain.MenCurrency", "Currency");
			MenHelp.Text = m_tLanguage.EntryGetString("FrmMain.MenHelp", "?");
			MenUsage.Text = m_tLanguage.EntryGetString("FrmMain.MenUsage", "Help");
			MenLicense.Text = m_tLanguage.EntryGetString("FrmMain.MenLicense", "License");
			MenReadMe.Text = m_tLanguage.EntryGetString("FrmMain.MenReadMe", "Changes");
			MenCheckUpdate.Text = m_tLanguage.EntryGetString("FrmMain.MenCheckUpdate", "Check for update");
			MenInfo.Text = m_tLanguage.EntryGetString("FrmMain.MenInfo", "Info");
			PopCut.Text = m_tLanguage.EntryGetString("FrmMain.PopCut", "Cut");
			PopCopy.Text = m_tLanguage.EntryGetString("FrmMain.PopCopy", "Copy");
			PopPaste.Text = m_tLanguage.EntryGetString("FrmMain.PopPaste", "Paste");
			PopSelectAll.Text = m_tLanguage.EntryGetString("FrmMain.PopSelectAll", "Select all");
			PopPrint.Text = m_tLanguage.EntryGetString("FrmMain.PopPrint", "Print");
			PopDelete.Text = m_tLanguage.EntryGetString("FrmMain.PopDelete", "Delete");
			PopBillsheetEditor.Text = m_tLanguage.EntryGetString("FrmMain.PopBillsheetEditor", "Bill sheet editor");
			RdbDEC.Text = m_tLanguage.EntryGetString("FrmMain.RdbDEC", "DEC");
			RdbBIN.Text = m_tLanguage.EntryGetString("FrmMain.RdbBIN", "BIN");
			RdbHEX.Text = m_tLanguage.EntryGetString("FrmMain.RdbHEX", "HEX");
			RdbCUST.Text = m_tLanguage.EntryGetString("FrmMain.RdbCUST", "CUST");
			m_sMError = m_tLanguage.EntryGetString("FrmMain.m_sMError", "Error occured.");
			m_sMDivisionByZero = m_tLanguage.EntryGetString("FrmMain.m_sMDivisionByZero", "Division by zero.");
			m_sMInvalidInput = m_tLanguage.EntryGetString("FrmMain.m_sMInvalidInput", "Invalid input.");
			m_sMUndefined = m_tLanguage.EntryGetString("FrmMain.m_sMUndefined", "Not defined.");
			m_sMResultIsTooBig = m_tLanguage.EntryGetString("FrmMain.m_sMResultIsTooBig", "Result is too big.");
			m_sMFactorIsZero = m_tLanguage.EntryGetString("FrmMain.m_sMFactorIsZero", "-factor is zero.");
			m_sMMemoryContent = m_tLanguage.EntryGetString("FrmMain.m_sMMemoryContent", "(Memory-Content):");
			m_sMFunction = m_tLanguage.EntryGetString("FrmMain.m_sMFunction", "Function: ");
			m_sMFunctionOf = m_tLanguage.EntryGetString("FrmMain.m_sMFunctionOf", " of ");
			m_sMTo = m_tLanguage.EntryGetString("FrmMain.m_sMTo", " to ");
			TolTip.SetToolTip(MdtInput, m_tLanguage.EntryGetString("FrmMain.MdtInput", "Numeric input"));
			TolTip.SetToolTip(BtnCE, m_tLanguage.EntryGetString("FrmMain.BtnCE", "Clear entry"));
			TolTip.SetToolTip(BtnAC, m_tLanguage.EntryGetString("FrmMain.BtnAC", "Clear all"));
			TolTip.SetToolTip(BtnMC, m_tLanguage.EntryGetString("FrmMain.BtnMC", "Clear memory"));
			TolTip.SetToolTip(BtnMR, m_tLanguage.EntryGetString("FrmMain.BtnMR", "Recall memory content"));
			TolTip.SetToolTip(BtnMS, m_tLanguage.EntryGetString("FrmMain.BtnMS", "Set memory"));
			TolTip.SetToolTip(BtnMPlus, m_tLanguage.EntryGetString("FrmMain.BtnMPlus", "Add to memory"));
			// The entry popup reuses the bill sheet's Copy and Paste captions, and the factor
			// caption reuses the Factor menu text, so these lines must follow those lookups.
			PopValCopy.Text = PopCopy.Text;
			PopValPaste.Text = PopPaste.Text;
			LblFactorCaption.Text = MenFactor.Text;
		}

		//-----------------------------------------------------------------------------------------
		// Designer
		//-----------------------------------------------------------------------------------------

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container, which owns the popups and the tooltip.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer helper that places one button with a fixed height of 25; ResizeButtons later
		/// overrides its position and size. Tag carries the color group that ApplyOptions reads.
		/// </summary>
		private void SetupButton(System.Windows.Forms.Button tButton, string sName, Color tColor, int iLeft, int iTop, int iWidth, int iTabIndex, string sTag, string sText, EventHandler tClick)
		{
			tButton.BackColor = tColor;
			tButton.Location = new Point(iLeft, iTop);
			tButton.Name = sName;
			tButton.Size = new Size(iWidth, 25);
			tButton.TabIndex = iTabIndex;
			tButton.Tag = sTag;
			tButton.Text = sText;
			tButton.UseVisualStyleBackColor = false;
			tButton.Click += tClick;
		}

		/// <summary>
		/// Builds the menus, the digit-system radio buttons, the factor panel, the bill sheet with
		/// its popup, the button panel and the entry box, then wires the form events. RdbDEC is
		/// checked before its handler is attached, so no conversion runs during construction.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCalculator));
			this.MenMain = new MenuStrip();
			this.MenFile = new ToolStripMenuItem();
			this.MenExit = new ToolStripMenuItem();
			this.MenView = new ToolStripMenuItem();
			this.MenBillSheet = new ToolStripMenuItem();
			this.MenFactor = new ToolStripMenuItem();
			this.MenAlwaysOnTop = new ToolStripMenuItem();
			this.MenViewLine01 = new ToolStripSeparator();
			this.MenBillSheetEditor = new ToolStripMenuItem();
			this.MenCurrencyEditor = new ToolStripMenuItem();
			this.MenViewLine02 = new ToolStripSeparator();
			this.MenOptions = new ToolStripMenuItem();
			this.MenLanguage = new ToolStripMenuItem();
			this.MenCurrency = new ToolStripMenuItem();
			this.MenHelp = new ToolStripMenuItem();
			this.MenUsage = new ToolStripMenuItem();
			this.MenLicense = new ToolStripMenuItem();
			this.MenReadMe = new ToolStripMenuItem();
			this.MenCheckUpdate = new ToolStripMenuItem();
			this.MenInfoLine01 = new ToolStripSeparator();
			this.MenInfo = new ToolStripMenuItem();
			this.PnlTop = new Panel();
			this.RdbCUST = new RadioButton();
			this.RdbHEX = new RadioButton();
			this.RdbBIN = new RadioButton();
			this.RdbDEC = new RadioButton();
			this.PnlFactor = new Panel();
			this.LblFactor = new Label();
			this.LblFactorCaption = new Label();
			this.EdtBillSheet = new TextBox();
			this.PopBillsheet = new ContextMenuStrip(this.components);
			this.PopCut = new ToolStripMenuItem();
			this.PopCopy = new ToolStripMenuItem();
			this.PopPaste = new ToolStripMenuItem();
			this.PopSelectAll = new ToolStripMenuItem();
			this.PopDelete = new ToolStripMenuItem();
			this.PopLine01 = new ToolStripSeparator();
			this.PopPrint = new ToolStripMenuItem();
			this.PopLine02 = new ToolStripSeparator();
			this.PopBillsheetEditor = new ToolStripMenuItem();
			this.PnlMain = new Panel();
			this.BtnDM = new System.Windows.Forms.Button();
			this.BtnEur = new System.Windows.Forms.Button();
			this.BtnEquals = new System.Windows.Forms.Button();
			this.BtnNegative = new System.Windows.Forms.Button();
			this.BtnPercent = new System.Windows.Forms.Button();
			this.BtnComma = new System.Windows.Forms.Button();
			this.BtnZero = new System.Windows.Forms.Button();
			this.BtnMPlus = new System.Windows.Forms.Button();
			this.BtnMinus = new System.Windows.Forms.Button();
			this.BtnPlus = new System.Windows.Forms.Button();
			this.BtnThree = new System.Windows.Forms.Button();
			this.BtnTwo = new System.Windows.Forms.Button();
			this.BtnOne = new System.Windows.Forms.Button();
			this.BtnMS = new System.Windows.Forms.Button();
			this.BtnDivide = new System.Windows.Forms.Button();
			this.BtnMultiply = new System.Windows.Forms.Button();
			this.BtnSix = new System.Windows.Forms.Button();
			this.BtnFive = new System.Windows.Forms.Button();
			this.BtnFour = new System.Windows.Forms.Button();
			this.BtnMR = new System.Windows.Forms.Button();
			this.BtnAC = new System.Windows.Forms.Button();
			this.BtnSquareRoot = new System.Windows.Forms.Button();
			this.BtnXY = new System.Windows.Forms.Button();
			this.BtnCE = new System.Windows.Forms.Button();
			this.BtnNine = new System.Windows.Forms.Button();
			this.BtnEight = new System.Windows.Forms.Button();
			this.BtnSeven = new System.Windows.Forms.Button();
			this.BtnMC = new System.Windows.Forms.Button();
			this.BtnXSquare = new System.Windows.Forms.Button();
			this.BtnTan = new System.Windows.Forms.Button();
			this.BtnCos = new System.Windows.Forms.Button();
			this.BtnSin = new System.Windows.Forms.Button();
			this.BtnEX = new System.Windows.Forms.Button();
			this.BtnPi = new System.Windows.Forms.Button();
			this.BtnOneDX = new System.Windows.Forms.Button();
			this.BtnLn = new System.Windows.Forms.Button();
			this.BtnLog = new System.Windows.Forms.Button();
			this.BtnFak = new System.Windows.Forms.Button();
			this.MdtInput = new TextBox();
			this.PopInput = new ContextMenuStrip(this.components);
			this.PopValCopy = new ToolStripMenuItem();
			this.PopValPaste = new ToolStripMenuItem();
			this.SptMain = new Splitter();
			this.TolTip = new ToolTip(this.components);
			this.MenMain.SuspendLayout();
			this.PnlTop.SuspendLayout();
			this.PnlFactor.SuspendLayout();
			this.PopBillsheet.SuspendLayout();
			this.PnlMain.SuspendLayout();
			this.PopInput.SuspendLayout();
			this.SuspendLayout();
			// 
			// MenMain
			// 
			this.MenMain.Items.AddRange(new ToolStripItem[] { this.MenFile, this.MenView, this.MenCurrency, this.MenHelp });
			this.MenMain.Location = new Point(0, 0);
			this.MenMain.Name = "MenMain";
			this.MenMain.Size = new Size(422, 25);
			this.MenMain.TabIndex = 0;
			this.MenMain.Text = "menuStrip1";
			// 
			// MenFile
			// 
			this.MenFile.DropDownItems.AddRange(new ToolStripItem[] { this.MenExit });
			this.MenFile.Name = "MenFile";
			this.MenFile.Size = new Size(39, 21);
			this.MenFile.Text = "File";
			// 
			// MenExit
			// 
			this.MenExit.Name = "MenExit";
			this.MenExit.ShortcutKeys = Keys.Control | Keys.Q;
			this.MenExit.Size = new Size(143, 22);
			this.MenExit.Text = "Exit";
			this.MenExit.Click += new EventHandler(this.MenExit_Click);
			// 
			// MenView
			// 
			this.MenView.DropDownItems.AddRange(new ToolStripItem[] { this.MenBillSheet, this.MenFactor, this.MenAlwaysOnTop, this.MenViewLine01, this.MenBillSheetEditor, this.MenCurrencyEditor, this.MenViewLine02, this.MenOptions, this.MenLanguage });
			this.MenView.Name = "MenView";
			this.MenView.Size = new Size(47, 21);
			this.MenView.Text = "View";
			// 
			// MenBillSheet
			// 
			this.MenBillSheet.Name = "MenBillSheet";
			this.MenBillSheet.ShortcutKeys = Keys.Control | Keys.B;
			this.MenBillSheet.Size = new Size(187, 22);
			this.MenBillSheet.Text = "Bill sheet";
			this.MenBillSheet.Click += new EventHandler(this.MenBillSheet_Click);
			// 
			// MenFactor
			// 
			this.MenFactor.Name = "MenFactor";
			this.MenFactor.ShortcutKeys = Keys.Control | Keys.F;
			this.MenFactor.Size = new Size(187, 22);
			this.MenFactor.Text = "Factor";
			this.MenFactor.Click += new EventHandler(this.MenFactor_Click);
			// 
			// MenAlwaysOnTop
			// 
			this.MenAlwaysOnTop.Name = "MenAlwaysOnTop";
			this.MenAlwaysOnTop.Size = new Size(187, 22);
			this.MenAlwaysOnTop.Text = "Always on top";
			this.MenAlwaysOnTop.Click += new EventHandler(this.MenAlwaysOnTop_Click);
			// 
			// MenViewLine01
			// 
			this.MenViewLine01.Name = "MenViewLine01";
			this.MenViewLine01.Size = new Size(184, 6);
			// 
			// MenBillSheetEditor
			// 
			this.MenBillSheetEditor.Name = "MenBillSheetEditor";
			this.MenBillSheetEditor.ShortcutKeys = Keys.F2;
			this.MenBillSheetEditor.Size = new Size(187, 22);
			this.MenBillSheetEditor.Text = "Bill sheet editor";
			this.MenBillSheetEditor.Click += new EventHandler(this.MenBillSheetEditor_Click);
			// 
			// MenCurrencyEditor
			// 
			this.MenCurrencyEditor.Name = "MenCurrencyEditor";
			this.MenCurrencyEditor.ShortcutKeys = Keys.F3;
			this.MenCurrencyEditor.Size = new Size(187, 22);
			this.MenCurrencyEditor.Text = "Currency editor";
			this.MenCurrencyEditor.Click += new EventHandler(this.MenCurrencyEditor_Click);
			// 
			// MenViewLine02
			// 
			this.MenViewLine02.Name = "MenViewLine02";
			this.MenViewLine02.Size = new Size(184, 6);
			// 
			// MenOptions
			// 
			this.MenOptions.Name = "MenOptions";
			this.MenOptions.Size = new Size(187, 22);
			this.MenOptions.Text = "Options";
			this.MenOptions.Click += new EventHandler(this.MenOptions_Click);
			// 
			// MenLanguage
			// 
			this.MenLanguage.Name = "MenLanguage";
			this.MenLanguage.Size = new Size(187, 22);
			this.MenLanguage.Text = "Language";
			this.MenLanguage.Click += new EventHandler(this.MenLanguage_Click);
			// 
			// MenCurrency
			// 
			this.MenCurrency.Name = "MenCurrency";
			this.MenCurrency.Size = new Size(71, 21);
			this.MenCurrency.Text = "Currency";
			// 
			// MenHelp
			// 
			this.MenHelp.DropDownItems.AddRange(new ToolStripItem[] { this.MenUsage, this.MenLicense, this.MenReadMe, this.MenCheckUpdate, this.MenInfoLine01, this.MenInfo });
			this.MenHelp.Name = "MenHelp";
			this.MenHelp.Size = new Size(26, 21);
			this.MenHelp.Text = "?";
			// 
			// MenUsage
			// 
			this.MenUsage.Name = "MenUsage";
			this.MenUsage.ShortcutKeys = Keys.F1;
			this.MenUsage.Size = new Size(176, 22);
			this.MenUsage.Text = "Help";
			this.MenUsage.Click += new EventHandler(this.MenUsage_Click);
			// 
			// MenLicense
			// 
			this.MenLicense.Name = "MenLicense";
			this.MenLicense.Size = new Size(176, 22);
			this.MenLicense.Text = "License";
			this.MenLicense.Click += new EventHandler(this.MenLicense_Click);
			// 
			// MenReadMe
			// 
			this.MenReadMe.Name = "MenReadMe";
			this.MenReadMe.Size = new Size(176, 22);
			this.MenReadMe.Text = "Changes";
			this.MenReadMe.Click += new EventHandler(this.MenReadMe_Click);
			// 
			// MenCheckUpdate
			// 
			this.MenCheckUpdate.Name = "MenCheckUpdate";
			this.MenCheckUpdate.Size = new Size(176, 22);
			this.MenCheckUpdate.Text = "Check for update";
			this.MenCheckUpdate.Click += new EventHandler(this.MenCheckUpdate_Click);
			// 
			// MenInfoLine01
			// 
			this.MenInfoLine01.Name = "MenInfoLine01";
			this.MenInfoLine01.Size = new Size(173, 6);
			// 
			// MenInfo
			// 
			this.MenInfo.Name = "MenInfo";
			this.MenInfo.Size = new Size(176, 22);
			this.MenInfo.Text = "Info";
			this.MenInfo.Click += new EventHandler(this.MenInfo_Click);
			// 
			// PnlTop
			// 
			this.PnlTop.Controls.Add(this.RdbCUST);
			this.PnlTop.Controls.Add(this.RdbHEX);
			this.PnlTop.Controls.Add(this.RdbBIN);
			this.PnlTop.Controls.Add(this.RdbDEC);
			this.PnlTop.Dock = DockStyle.Top;
			this.PnlTop.Location = new Point(0, 25);
			this.PnlTop.Name = "PnlTop";
			this.PnlTop.Size = new Size(422, 31);
			this.PnlTop.TabIndex = 1;
			// 
			// RdbCUST
			// 
			this.RdbCUST.AutoSize = true;
			this.RdbCUST.Location = new Point(203, 6);
			this.RdbCUST.Name = "RdbCUST";
			this.RdbCUST.Size = new Size(57, 19);
			this.RdbCUST.TabIndex = 3;
			this.RdbCUST.Text = "CUST";
			this.RdbCUST.UseVisualStyleBackColor = true;
			this.RdbCUST.CheckedChanged += new EventHandler(this.RdbCUST_CheckedChanged);
			// 
			// RdbHEX
			// 
			this.RdbHEX.AutoSize = true;
			this.RdbHEX.Location = new Point(134, 6);
			this.RdbHEX.Name = "RdbHEX";
			this.RdbHEX.Size = new Size(50, 19);
			this.RdbHEX.TabIndex = 2;
			this.RdbHEX.Text = "HEX";
			this.RdbHEX.UseVisualStyleBackColor = true;
			this.RdbHEX.CheckedChanged += new EventHandler(this.RdbHEX_CheckedChanged);
			// 
			// RdbBIN
			// 
			this.RdbBIN.AutoSize = true;
			this.RdbBIN.Location = new Point(70, 6);
			this.RdbBIN.Name = "RdbBIN";
			this.RdbBIN.Size = new Size(45, 19);
			this.RdbBIN.TabIndex = 1;
			this.RdbBIN.Text = "BIN";
			this.RdbBIN.UseVisualStyleBackColor = true;
			this.RdbBIN.CheckedChanged += new EventHandler(this.RdbBIN_CheckedChanged);
			// 
			// RdbDEC
			// 
			this.RdbDEC.AutoSize = true;
			this.RdbDEC.Checked = true;
			this.RdbDEC.Location = new Point(3, 6);
			this.RdbDEC.Name = "RdbDEC";
			this.RdbDEC.Size = new Size(50, 19);
			this.RdbDEC.TabIndex = 0;
			this.RdbDEC.TabStop = true;
			this.RdbDEC.Text = "DEC";
			this.RdbDEC.UseVisualStyleBackColor = true;
			this.RdbDEC.CheckedChanged += new EventHandler(this.RdbDEC_CheckedChanged);
			// 
			// PnlFactor
			// 
			this.PnlFactor.Controls.Add(this.LblFactor);
			this.PnlFactor.Controls.Add(this.LblFactorCaption);
			this.PnlFactor.Dock = DockStyle.Bottom;
			this.PnlFactor.Location = new Point(0, 374);
			this.PnlFactor.Name = "PnlFactor";
			this.PnlFactor.Size = new Size(422, 29);
			this.PnlFactor.TabIndex = 2;
			this.PnlFactor.Visible = false;
			// 
			// LblFactor
			// 
			this.LblFactor.AutoSize = true;
			this.LblFactor.Location = new Point(113, 5);
			this.LblFactor.Name = "LblFactor";
			this.LblFactor.Size = new Size(24, 15);
			this.LblFactor.TabIndex = 1;
			this.LblFactor.Text = "0,0";
			// 
			// LblFactorCaption
			// 
			this.LblFactorCaption.AutoSize = true;
			this.LblFactorCaption.Location = new Point(3, 5);
			this.LblFactorCaption.Name = "LblFactorCaption";
			this.LblFactorCaption.Size = new Size(41, 15);
			this.LblFactorCaption.TabIndex = 0;
			this.LblFactorCaption.Text = "Factor";
			// 
			// EdtBillSheet
			// 
			this.EdtBillSheet.BackColor = Color.White;
			this.EdtBillSheet.ContextMenuStrip = this.PopBillsheet;
			this.EdtBillSheet.Dock = DockStyle.Top;
			this.EdtBillSheet.Location = new Point(0, 56);
			this.EdtBillSheet.MaxLength = 2097152;
			this.EdtBillSheet.Multiline = true;
			this.EdtBillSheet.Name = "EdtBillSheet";
			this.EdtBillSheet.ScrollBars = ScrollBars.Vertical;
			this.EdtBillSheet.Size = new Size(422, 77);
			this.EdtBillSheet.TabIndex = 3;
			this.EdtBillSheet.TextAlign = HorizontalAlignment.Right;
			this.EdtBillSheet.Visible = false;
			// Mono's TextBox has a menu of its own, which would hide the popup.
			this.EdtBillSheet.ContextMenu = null;
			// 
			// PopBillsheet
			// 
			this.PopBillsheet.Name = "PopBillsheet";
			this.PopBillsheet.Size = new Size(163, 170);
			// 
			// PopCut
			// 
			this.PopCut.Name = "PopCut";
			this.PopCut.Size = new Size(162, 22);
			this.PopCut.Text = "Cut";
			this.PopCut.Click += new EventHandler(this.PopCut_Click);
			// 
			// PopCopy
			// 
			this.PopCopy.Name = "PopCopy";
			this.PopCopy.Size = new Size(162, 22);
			this.PopCopy.Text = "Copy";
			this.PopCopy.Click += new EventHandler(this.PopCopy_Click);
			// 
			// PopPaste
			// 
			this.PopPaste.Name = "PopPaste";
			this.PopPaste.Size = new Size(162, 22);
			this.PopPaste.Text = "Paste";
			this.PopPaste.Click += new EventHandler(this.PopPaste_Click);
			// 
			// PopSelectAll
			// 
			this.PopSelectAll.Name = "PopSelectAll";
			this.PopSelectAll.Size = new Size(162, 22);
			this.PopSelectAll.Text = "Select all";
			this.PopSelectAll.Click += new EventHandler(this.PopSelectAll_Click);
			// 
			// PopDelete
			// 
			this.PopDelete.Name = "PopDelete";
			this.PopDelete.Size = new Size(162, 22);
			this.PopDelete.Text = "Delete";
			this.PopDelete.Click += new EventHandler(this.PopDelete_Click);
			// 
			// PopLine01
			// 
			this.PopLine01.Name = "PopLine01";
			this.PopLine01.Size = new Size(159, 6);
			// 
			// PopPrint
			// 
			this.PopPrint.Name = "PopPrint";
			this.PopPrint.ShortcutKeys = Keys.Control | Keys.P;
			this.PopPrint.Size = new Size(162, 22);
			this.PopPrint.Text = "Print";
			this.PopPrint.Click += new EventHandler(this.PopPrint_Click);
			// 
			// PopLine02
			// 
			this.PopLine02.Name = "PopLine02";
			this.PopLine02.Size = new Size(159, 6);
			// 
			// PopBillsheetEditor
			// 
			this.PopBillsheetEditor.Name = "PopBillsheetEditor";
			this.PopBillsheetEditor.Size = new Size(162, 22);
			this.PopBillsheetEditor.Text = "Billsheet editor";
			this.PopBillsheetEditor.Click += new EventHandler(this.MenBillSheetEditor_Click);
			// Added after the items are set up: Mono registers an item's shortcut (Ctrl+P) only when the
			// item joins the strip with it.
			this.PopBillsheet.Items.AddRange(new ToolStripItem[] { this.PopCut, this.PopCopy, this.PopPaste, this.PopSelectAll, this.PopDelete, this.PopLine01, this.PopPrint, this.PopLine02, this.PopBillsheetEditor });
			// 
			// PnlMain
			// 
			this.PnlMain.BackColor = Color.LightSteelBlue;
			this.PnlMain.Controls.Add(this.BtnDM);
			this.PnlMain.Controls.Add(this.BtnEur);
			this.PnlMain.Controls.Add(this.BtnEquals);
			this.PnlMain.Controls.Add(this.BtnNegative);
			this.PnlMain.Controls.Add(this.BtnPercent);
			this.PnlMain.Controls.Add(this.BtnComma);
			this.PnlMain.Controls.Add(this.BtnZero);
			this.PnlMain.Controls.Add(this.BtnMPlus);
			this.PnlMain.Controls.Add(this.BtnMinus);
			this.PnlMain.Controls.Add(this.BtnPlus);
			this.PnlMain.Controls.Add(this.BtnThree);
			this.PnlMain.Controls.Add(this.BtnTwo);
			this.PnlMain.Controls.Add(this.BtnOne);
			this.PnlMain.Controls.Add(this.BtnMS);
			this.PnlMain.Controls.Add(this.BtnDivide);
			this.PnlMain.Controls.Add(this.BtnMultiply);
			this.PnlMain.Controls.Add(this.BtnSix);
			this.PnlMain.Controls.Add(this.BtnFive);
			this.PnlMain.Controls.Add(this.BtnFour);
			this.PnlMain.Controls.Add(this.BtnMR);
			this.PnlMain.Controls.Add(this.BtnAC);
			this.PnlMain.Controls.Add(this.BtnSquareRoot);
			this.PnlMain.Controls.Add(this.BtnXY);
			this.PnlMain.Controls.Add(this.BtnCE);
			this.PnlMain.Controls.Add(this.BtnNine);
			this.PnlMain.Controls.Add(this.BtnEight);
			this.PnlMain.Controls.Add(this.BtnSeven);
			this.PnlMain.Controls.Add(this.BtnMC);
			this.PnlMain.Controls.Add(this.BtnXSquare);
			this.PnlMain.Controls.Add(this.BtnTan);
			this.PnlMain.Controls.Add(this.BtnCos);
			this.PnlMain.Controls.Add(this.BtnSin);
			this.PnlMain.Controls.Add(this.BtnEX);
			this.PnlMain.Controls.Add(this.BtnPi);
			this.PnlMain.Controls.Add(this.BtnOneDX);
			this.PnlMain.Controls.Add(this.BtnLn);
			this.PnlMain.Controls.Add(this.BtnLog);
			this.PnlMain.Controls.Add(this.BtnFak);
			this.PnlMain.Controls.Add(this.MdtInput);
			this.PnlMain.Dock = DockStyle.Fill;
			this.PnlMain.Location = new Point(0, 133);
			this.PnlMain.Name = "PnlMain";
			this.PnlMain.Size = new Size(422, 241);
			this.PnlMain.TabIndex = 4;
			// 
			// Buttons
			// 
			SetupButton(this.BtnDM, "BtnDM", Color.Gold, 214, 208, 205, 38, "3", "DM", new EventHandler(this.BtnDM_Click));
			SetupButton(this.BtnEur, "BtnEur", Color.Gold, 0, 208, 207, 37, "3", "Eur", new EventHandler(this.BtnEur_Click));
			SetupButton(this.BtnEquals, "BtnEquals", Color.Lavender, 354, 177, 65, 36, "0", "=", new EventHandler(this.BtnEquals_Click));
			SetupButton(this.BtnNegative, "BtnNegative", Color.Lavender, 284, 177, 65, 35, "0", "(-)", new EventHandler(this.BtnNegative_Click));
			SetupButton(this.BtnPercent, "BtnPercent", Color.Lavender, 213, 177, 65, 34, "0", "%", new EventHandler(this.BtnPercent_Click));
			SetupButton(this.BtnComma, "BtnComma", Color.Lavender, 142, 177, 65, 33, "0", ",", new EventHandler(this.BtnComma_Click));
			SetupButton(this.BtnZero, "BtnZero", Color.Lavender, 71, 177, 65, 32, "0", "0", new EventHandler(this.BtnDigit_Click));
			SetupButton(this.BtnMPlus, "BtnMPlus", Color.Lavender, 0, 177, 65, 31, "0", "M+", new EventHandler(this.BtnMPlus_Click));
			SetupButton(this.BtnMinus, "BtnMinus", Color.SkyBlue, 354, 146, 65, 30, "2", "-", new EventHandler(this.BtnOperation_Click));
			SetupButton(this.BtnPlus, "BtnPlus", Color.SkyBlue, 284, 146, 65, 29, "2", "+", new EventHandler(this.BtnOperation_Click));
			SetupButton(this.BtnThree, "BtnThree", Color.Lavender, 213, 146, 65, 28, "0", "3", new EventHandler(this.BtnDigit_Click));
			SetupButton(this.BtnTwo, "BtnTwo", Color.Lavender, 142, 146, 65, 27, "0", "2", new EventHandler(this.BtnDigit_Click));
			SetupButton(this.BtnOne, "BtnOne", Color.Lavender, 71, 146, 65, 26, "0", "1", new EventHandler(this.BtnDigit_Click));
			SetupButton(this.BtnMS, "BtnMS", Color.Lavender, 0, 146, 65, 25, "0", "MS", new EventHandler(this.BtnMS_Click));
			SetupButton(this.BtnDivide, "BtnDivide", Color.SkyBlue, 354, 115, 65, 24, "2", "/", new EventHandler(this.BtnOperation_Click));
			SetupButton(this.BtnMultiply, "BtnMultiply", Color.SkyBlue, 284, 115, 65, 23, "2", "*", new EventHandler(this.BtnOperation_Click));
			SetupButton(this.BtnSix, "BtnSix", Color.Lavender, 213, 115, 65, 22, "0", "6", new EventHandler(this.BtnDigit_Click));
			SetupButton(this.BtnFive, "BtnFive", Color.Lavender, 142, 115, 65, 21, "0", "5", new EventHandler(this.BtnDigit_Click));
			SetupButton(this.BtnFour, "BtnFour", Color.Lavender, 71, 115, 65, 20, "0", "4", new EventHandler(this.BtnDigit_Click));
			SetupButton(this.BtnMR, "BtnMR", Color.Lavender, 0, 115, 65, 19, "0", "MR", new EventHandler(this.BtnMR_Click));
			SetupButton(this.BtnAC, "BtnAC", Color.Tomato, 354, 84, 65, 18, "1", "AC", new EventHandler(this.BtnAC_Click));
			SetupButton(this.BtnSquareRoot, "BtnSquareRoot", Color.Lavender, 354, 53, 65, 17, "0", "x^1/2", new EventHandler(this.BtnSquareRoot_Click));
			SetupButton(this.BtnXY, "BtnXY", Color.SkyBlue, 354, 22, 65, 16, "2", "x^y", new EventHandler(this.BtnOperation_Click));
			SetupButton(this.BtnCE, "BtnCE", Color.Tomato, 284, 84, 65, 15, "1", "CE", new EventHandler(this.BtnCE_Click));
			SetupButton(this.BtnNine, "BtnNine", Color.Lavender, 213, 84, 65, 14, "0", "9", new EventHandler(this.BtnDigit_Click));
			SetupButton(this.BtnEight, "BtnEight", Color.Lavender, 142, 84, 65, 13, "0", "8", new EventHandler(this.BtnDigit_Click));
			SetupButton(this.BtnSeven, "BtnSeven", Color.Lavender, 71, 84, 65, 12, "0", "7", new EventHandler(this.BtnDigit_Click));
			SetupButton(this.BtnMC, "BtnMC", Color.Lavender, 0, 84, 65, 11, "0", "MC", new EventHandler(this.BtnMC_Click));
			SetupButton(this.BtnXSquare, "BtnXSquare", Color.Lavender, 285, 53, 65, 10, "0", "x^2", new EventHandler(this.BtnXSquare_Click));
			SetupButton(this.BtnTan, "BtnTan", Color.Lavender, 214, 53, 65, 9, "0", "tan", new EventHandler(this.BtnTan_Click));
			SetupButton(this.BtnCos, "BtnCos", Color.Lavender, 143, 53, 65, 8, "0", "cos", new EventHandler(this.BtnCos_Click));
			SetupButton(this.BtnSin, "BtnSin", Color.Lavender, 72, 53, 65, 7, "0", "sin", new EventHandler(this.BtnSin_Click));
			SetupButton(this.BtnEX, "BtnEX", Color.Lavender, 1, 53, 65, 6, "0", "e^x", new EventHandler(this.BtnEX_Click));
			SetupButton(this.BtnPi, "BtnPi", Color.Lavender, 285, 22, 65, 5, "0", "pi", new EventHandler(this.BtnPi_Click));
			SetupButton(this.BtnOneDX, "BtnOneDX", Color.Lavender, 214, 22, 65, 4, "0", "1 / x", new EventHandler(this.BtnOneDX_Click));
			SetupButton(this.BtnLn, "BtnLn", Color.Lavender, 143, 22, 65, 3, "0", "ln", new EventHandler(this.BtnLn_Click));
			SetupButton(this.BtnLog, "BtnLog", Color.Lavender, 72, 22, 65, 2, "0", "log", new EventHandler(this.BtnLog_Click));
			SetupButton(this.BtnFak, "BtnFak", Color.Lavender, 1, 22, 65, 1, "0", "n!", new EventHandler(this.BtnFak_Click));
			// 
			// MdtInput
			// 
			this.MdtInput.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.MdtInput.BackColor = Color.White;
			this.MdtInput.ContextMenuStrip = this.PopInput;
			this.MdtInput.Location = new Point(0, 1);
			this.MdtInput.Name = "MdtInput";
			this.MdtInput.ReadOnly = true;
			this.MdtInput.Size = new Size(422, 21);
			this.MdtInput.TabIndex = 0;
			this.MdtInput.KeyPress += new KeyPressEventHandler(this.MdtInput_KeyPress);
			this.MdtInput.ContextMenu = null;
			// 
			// PopInput
			// 
			this.PopInput.Items.AddRange(new ToolStripItem[] { this.PopValCopy, this.PopValPaste });
			this.PopInput.Name = "PopInput";
			this.PopInput.Size = new Size(108, 48);
			// 
			// PopValCopy
			// 
			this.PopValCopy.Name = "PopValCopy";
			this.PopValCopy.Size = new Size(107, 22);
			this.PopValCopy.Text = "Copy";
			this.PopValCopy.Click += new EventHandler(this.PopValCopy_Click);
			// 
			// PopValPaste
			// 
			this.PopValPaste.Name = "PopValPaste";
			this.PopValPaste.Size = new Size(107, 22);
			this.PopValPaste.Text = "Paste";
			this.PopValPaste.Click += new EventHandler(this.PopValPaste_Click);
			// 
			// SptMain
			// 
			this.SptMain.Dock = DockStyle.Top;
			this.SptMain.Location = new Point(0, 133);
			this.SptMain.Name = "SptMain";
			this.SptMain.Size = new Size(422, 3);
			this.SptMain.TabIndex = 5;
			this.SptMain.TabStop = false;
			this.SptMain.Move += new EventHandler(this.FrmCalculator_ResizeEnd);
			// 
			// FrmCalculator
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(422, 403);
			this.Controls.Add(this.SptMain);
			this.Controls.Add(this.PnlMain);
			this.Controls.Add(this.EdtBillSheet);
			this.Controls.Add(this.PnlFactor);
			this.Controls.Add(this.PnlTop);
			this.Controls.Add(this.MenMain);
			this.Font = new Font("Microsoft Sans Serif", 9F);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MainMenuStrip = this.MenMain;
			this.Name = "FrmCalculator";
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Calculator";
			this.FormClosing += new FormClosingEventHandler(this.FrmCalculator_FormClosing);
			this.Shown += new EventHandler(this.FrmCalculator_Shown);
			this.ResizeEnd += new EventHandler(this.FrmCalculator_ResizeEnd);
			this.Resize += new EventHandler(this.FrmCalculator_Resize);
			this.MenMain.ResumeLayout(false);
			this.MenMain.PerformLayout();
			this.PnlTop.ResumeLayout(false);
			this.PnlTop.PerformLayout();
			this.PnlFactor.ResumeLayout(false);
			this.PnlFactor.PerformLayout();
			this.PopBillsheet.ResumeLayout(false);
			this.PnlMain.ResumeLayout(false);
			this.PnlMain.PerformLayout();
			this.PopInput.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
