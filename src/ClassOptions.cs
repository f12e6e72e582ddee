/*
 * Holds every user setting of the calculator in public fields, fills them with defaults in the
 * constructor, and moves them to and from an INI-style file through ClassInit in SaveIniFile and
 * LoadIniFile. Both methods use the same key names, so a key renamed in one must be renamed in the
 * other. The nested ClassFormPosition stores a window's bounds and maximized flag, copies them to
 * and from a Form, and saves them under a key prefix. The remaining helpers parse and format
 * numbers with the configured decimal separator, scale pixel sizes by screen DPI, and check
 * encoding names. The constructor must run first, because the DPI value it stores is used by
 * CalcDPIValue for the default window sizes.
 */
using System;
using System.IO;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;

namespace Calculator
{
	public class ClassOptions
	{
		/* variables */
		public	string[]	m_saArgs;
		public	string		m_sPathSeparator;
		public	string		m_sCharset;
		/// <summary>
		/// Charset used to build the ClassInit in both SaveIniFile and LoadIniFile; a value loaded
		/// from the file only affects later loads and saves.
		/// </summary>
		public	string		m_sCharsetInternal;
		public	string		m_sFileName;
		public	string		m_sHomeBase;
		public	string		m_sAppDir;
		public	string		m_sLanguageName;
		public	string		m_sLanguageFile;
		public	string		m_sLanguagesFile;
		public	string		m_sLicenseFile;
		public	string		m_sReadMeFile;
		public	string		m_sIniFile;
		public	string		m_sCurrencyFile;
		public	string		m_sCurrencyFileDef;
		public	string		m_sFontName;
		public	string		m_sButtonFontName;
		public	string		m_sLineFeed;
		public	string		m_sStateInput;
		public	string		m_sStateBillsheet;
		public	string		m_sStateMemory;

		public	bool		m_bUserDefStorage;

		/// <summary>
		/// Horizontal DPI read once in the constructor; CalcDPIValue scales against it.
		/// </summary>
		public	int			m_iDPIValue;
		/// <summary>
		/// Defaults to CALCULATOR_CUSTBASE (8); the CUSTBASE_MIN/MAX constants give 2 to 16, but
		/// nothing in this class clamps the value.
		/// </summary>
		public	int			m_iCustBase;
		public	int			m_iBillSheetHeight;
		/// <summary>
		/// Holds one of the CALCULATOR_SYSTEM_* values, with CALCULATOR_SYSTEM_DEC as the default.
		/// </summary>
		public	int			m_iDigitSystem;
		public	int			m_iCurrencyMenuPos;
    
		public	bool		m_bUseFontSettings;
		public	bool		m_bUseBuildInFont;
		public	bool		m_bNoIniLanguageName;
		public	bool		m_bShowBillSheet;
		public	bool		m_bShowFactor;
		public	bool		m_bCutZeros;
		public	bool		m_bAlwaysOnTop;
		public	bool		m_bStoreState;
		public	bool		m_bRightAlignedBillsheet;
		public	bool		m_bUseSystemButtonColors;

		public	float		m_fFontSize;
		public	float		m_fButtonFontSize;
    
		public	Font		m_tFont;
		public	Font		m_tButtonFont;
		public	ClassFormPosition	m_tWindowPos;
		/// <summary>
		/// Default positions are worked out from the screen size and DPI and are never saved; they
		/// serve as fallbacks when keys are missing from the file.
		/// </summary>
		public	ClassFormPosition	m_tWindowPosDef;
		public	ClassFormPosition	m_tEditorPos;
		public	ClassFormPosition	m_tCurrencyPos;
		public	ClassFormPosition	m_tCurrencyPosDef;
		/// <summary>
		/// Carries the decimal separator used by StringToDouble, DoubleToString and
		/// ReplaceSeparator; the constructor sets it to a comma.
		/// </summary>
		public	NumberFormatInfo    m_tNumberInfo;
		public	Color		m_tColorBackground;
		public	Color		m_tColorEdit;
		public	Color		m_tColorFont;
		public	Color		m_tColorButtonNormal;
		public	Color		m_tColorButtonSpecial;
		public	Color		m_tColorButtonFunction;
		public	Color		m_tColorButtonCurrency;

