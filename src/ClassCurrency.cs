/*
 * Keeps a base currency name and an ordered list of currency names with conversion factors, and
 * stores them in a flat name="value" file through ClassInit. SaveToFile writes the base entry
 * first, then one name line followed by one factor line for each currency. LoadFromFile rebuilds
 * the list by reading names and factors back alternately, so the pairing depends on that written
 * order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;

namespace Calculator
{
	//=============================================================================
	//
	//  ClassCurrency
	//
	//=============================================================================
	
	class ClassCurrency
	{
		//-------------------------------------------------------------------------
		//  Public and Private Members
		//-------------------------------------------------------------------------
		
		public static string	CURRENCY_SEPARATOR = ",";	// decimal separator
		/// <summary>
		/// Each currency is written as a CurrencyName entry directly followed by its CurrencyFactor
		/// entry.
		/// </summary>
		public static string	CURRENCY_NAME = "CurrencyName";
		public static string	CURRENCY_FACTOR = "CurrencyFactor";
		public static string	CURRENCY_BASE = "BaseCurrency";
		public static string	CURRENCY_BASE_DEF = "Euro";	// default base currency
		
		private string			m_sCharset;
		private NumberFormatInfo	m_tNumberInfo;
		
		public string BaseCurrency { get; set; }
		public List<KeyValuePair<string, double>> Currencies;
		
		//-------------------------------------------------------------------------
		//  Public constructor
		//-------------------------------------------------------------------------
		
		public ClassCurrency(string sCharset)
		{
			Clear();
			m_sCharset = sCharset;
			m_tNumberInfo = new NumberFormatInfo();
			// Factors are written with a comma as decimal separator, so 1.5 is saved as "1,5";
			// later changes to CURRENCY_SEPARATOR do not affect this instance.
			m_tNumberInfo.NumberDecimalSeparator = CURRENCY_SEPARATOR;
		}

		//-------------------------------------------------------------------------
		//  Public functions
		//-------------------------------------------------------------------------
		
		public void Clear()
		{
			BaseCurrency = "";
			Currencies = new List<KeyValuePair<string, double>>();
		}
		
		//-------------------------------------------------------------------------

		public double GetCurrencyFactor(string sCurrency)
		{
			// Returns 0 both for an unknown name and for a stored factor of 0; names match exactly
			// and case-sensitively.
			double dFactor = 0;
			for (int i=0; i<Currencies.Count; i++)
			{
				if (Currencies[i].Key == sCurrency)
				{
					dFactor = Currencies[i].Value;
					break;
				}
			}
			return dFactor;
		}

		//-------------------------------------------------------------------------

		public bool SaveToFile(string sFileName)
		{
			ClassInit Init = new ClassInit(false, m_sCharset);
		
			Init.EntryAddString(CURRENCY_BASE, BaseCurrency);
			for (int i=0; i<Currencies.Count; i++)
			{
				Init.EntryAddString(CURRENCY_NAME, Currencies[i].Key);
				Init.EntryAddString(CURRENCY_FACTOR, Currencies[i].Value.ToString(m_tNumberInfo));
			}
			
			return Init.SaveToFile(sFileName, false);
		}
		
		//-------------------------------------------------------------------------

		public bool LoadFromFile(string sFileName)
		{
			KeyValuePair<string, double> tKeyValue;
			string sName, sValue;
			bool bReturn;
			ClassInit Init = new ClassInit(false, m_sCharset);
			
			// Reading ignores m_sCharset and uses the default encoding; Clear runs even after a
			// failed read, which then leaves an empty base and no currencies.
			bReturn = Init.LoadFromFile(sFileName, true);
			Clear();
			
			BaseCurrency = Init.EntryGetString(CURRENCY_BASE, "");
			// Each search leaves ClassInit's position after the found value, so the loop's Next
			// reads continue past this first name and factor.
			sName = Init.EntryGetString(CURRENCY_NAME, "");
			sValue = ReplaceSeparator(Init.EntryGetString(CURRENCY_FACTOR, ""));
			
			double dFactor;
			try {
				dFactor = Convert.ToDouble(sValue, m_tNumberInfo);
			} catch(Exception) {
				dFactor = 0.0;
			}
			
			// Stops at the first name that is missing or empty; a missing factor reads as empty,
			// fails to convert and becomes 0.
			while (sName != "")
			{
				tKeyValue = new KeyValuePair<string, double>(sName, dFactor);
				Currencies.Add(tKeyValue);
				sName = Init.EntryGetNextString(CURRENCY_NAME);
				sValue = ReplaceSeparator(Init.EntryGetNextString(CURRENCY_FACTOR));
				try {
					dFactor = Convert.ToDouble(sValue, m_tNumberInfo);
				} catch(Exception) {
					dFactor = 0.0;
				}				
			}
			
			return bReturn;
		}
		
		//-------------------------------------------------------------------------
		//  Private functions
		//-------------------------------------------------------------------------
		
		string ReplaceSeparator(string sValue)
		{
			string sResult = "";
			
			try {
				for (int i=0; i<sValue.Length; i++)
				{
					// Every non-digit becomes the separator, so "1.25" turns into "1,25"; a minus
					// sign or exponent letter is replaced too.
					if (sValue[i]<'0' || sValue[i]>'9')
						sResult += m_tNumberInfo.NumberDecimalSeparator[0].ToString();
					else
						sResult += sValue[i].ToString();
				}
			} catch(Exception) {
				return "";
			}
			return sResult;
		}
		
	}
}