		/* constants */
		public static string LANGUAGE_FILE		= "Calculator_Languages.ini";
		public static string LANGUAGE_DEFAULT	= "LanguageDefault";
		public static string LANGUAGE_NAME		= "LanguageName";
		public static string LANGUAGE_FILENAME	= "LanguageFile";
		public static string LANGUAGE_INTERNAL	= "English";
		public static string CURRENCY_FILE		= "Calculator_Currency.accf";
		public static string CURRENCY_FILE_DEF	= "Calculator_CurrencyDef.ini";
		public static string ALTERNATE_PATH		= "Alternate";
		public static string CALCULATOR_CAPTION	= "Alternate Calculator";
		public static string CALCULATOR_PATH	= "Calculator";
		public static string CALCULATOR_FILE	= "Calculator.ini";
		public static string CALCULATOR_INFO	= "Installation.ini";
		public static string CALCULATOR_VERSION	= "Version 3.420 (23.10.2019)";
		public static string CALCULATOR_VERSION_CHECK = "3.420";
		public static string CALCULATOR_VERSION_CHECK_WEBLINK = "http://www.vendor-tools.example/pages/c_calculator.php?lang=ENG&progvers=";
		public static string CALCULATOR_LICENSE_FILE	= "Calculator_License.txt";
		public static string CALCULATOR_README_FILE		= "Calculator_Readme.txt";
		public static string CALCULATOR_STORAGE			= "SavePath.ini";
		public static string CALCULATOR_STORAGE_VAL		= "ApplicationStorage";
		public static string CALCULATOR_STORAGE_EXEPATH	= "UseExeFilePath";
		public static string CALCULATOR_INFO_INSTALLDIR	= "InstallationDirectory";
		public static string CALCULATOR_INFO_LANGUAGEFILE	= "LanguageFile";
		public static string CALCULATOR_INFO_VERSION	= "Version";
		public static string CALCULATOR_INFO_INSTALLDATE	= "InstallDate";
		public static string CALCULATOR_INFO_INIFILE		= "IniFile";
		public static string CALCULATOR_CHARSET_DEF		= "utf-8";
		public static string CALCULATOR_ZERO			= "0";
		public static string CALCULATOR_LINEFEED		= "\r\n";
		public static string CALCULATOR_SEPARATOR		= ",";
		/// <summary>
		/// Default for m_sLineFeed in the constructor and in LoadIniFile.
		/// </summary>
		public static string CALCULATOR_LINEFEED_SHEET	= "_____________";
		/// <summary>
		/// Baseline DPI; CalcDPIValue scales only when the measured DPI is above this.
		/// </summary>
		public static int CALCULATOR_DEF_DPI			= 96;
		public static int CALCULATOR_WINDOW_DEFWIDTH	= 290;
		public static int CALCULATOR_WINDOW_DEFHEIGHT	= 440;
		public static int CALCULATOR_CURRENCY_DEFWIDTH	= 700;
		public static int CALCULATOR_CURRENCY_DEFHEIGHT	= 480;
		public static int CALCULATOR_BILLSHEET_DEFHEIGHT	= 80;
		public static int CALCULATOR_POS_LEFT			= 3;
		public static int CALCULATOR_SPACE_TOP			= 2;
		public static int CALCULATOR_SPACE_BUTTONS		= 2;
		public static int CALCULATOR_MAXVALUE			= Int32.MaxValue;
		public static int CALCULATOR_CUSTBASE			= 8;
		public static int CALCULATOR_CUSTBASE_MIN		= 2;
		public static int CALCULATOR_CUSTBASE_MAX		= 16;
		/// <summary>
		/// Operation codes; NONE is 0 and the others run from 1 to 5.
		/// </summary>
		public static int CALCULATOR_OPERATION_NONE		= 0;
		public static int CALCULATOR_OPERATION_ADD		= 1;
		public static int CALCULATOR_OPERATION_SUB		= 2;
		public static int CALCULATOR_OPERATION_MUL		= 3;
		public static int CALCULATOR_OPERATION_DIV		= 4;
		public static int CALCULATOR_OPERATION_POW		= 5;
		/// <summary>
		/// Number-system codes stored in m_iDigitSystem, starting at 1.
		/// </summary>
		public static int CALCULATOR_SYSTEM_DEC			= 1;
		public static int CALCULATOR_SYSTEM_HEX			= 2;
		public static int CALCULATOR_SYSTEM_BIN			= 3;
		public static int CALCULATOR_SYSTEM_CUST		= 4;
		public static double CALCULATOR_PI			= System.Math.PI;
		public static double CALCULATOR_E			= System.Math.E;
		/// <summary>
		/// These colors are defaults for LoadIniFile; the constructor assigns only the first three
		/// to fields.
		/// </summary>
		public static Color CALCULATOR_COLOR_BACKGROUND	= Color.LightSteelBlue;
		public static Color CALCULATOR_COLOR_EDIT		= Color.White;
		public static Color CALCULATOR_COLOR_FONT		= Color.Black;
		public static Color CALCULATOR_COLOR_BUTTONNORMAL	= Color.Lavender;
		public static Color CALCULATOR_COLOR_BUTTONSPECIAL	= Color.Tomato;
		public static Color CALCULATOR_COLOR_BUTTONFUNCTION	= Color.SkyBlue;
		public static Color CALCULATOR_COLOR_BUTTONCURRENCY	= Color.Gold;

		/* definition of sub class */
		public class ClassFormPosition
		{
			/// <summary>
			/// Window bounds in pixels, with a flag telling whether the window was maximized.
			/// </summary>
			public int Left { get; set; }
			public int Top { get; set; }
			public int Width { get; set; }
			public int Height { get; set; }
			public bool Maximized { get; set; }

			/// <summary>
			/// Fallback of 600 by 400 at the origin, used when no values are given.
			/// </summary>
			public ClassFormPosition()
			{
				Left = 0;
				Top = 0;
				Width = 600;
				Height = 400;
				Maximized = false;
			}

			public ClassFormPosition(int Left, int Top, int Width, int Height, bool Maximized)
			{
				InitFormPosition(Left, Top, Width, Height, Maximized);
			}

			public void InitFormPosition(int Left, int Top, int Width, int Height, bool Maximized)
			{
				this.Left = Left;
				this.Top = Top;
				this.Width = Width;
				this.Height = Height;
				this.Maximized = Maximized;
			}

			/// <summary>
			/// Width and height must be over 50 and the top-left corner must not be negative; for
			/// example, a Left of -8 fails the test.
			/// </summary>
			public bool HasPositiveValues()
			{
				return Top >= 0 && Left >= 0 && Width > 50 && Height > 50;
			}

			/// <summary>
			/// For a maximized or minimized form, RestoreBounds supplies the normal-state bounds,
			/// so the saved size is never the full-screen or minimized size.
			/// </summary>
			public void GetFromForm(Form FrmSource, bool WasMaximized)
			{
				Left = FrmSource.Left;
				Top = FrmSource.Top;
				Width = FrmSource.Width;
				Height = FrmSource.Height;
				if(FrmSource.WindowState != FormWindowState.Normal)
				{
					Left = FrmSource.RestoreBounds.Left;
					Top = FrmSource.RestoreBounds.Top;
					Width = FrmSource.RestoreBounds.Width;
					Height = FrmSource.RestoreBounds.Height;
				}
				// A minimized form cannot say whether it was maximized before, so the caller's
				// WasMaximized value is kept.
				if(FrmSource.WindowState == FormWindowState.Minimized)
				{
					Maximized = WasMaximized;
					return;
				}
				Maximized = (FrmSource.WindowState == FormWindowState.Maximized);
			}
			
			/// <summary>
			/// Bounds are applied only when HasPositiveValues passes, but Maximized is applied
			/// either way, so a maximized window with bad bounds still opens maximized.
			/// </summary>
			public void SetToForm(Form FrmDest)
			{
				if(HasPositiveValues())
				{
					FrmDest.Left = Left;
					FrmDest.Top = Top;
					FrmDest.Width = Width;
					FrmDest.Height = Height;
				}
				if(Maximized)
				{
					FrmDest.WindowState = FormWindowState.Maximized;
				}
			}
			
			/// <summary>
			/// Reads the five keys made of sPhrase plus Top, Left, Width, Height and Maximized;
			/// each missing key takes its value from tDefaultPos.
			/// </summary>
			public void LoadFromClassInit(string sPhrase, ClassInit tInit, ClassFormPosition tDefaultPos)
			{
				Top = tInit.EntryGetInt(sPhrase + "Top", tDefaultPos.Top);
				Left = tInit.EntryGetInt(sPhrase + "Left", tDefaultPos.Left);
				Width = tInit.EntryGetInt(sPhrase + "Width", tDefaultPos.Width);
				Height = tInit.EntryGetInt(sPhrase + "Height", tDefaultPos.Height);
				Maximized = tInit.EntryGetBool(sPhrase + "Maximized", tDefaultPos.Maximized);
			}
			/// <summary>
			/// Writes the same five prefixed keys that LoadFromClassInit reads.
			/// </summary>
			public void SaveToClassInit(string sPhrase, ref ClassInit tInit)
			{
				tInit.EntryAddInt(sPhrase + "Top", Top);
				tInit.EntryAddInt(sPhrase + "Left", Left);
				tInit.EntryAddInt(sPhrase + "Width", Width);
				tInit.EntryAddInt(sPhrase + "Height", Height);
				tInit.EntryAddBool(sPhrase + "Maximized", Maximized);
			}
		}

		/* Constructor */
		public ClassOptions()
		{
			// Defaults below; every text field starts as an empty string rather than null.
			m_sPathSeparator = Path.DirectorySeparatorChar.ToString();

			m_sCharset = CALCULATOR_CHARSET_DEF;
			m_sCharsetInternal = CALCULATOR_CHARSET_DEF;
			m_sFileName = "";
			m_sHomeBase = "";
			m_sAppDir = "";
			m_sLanguageName = "";
			m_sLanguageFile = "";
			m_sLanguagesFile = "";
			m_sLicenseFile = "";
			m_sReadMeFile = "";
			m_sIniFile = "";
			m_sCurrencyFile = "";
			m_sCurrencyFileDef = "";
			m_sStateInput = "";
			m_sStateBillsheet = "";
			m_sStateMemory = "";
			m_sFontName = SystemFonts.MenuFont.Name;
			m_sButtonFontName = SystemFonts.MenuFont.Name;
			m_sLineFeed = CALCULATOR_LINEFEED_SHEET;

			m_bUserDefStorage = false;

			// Must come before the position defaults below, because CalcDPIValue reads
			// m_iDPIValue.
			m_iDPIValue = GetDPIValue();
			m_iCustBase = CALCULATOR_CUSTBASE;
			m_iBillSheetHeight = CALCULATOR_BILLSHEET_DEFHEIGHT;
			m_iDigitSystem = CALCULATOR_SYSTEM_DEC;
			m_iCurrencyMenuPos = 0;
    
			m_fFontSize = SystemFonts.MenuFont.Size;
			m_fButtonFontSize = SystemFonts.MenuFont.Size;
    
			m_bNoIniLanguageName = false;
			m_bUseBuildInFont = false;
			m_bUseFontSettings = false;
			m_bShowBillSheet = true;
			m_bShowFactor = true;
			m_bCutZeros = true;
			m_bAlwaysOnTop = false;
			m_bStoreState = false;
			m_bRightAlignedBillsheet = true;
			m_bUseSystemButtonColors = false;
    
			// Centers the default window on the primary screen; for example, a 1920-pixel-wide
			// screen at 96 DPI gives Left = (1920 - 290) / 2 = 815.
			m_tWindowPosDef = new ClassFormPosition((Screen.PrimaryScreen.Bounds.Width - CalcDPIValue(CALCULATOR_WINDOW_DEFWIDTH))/2, 
													(Screen.PrimaryScreen.Bounds.Height - CalcDPIValue(CALCULATOR_WINDOW_DEFHEIGHT))/2, 
													CalcDPIValue(CALCULATOR_WINDOW_DEFWIDTH), 
													CalcDPIValue(CALCULATOR_WINDOW_DEFHEIGHT),
													false);
			// New objects are built from the default's numbers, so later changes to the working
			// positions leave m_tWindowPosDef unchanged.
			m_tWindowPos = new ClassFormPosition(m_tWindowPosDef.Left, m_tWindowPosDef.Top, m_tWindowPosDef.Width, 
													m_tWindowPosDef.Height, false);
			// The editor starts with the calculator window's default bounds.
			m_tEditorPos = new ClassFormPosition(m_tWindowPosDef.Left, m_tWindowPosDef.Top, m_tWindowPosDef.Width, 
													m_tWindowPosDef.Height, false);
			m_tCurrencyPosDef = new ClassFormPosition((Screen.PrimaryScreen.Bounds.Width - CalcDPIValue(CALCULATOR_CURRENCY_DEFWIDTH))/2,
														(Screen.PrimaryScreen.Bounds.Height - CalcDPIValue(CALCULATOR_CURRENCY_DEFHEIGHT))/2, 
														CalcDPIValue(CALCULATOR_CURRENCY_DEFWIDTH), 
														CalcDPIValue(CALCULATOR_CURRENCY_DEFHEIGHT),
														false);
			m_tCurrencyPos = new ClassFormPosition(m_tCurrencyPosDef.Left, m_tCurrencyPosDef.Top, m_tCurrencyPosDef.Width, 
														m_tCurrencyPosDef.Height, false);
			// The separator set here also controls how DoubleToString writes numbers; for example,
			// 1.5 becomes "1,5".
			m_tNumberInfo = new NumberFormatInfo();
			m_tNumberInfo.NumberDecimalSeparator = CALCULATOR_SEPARATOR;
			m_tColorBackground	= CALCULATOR_COLOR_BACKGROUND;
			m_tColorEdit		= CALCULATOR_COLOR_EDIT;
			m_tColorFont		= CALCULATOR_COLOR_FONT;
		}

		/* methods */
		public bool SaveIniFile(string sFileName)
		{
			// All entries are collected in memory first, and the file is written only at the end.
			ClassInit	tInit	= new ClassInit(true, m_sCharsetInternal);
			
			try       
			{
				tInit.EntryAddBool(	"ShowBillSheet", m_bShowBillSheet);
				tInit.EntryAddBool(	"ShowFactor", m_bShowFactor);
				tInit.EntryAddBool(	"CutZeros", m_bCutZeros);
				tInit.EntryAddInt( 	"CustBase", m_iCustBase);
				tInit.EntryAddString("LineFeed", m_sLineFeed);
				tInit.EntryAddString("DecimalSeparator", m_tNumberInfo.NumberDecimalSeparator);
				tInit.EntryAddInt( 	"BillSheetHeight", m_iBillSheetHeight);
				tInit.EntryAddInt( 	"DigitSystem", m_iDigitSystem);
				tInit.EntryAddInt( 	"CurrencyMenuPos", m_iCurrencyMenuPos);
				tInit.EntryAddBool(	"AlwaysOnTop", m_bAlwaysOnTop);
				tInit.EntryAddBool(	"StoreState", m_bStoreState);
				tInit.EntryAddBool(	"RightAlignedBillsheet", m_bRightAlignedBillsheet);
				tInit.EntryAddInt(	"ColorBackground", m_tColorBackground.ToArgb());
				tInit.EntryAddInt(	"ColorEdit", m_tColorEdit.ToArgb());
				tInit.EntryAddInt(	"ColorFont", m_tColorFont.ToArgb());
				tInit.EntryAddBool(	"UseSystemButtonColors", m_bUseSystemButtonColors);
				tInit.EntryAddInt(	"ColorButtonNormal", m_tColorButtonNormal.ToArgb());
				tInit.EntryAddInt(	"ColorButtonSpecial", m_tColorButtonSpecial.ToArgb());
				tInit.EntryAddInt(	"ColorButtonFunction", m_tColorButtonFunction.ToArgb());
				tInit.EntryAddInt(	"ColorButtonCurrency", m_tColorButtonCurrency.ToArgb());
                tInit.EntryAddString("FontName", m_sFontName);
                tInit.EntryAddFloat("FontSize", m_fFontSize);
                tInit.EntryAddString("ButtonFontName", m_sButtonFontName);
                tInit.EntryAddFloat("ButtonFontSize", m_fButtonFontSize);
                tInit.EntryAddBool("UseFontSettings", m_bUseFontSettings);
				tInit.EntryAddBool(	"UseBuildInFont", m_bUseBuildInFont);
				tInit.EntryAddBool(	"NoIniLanguageName", m_bNoIniLanguageName);
				// When NoIniLanguageName is set, the key is still written but left empty.
				if(m_bNoIniLanguageName)
				{
					tInit.EntryAddString("LanguageName", "");
				}
				else
				{
	                tInit.EntryAddString("LanguageName", m_sLanguageName);
				}
				
				// Each position is saved under its own prefix, such as WinPosTop and WinPosLeft.
				m_tWindowPos.SaveToClassInit("WinPos", ref tInit);
				m_tEditorPos.SaveToClassInit("EditorPos", ref tInit);
				m_tCurrencyPos.SaveToClassInit("CurrencyPos", ref tInit);
				tInit.EntryAddString("Charset", m_sCharset);
				tInit.EntryAddString("CharsetInternal", m_sCharsetInternal);
				tInit.EntryAddString("StateInput", m_sStateInput);
				tInit.EntryAddString("StateBillsheet", m_sStateBillsheet);
				tInit.EntryAddString("StateMemory", m_sStateMemory);
				tInit.EntryAddString("FolderHomeBase",	m_sHomeBase);
				tInit.EntryAddString("FolderAppDir",	m_sAppDir);
			}

			catch(Exception)        
			{
				return false;
			}
			// The final result is whatever SaveToFile reports.
			return tInit.SaveToFile(sFileName, false);
		}

		public bool LoadIniFile(string sFileName)
		{
			ClassInit tInit = new ClassInit(true, m_sCharsetInternal);
			// The reads below go ahead whatever LoadFromFile returns; bRet is returned at the end
			// unless an exception occurs first.
			bool bRet = tInit.LoadFromFile(sFileName, true);
	
			try
			{
				m_bShowBillSheet			= tInit.EntryGetBool(	"ShowBillSheet", true);
				m_bShowFactor				= tInit.EntryGetBool(	"ShowFactor", true);
				m_bCutZeros					= tInit.EntryGetBool(	"CutZeros", true);
				m_iCustBase					= tInit.EntryGetInt(	"CustBase", CALCULATOR_CUSTBASE);
				m_sLineFeed					= tInit.EntryGetString("LineFeed", CALCULATOR_LINEFEED_SHEET);
				m_tNumberInfo.NumberDecimalSeparator= tInit.EntryGetString("DecimalSeparator", CALCULATOR_SEPARATOR);
				m_iBillSheetHeight			= tInit.EntryGetInt(	"BillSheetHeight", CALCULATOR_BILLSHEET_DEFHEIGHT);
				m_iDigitSystem				= tInit.EntryGetInt( 	"DigitSystem", CALCULATOR_SYSTEM_DEC);
				m_iCurrencyMenuPos			= tInit.EntryGetInt( 	"CurrencyMenuPos", 0);
				m_bAlwaysOnTop				= tInit.EntryGetBool(	"AlwaysOnTop", false);
				m_bStoreState				= tInit.EntryGetBool(	"StoreState", false);
				m_bRightAlignedBillsheet	= tInit.EntryGetBool(	"RightAlignedBillsheet", true);
				// Colors are stored as ARGB integers, so the defaults go through ToArgb and the
				// read values go back through Color.FromArgb.
				m_tColorBackground			= Color.FromArgb(tInit.EntryGetInt("ColorBackground", CALCULATOR_COLOR_BACKGROUND.ToArgb()));
				m_tColorEdit				= Color.FromArgb(tInit.EntryGetInt("ColorEdit", CALCULATOR_COLOR_EDIT.ToArgb()));
				m_tColorFont				= Color.FromArgb(tInit.EntryGetInt("ColorFont", CALCULATOR_COLOR_FONT.ToArgb()));
				m_bUseSystemButtonColors	= tInit.EntryGetBool(	"UseSystemButtonColors", false);
				m_tColorButtonNormal		= Color.FromArgb(tInit.EntryGetInt("ColorButtonNormal", CALCULATOR_COLOR_BUTTONNORMAL.ToArgb()));
				m_tColorButtonSpecial		= Color.FromArgb(tInit.EntryGetInt("ColorButtonSpecial", CALCULATOR_COLOR_BUTTONSPECIAL.ToArgb()));
				m_tColorButtonFunction		= Color.FromArgb(tInit.EntryGetInt("ColorButtonFunction", CALCULATOR_COLOR_BUTTONFUNCTION.ToArgb()));
				m_tColorButtonCurrency		= Color.FromArgb(tInit.EntryGetInt("ColorButtonCurrency", CALCULATOR_COLOR_BUTTONCURRENCY.ToArgb()));
				m_sFontName					= tInit.EntryGetString("FontName", SystemFonts.MenuFont.Name);
				m_fFontSize					= tInit.EntryGetFloat("FontSize", SystemFonts.MenuFont.Size);
				m_sButtonFontName			= tInit.EntryGetString("ButtonFontName", SystemFonts.MenuFont.Name);
				m_fButtonFontSize			= tInit.EntryGetFloat("ButtonFontSize", SystemFonts.MenuFont.Size);
				m_bUseFontSettings          = tInit.EntryGetBool("UseFontSettings", false);
				
				m_bUseBuildInFont			= tInit.EntryGetBool(	"UseBuildInFont", false);
				m_bNoIniLanguageName		= tInit.EntryGetBool(	"NoIniLanguageName", false);
				m_sLanguageName				= tInit.EntryGetString("LanguageName", "");
				
				m_tWindowPos.LoadFromClassInit("WinPos", tInit, m_tWindowPosDef);
				// The editor position falls back to the calculator window's default, not to a
				// default of its own.
				m_tEditorPos.LoadFromClassInit("EditorPos", tInit, m_tWindowPosDef);
				m_tCurrencyPos.LoadFromClassInit("CurrencyPos", tInit, m_tCurrencyPosDef);
				
				// The saved input state falls back to "0", while the bill sheet and memory fall
				// back to empty strings.
				m_sStateInput				= tInit.EntryGetString("StateInput", CALCULATOR_ZERO);
				m_sStateBillsheet			= tInit.EntryGetString("StateBillsheet", "");
				m_sStateMemory				= tInit.EntryGetString("StateMemory", "");
				// Both charsets go through CheckCharset, so an unknown name read from the file
				// becomes utf-8.
				m_sCharset					= CheckCharset(tInit.EntryGetString("Charset", CALCULATOR_CHARSET_DEF));
				m_sCharsetInternal			= CheckCharset(tInit.EntryGetString("CharsetInternal", CALCULATOR_CHARSET_DEF));
			}

			catch(Exception)        
			{
				return false;
			}
			return bRet;
		}

		public double StringToDouble(string sValue)
		{
			double dRet;
			try	
			{
				// Parses with the configured separator, so "1,5" gives 1.5 under the default
				// comma.
				dRet = System.Convert.ToDouble(sValue, m_tNumberInfo);
			}
			catch(Exception)
			{
				// Any text that cannot be parsed gives 0.
				return 0;
			}
			return dRet;
		}

		public string DoubleToString(double dValue)
		{
			string sRet = CALCULATOR_ZERO;
			try
			{
				// The configured separator is used, so 2.25 is written as "2,25" under the default
				// comma.
				sRet = dValue.ToString(m_tNumberInfo);
			}
			catch(Exception)
			{
				return CALCULATOR_ZERO;
			}
			return sRet;
		}

		/// <summary>
		/// Builds a new string one character at a time: digits are copied, and with bAllowHex the
		/// uppercase letters A to F are copied too; every other character becomes the first
		/// character of the separator.
		/// </summary>
		public string ReplaceSeparator(string sValue, bool bAllowHex)
		{
			string sRet = "";
			try
			{
				for(int i = 0; i < sValue.Length; i++)
				{
					// For example, with a comma separator "3.14" becomes "3,14", and with
					// bAllowHex "1F.A" becomes "1F,A"; lowercase a to f are not in the A to F
					// range and become the separator.
					if(sValue[i] < '0' || sValue[i] > '9')
					{
						if(bAllowHex)
						{
							if(sValue[i] >= 'A' && sValue[i] <= 'F')
							{
								sRet += sValue[i].ToString();
								continue;
							}
						}
						sRet += m_tNumberInfo.NumberDecimalSeparator[0];
						continue;
					}
					sRet += sValue[i];
				}
			}
			catch(Exception)
			{
				// Any exception during the scan gives an empty string.
				return "";
			}
			return sRet;
		}

		public int GetDPIValue()
		{
			int iDPIVal = CALCULATOR_DEF_DPI;
			try
			{
				// A Graphics object made from a zero window handle reports the screen's DPI, and
				// the using block disposes of it.
				using (System.Drawing.Graphics tGraphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
					iDPIVal = (int)tGraphics.DpiX;
			}
			catch(Exception)
			{
				// Falls back to 96 DPI if the query throws.
				iDPIVal = CALCULATOR_DEF_DPI;
			}
			return iDPIVal;
		}

		/// <summary>
		/// Scales a size given at 96 DPI to the measured DPI; the multiplication comes before the
		/// integer division, so 290 at 144 DPI gives 290 * 144 / 96 = 435.
		/// </summary>
		public int CalcDPIValue(int iOriginValue)
		{
			int iCalcVal;
			// At 96 DPI or below, values are returned unchanged and are never scaled down.
			if(m_iDPIValue > CALCULATOR_DEF_DPI)
			{
				iCalcVal = (iOriginValue * m_iDPIValue / CALCULATOR_DEF_DPI);
			}
			else
			{
				iCalcVal = iOriginValue;
			}
			return iCalcVal;
		}

		/// <summary>
		/// An empty name is returned as empty, a name that Encoding.GetEncoding accepts is returned
		/// as given, and any other name is replaced by utf-8.
		/// </summary>
		public string CheckCharset(string sCharset)
		{
			string sRet = "";
			if(sCharset == "")
			{
				return sRet;
			}
			try
			{
				// Only checks that the name is accepted; the Encoding object is not kept.
				System.Text.Encoding.GetEncoding(sCharset);
				sRet = sCharset;
			}
			catch(Exception)
			{
				sRet = CALCULATOR_CHARSET_DEF;
			}
			return sRet;
		}
	}
}
