/*
 * Keeps a settings document as one text body and reads and writes named entries in it, either as
 * XML elements under a root element or as flat name="value" lines with [name] sections. Writers
 * append formatted lines to the body through AddString, indented by the current nesting depth, and
 * SaveToString wraps the body in the XML header and closing root tag. Readers locate entries by
 * plain text search. Every successful search records the position after the found value, and the
 * Next readers continue from there, so repeated entries can be read in order after a first read
 * from the start.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;

namespace Calculator
{
	//-------------------------------------------------------------------------
	//	 Global Class Init 
	//-------------------------------------------------------------------------
	public class ClassInit
	{
		// XML header
		public static string CINIT_XMLHEAD = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
		public static string CINIT_DEFAULTTYPE = "InitFile";
		public static string CINIT_TABSPACE = "  ";
		public static string CINIT_LINEFEED = "\r\n";
		
		// File encodings
		public static string CINIT_CHARSET_DEF	= "utf-8";		// default character set
		
		// SubEntry
		public static int CINIT_MAX_SUBENTRIES = 100;
		
		// File layout
		private bool m_bXMLStyle;
		
		// XML content
		private string m_sFileType;
		/// <summary>
		/// In XML style the head holds the declaration and opening root tag and the tail holds the
		/// closing root tag; both are empty in flat style.
		/// </summary>
		private string m_sXMLHead;
		private string m_sXMLTail;
		/// <summary>
		/// Body text between head and tail, without them; every reader and writer works on this
		/// string only.
		/// </summary>
		private string m_sXMLData;
		
		// file encodings
		private string m_sCharSet;
		
		// Subentries
		private int m_iSubEntryCount;
		
		// Searching in XML-Data
		private int m_iSearchPos;
	
		//-------------------------------------------------------------------------
		//	Constructor - Destructor
		//-------------------------------------------------------------------------	
		public ClassInit(bool bXMLStyle, string sCharset)
		{
			m_bXMLStyle = bXMLStyle;
			if ( bXMLStyle ) {
				// The root element is CINIT_DEFAULTTYPE until SetFileType or loading sets another
				// name.
				m_sXMLHead = CINIT_XMLHEAD + CINIT_LINEFEED + "<" + CINIT_DEFAULTTYPE + ">" + CINIT_LINEFEED;
				m_sXMLTail = "</" + CINIT_DEFAULTTYPE + ">" + CINIT_LINEFEED;
			} else {
				m_sXMLHead = "";
				m_sXMLTail = "";
			}
			m_sXMLData = "";
			m_sFileType = CINIT_DEFAULTTYPE;
			m_iSearchPos = 0;
			m_iSubEntryCount = 0;
			SetCharset(sCharset);
		}
		
		//-------------------------------------------------------------------------
		//  Public functions
		//-------------------------------------------------------------------------
		
		public void SetFileType(string sFileType)
		{
			// Flat files have no root element, so the type is ignored there and GetFileType
			// returns empty.
			if ( m_bXMLStyle )
			{
				m_sFileType = sFileType;
				m_sXMLHead = CINIT_XMLHEAD + CINIT_LINEFEED + "<" + m_sFileType + ">" + CINIT_LINEFEED;
				m_sXMLTail = "</" + m_sFileType + ">" + CINIT_LINEFEED;
			}
		}
		
		//-------------------------------------------------------------------------

		public string GetFileType()
		{
			if ( m_bXMLStyle )
				return m_sFileType;
			else
				return "";
		}
		
		//-------------------------------------------------------------------------

		public void SetCharset(string sCharset)
		{
			// An encoding name that Encoding.GetEncoding rejects is stored as empty, which makes
			// saving and loading fall back to the File class defaults.
			try {
				Encoding.GetEncoding(sCharset);
				m_sCharSet = sCharset;
			} catch(Exception) {
				m_sCharSet = "";
			}
		}
		
		//-------------------------------------------------------------------------
		
		public string GetCharset()
		{
			return m_sCharSet;
		}
		
		//-------------------------------------------------------------------------
		//   Save/Load
		//-------------------------------------------------------------------------
		
		public bool SaveToFile(string sFileName, bool bUseDefaultCharset)
		{
			string sData;
			bool bReturn = true;
			
			sData = SaveToString();
			
			try {
				// Only IOException is caught; other failures of File.WriteAllText, such as
				// UnauthorizedAccessException, reach the caller, whereas LoadFromFile catches
				// every exception.
				if ( bUseDefaultCharset || m_sCharSet == "" )
					File.WriteAllText(sFileName, sData);
				else
					File.WriteAllText(sFileName, sData, Encoding.GetEncoding(m_sCharSet));	
			} catch(IOException) {
				bReturn = false;
			}
			
			return bReturn;
		}
		
		//-------------------------------------------------------------------------

		public string SaveToString()
		{
			string sBuffer = "";
			if ( m_bXMLStyle ) {
				sBuffer = m_sXMLHead;
			}
			if (m_sXMLData.Length>0) {
				sBuffer += m_sXMLData;
			}
			if ( m_bXMLStyle ) {
				sBuffer += m_sXMLTail;
			}
			return sBuffer;
		}
		
		//-------------------------------------------------------------------------
		
		public bool LoadFromFile(string sFileName, bool bUseDefaultCharset)
		{
			string sData="";
			bool bReturn = true;
			
			try {
				if ( bUseDefaultCharset || m_sCharSet == "" )
					sData = File.ReadAllText(sFileName);
				else
					sData = File.ReadAllText(sFileName, Encoding.GetEncoding(m_sCharSet));	
			} catch(Exception) {
				bReturn = false;
			}
			
			if (!bReturn) {	return false; }
			
			return LoadFromString(sData);
		}
		
		//-------------------------------------------------------------------------

		public bool LoadFromString(string sData)
		{
			string sSearchVal;
			int iPosBegin=-1, iPosEnd=-1;
			
			// The root tag name is taken from the first "<...>" after the XML declaration's "?>";
			// without a declaration the load fails and the file type is reset.
			if (m_bXMLStyle) {
				//  read XML data from string
				iPosBegin = sData.IndexOf("?>", 0);
				if (iPosBegin != -1) {
					iPosBegin = sData.IndexOf("<", iPosBegin);
					if (iPosBegin != -1) {
						iPosEnd = sData.IndexOf(">", iPosBegin);
					}
				}
				if (iPosBegin==-1 || iPosEnd==-1) {
					SetFileType(CINIT_DEFAULTTYPE);
					return false;
				}
				iPosBegin++;
				// Everything between the brackets becomes the root name, so for "<?xml
				// ...?>\r\n<Colors>\r\n  <A>1</A>\r\n</Colors>" the name is "Colors" and the body
				// is "  <A>1</A>\r\n".
				sSearchVal = sData.Substring(iPosBegin, iPosEnd-iPosBegin);
				SetFileType(sSearchVal);
				iPosBegin = iPosEnd + 1;
				if (iPosBegin < sData.Length) {
					// Skips a single line break after the root tag so the body starts at its first
					// entry line.
					if (sData[iPosBegin]=='\r') iPosBegin++;
					if (iPosBegin < sData.Length)
						if (sData[iPosBegin]=='\n') iPosBegin++;
				}
				sSearchVal = "</" + sSearchVal + ">";
				iPosEnd = sData.IndexOf(sSearchVal, iPosBegin);
				// On either failure m_sXMLData keeps its previous content, though the file type
				// may already have changed.
				if (iPosEnd==-1) {
					return false;
				}			
				m_sXMLData = sData.Substring(iPosBegin, iPosEnd-iPosBegin);
			} else {
				// In flat style the whole text is the body; the search position is not reset here.
				m_sXMLData = sData;
			}
			
			return true;
		}
		
		//-------------------------------------------------------------------------
		//   XML data
		//-------------------------------------------------------------------------

		public void Clear()
		{
			m_sXMLData = "";
			// The sub-entry nesting count is not reset, so a Clear between SubEntryBegin and
			// SubEntryEnd keeps the indentation depth.
			m_iSearchPos = 0;
		}
		
		//-------------------------------------------------------------------------
		//   Writing a value (replace first found entry)
		//   Style: <name>value</name>
		//   If bAllowAdd false then no Add
		//-------------------------------------------------------------------------

		public bool EntryDeleteString(string sEntry)
		{
			// Removes the first entry with that name together with the line break after it.
			return DeleteString(sEntry, "");
		}
		
		public bool EntrySetString(string sEntryName, string sEntryValue, bool bAllowAdd)
		{
			string sInsertValue;
			if ( m_bXMLStyle ) {
				sInsertValue = "<" + sEntryName + ">" + sEntryValue + "</" + sEntryName + ">" + CINIT_LINEFEED;
			} else {
				sInsertValue = sEntryName + "=\"" + sEntryValue + "\"" + CINIT_LINEFEED;
			}
			// DeleteString splices the new line in at the old entry's position, keeping its
			// indentation, so only the first of several same-named entries changes; in "
			// A="1"\r\n  B="2"\r\n", setting A to 5 gives "  A="5"\r\n  B="2"\r\n".
			bool bReturn = DeleteString(sEntryName, sInsertValue);
			// An absent entry is appended only when bAllowAdd is set; the typed setters pass
			// false, so they never create entries and return false when it is missing.
			if ( (!bReturn) & bAllowAdd ) {
				EntryAddString(sEntryName, sEntryValue);
				bReturn = true;
			}
			return bReturn;
		}
		
		public bool EntrySetInt(string sEntryName, int iEntryValue)
		{
			return EntrySetString(sEntryName, iEntryValue.ToString(), false);
		}
		
		public bool EntrySetFloat(string sEntryName, float fEntryValue)
		{
			string sValue="";
			try
			{
				// The invariant culture writes a point as decimal separator, matching the parse in
				// EntryGetFloat.
				sValue = fEntryValue.ToString(CultureInfo.InvariantCulture);
			}
			catch(Exception)
			{
				sValue = "";
			}
			return EntrySetString(sEntryName, sValue, false);
		}

		public bool EntrySetBool(string sEntryName, bool bEntryValue)
		{
			string sValue="0";
			// Booleans are stored as "1" and "0"; the readers treat only a value parsing to 1 as
			// true.
			if ( bEntryValue ) sValue = "1";
			return EntrySetString(sEntryName, sValue, false);
		}
		
		//-------------------------------------------------------------------------
		//   Add a entry (Add to last tail)
		//-------------------------------------------------------------------------

		public void EntryAddString(string sEntryName, string sEntryValue)
		{
			string sAddValue;
			if ( m_bXMLStyle ) {
				sAddValue = "<" + sEntryName + ">" + sEntryValue + "</" + sEntryName + ">" + CINIT_LINEFEED;
			} else {
				sAddValue = sEntryName + "=\"" + sEntryValue + "\"" + CINIT_LINEFEED;
			}
			// Adding never checks for an existing entry, so a list can be stored as repeated
			// names.
			AddString(sAddValue);
		}
		
		public void EntryAddInt(string sEntryName, int iEntryValue)
		{
			EntryAddString(sEntryName, iEntryValue.ToString());
		}
		
		public void EntryAddFloat(string sEntryName, float fEntryValue)
		{
			string sValue="";
			// can throw FormatException, OverflowException
			try
			{
				sValue = fEntryValue.ToString(CultureInfo.InvariantCulture);
			}
			catch(Exception)
			{
				sValue = "";
			}
			EntryAddString(sEntryName, sValue);
		}
		
		public void EntryAddBool(string sEntryName, bool bEntryValue)
		{
			string sValue="0";
			if ( bEntryValue ) sValue = "1";
			EntryAddString(sEntryName, sValue);
		}

		//-------------------------------------------------------------------------
		//   Reading a value and to use (start from position 0)
		//   use sDefaultValue if can't read a value
		//-------------------------------------------------------------------------

		public string EntryGetString(string sEntryName, string sDefaultValue)
		{
			string sReturn;
			
			sReturn = FindString(0, sEntryName);
			// An entry with an empty value counts as missing here; EntryGetStringEmptyAllowed
			// returns the empty value instead.
			if (sReturn.Length <= 0) return sDefaultValue;
			return sReturn;
		}
		
		public string EntryGetStringEmptyAllowed(string sEntryName, string sDefaultValue)
		{
			string sReturn = "";
			if ( !IsStringFound(0, sEntryName, ref sReturn) )
			{
				 sReturn = sDefaultValue;
			}
			return sReturn;
		}
		
		public int EntryGetInt(string sEntryName, int iDefaultValue)
		{
			string sBuffer;
			sBuffer = FindString(0, sEntryName);
			if (sBuffer.Length==0) return iDefaultValue;
			// A present but unparsable value returns 0 from StringToInteger, not iDefaultValue,
			// unlike EntryGetFloat, which falls back to its default.
			return StringToInteger(sBuffer);
		}
		
		public float EntryGetFloat(string sEntryName, float fDefaultValue)
		{
			string sBuffer;
			float fReturn = fDefaultValue;
			
			sBuffer = FindString(0, sEntryName);
			if (sBuffer.Length==0) return fDefaultValue;
			// can throw FormatException. OverflowException
			try
			{
				fReturn = float.Parse(sBuffer, CultureInfo.InvariantCulture);
			}
			catch(Exception)
			{
				fReturn = fDefaultValue;
			}
			return fReturn;
		}
		
		public bool EntryGetBool(string sEntryName, bool bDefaultValue)
		{
			string sBuffer;
			sBuffer = FindString(0, sEntryName);
			if (sBuffer.Length==0) return bDefaultValue;
			return ( StringToInteger(sBuffer)==1 );
		}

		//-------------------------------------------------------------------------
		//   Reading a value and to use (use current search pos)
		//-------------------------------------------------------------------------

		public string EntryGetNextString(string sEntryName)
		{
			// Starts where the last successful search of any reader ended; when nothing is found
			// the result is empty and the position stays put, so a loop can stop on empty.
			return FindString(m_iSearchPos, sEntryName);
		}
		
		public int EntryGetNextInt(string sEntryName)
		{
			string sBuffer;
			sBuffer = FindString(m_iSearchPos, sEntryName);
			return StringToInteger(sBuffer);
		}

		public bool EntryGetNextBool(string sEntryName)
		{
			string sBuffer;
			sBuffer = FindString(m_iSearchPos, sEntryName);
			return ( StringToInteger(sBuffer)==1 );
		}
		
		//-------------------------------------------------------------------------

		public void SubEntryBegin(string sSubEntryName)
		{
			string sValue;
			if ( m_bXMLStyle ) {
				// Levels past CINIT_MAX_SUBENTRIES in XML style, or past one section in flat
				// style, are ignored: nothing is written and the count stays.
				if ( m_iSubEntryCount+1>CINIT_MAX_SUBENTRIES ) return;
				sValue = "<" + sSubEntryName + ">" + CINIT_LINEFEED ;
			} else {
				if ( m_iSubEntryCount+1>1 ) return;
				sValue = "[" + sSubEntryName + "]" + CINIT_LINEFEED;
			}
			// The opening line is indented at the current depth before the count rises, so the
			// entries inside get one more level.
			AddString(sValue);
			m_iSubEntryCount++;
		}
		
		//-------------------------------------------------------------------------
		
		public void SubEntryEnd(string sSubEntryName)
		{
			if (m_iSubEntryCount-1<0) return;
			string sValue;
			if ( m_bXMLStyle ) {
				sValue = "</" + sSubEntryName + ">" + CINIT_LINEFEED;
			}
			else {
				sValue = CINIT_LINEFEED;
			}
			// The count drops only after writing, so the closing tag is indented like the entries
			// inside it; the name is not compared with the one opened, and a flat section ends
			// with a line holding only indentation.
			AddString(sValue);
			m_iSubEntryCount--;
		}

		//-------------------------------------------------------------------------

		public string SubEntryGetString(string sEntryName, string sSubEntryName)
		{
			// Searches only from the start, returning the first matching group's entry; the
			// SubEntryGetNext variants continue from the last search position.
			return FindSubString(0, sEntryName, sSubEntryName);
		}
		
		public int SubEntryGetInt(string sEntryName, string sSubEntryName)
		{
			string sBuffer = FindSubString(0, sEntryName, sSubEntryName);
			return StringToInteger(sBuffer);
		}
		
		public bool SubEntryGetBool(string sEntryName, string sSubEntryName)
		{
			string sBuffer = FindSubString(0, sEntryName, sSubEntryName);
			return ( StringToInteger(sBuffer)==1 );
		}
		
		public string SubEntryGetNextString(string sEntryName, string sSubEntryName)
		{
			return FindSubString(m_iSearchPos, sEntryName, sSubEntryName);
		}

		public int SubEntryGetNextInt(string sEntryName, string sSubEntryName)
		{
			string sBuffer = FindSubString(m_iSearchPos, sEntryName, sSubEntryName);
			return StringToInteger(sBuffer);
		}
		
		public bool SubEntryGetNextBool(string sEntryName, string sSubEntryName)
		{
			string sBuffer = FindSubString(m_iSearchPos, sEntryName, sSubEntryName);
			return ( StringToInteger(sBuffer)==1 );
		}
		
		//-------------------------------------------------------------------------
		//  searching in m_sXMLData (Content) and return value of search string
		//  if no string found then return empty string
		//-------------------------------------------------------------------------
		
		private int IndexOfEntry(string sSearchEntryDef, int iBegin)
		{
			// In flat style a name starts its line, after any indentation, so that "Name=" is not
			// found inside "LanguageName=".
			int iPos = m_sXMLData.IndexOf(sSearchEntryDef, iBegin);
			// XML names need no such check because the leading '<' already delimits them; a match
			// at position 0 is accepted without looking back.
			while (!m_bXMLStyle && iPos > 0 && !char.IsWhiteSpace(m_sXMLData[iPos-1]))
				iPos = m_sXMLData.IndexOf(sSearchEntryDef, iPos+1);
			return iPos;
		}

		private string FindString(int iBegin, string sSearchVal)
		{
			string sSearchEntryDef;
			if ( m_bXMLStyle ) {
				sSearchEntryDef = "<" + sSearchVal + ">";
			} else {
				sSearchEntryDef = sSearchVal + "=\"";
			}
			
			// For the body "  A="12"\r\n", FindString(0, "A") finds A=" at 2, the value starting
			// at 5 and the closing quote at 7, returns "12" and sets the search position to 8.
			int iSearchBeginDef = IndexOfEntry(sSearchEntryDef, iBegin);
			if (iSearchBeginDef==-1) {
				return "";
			}
			iSearchBeginDef += sSearchEntryDef.Length;
			
			if ( m_bXMLStyle ) {
				sSearchEntryDef = "</" + sSearchVal + ">";
			} else {
				sSearchEntryDef = "\"";
			}
		
			// A value must not contain its closing delimiter, because the first one found ends the
			// value.
			int iSearchEndDef = m_sXMLData.IndexOf(sSearchEntryDef, iSearchBeginDef);
			if (iSearchEndDef==-1) {
				return "";
			}
		
			m_iSearchPos = iSearchEndDef + sSearchEntryDef.Length;
			return m_sXMLData.Substring(iSearchBeginDef, iSearchEndDef-iSearchBeginDef);
		}

		private bool IsStringFound(int iBegin, string sSearchVal, ref string sResultValue)
		{
			// same like FindString, but allow empty strings as result
			
			string sSearchEntryDef;
			if ( m_bXMLStyle ) {
				sSearchEntryDef = "<" + sSearchVal + ">";
			} else {
				sSearchEntryDef = sSearchVal + "=\"";
			}
			
			int iSearchBeginDef = IndexOfEntry(sSearchEntryDef, iBegin);
			if (iSearchBeginDef==-1) {
				return false;
			}
			iSearchBeginDef += sSearchEntryDef.Length;
			
			if ( m_bXMLStyle ) {
				sSearchEntryDef = "</" + sSearchVal + ">";
			} else {
				sSearchEntryDef = "\"";
			}
		
			int iSearchEndDef = m_sXMLData.IndexOf(sSearchEntryDef, iSearchBeginDef);
			if (iSearchEndDef==-1) {
				return false;
			}
		
			m_iSearchPos = iSearchEndDef + sSearchEntryDef.Length;
			sResultValue = m_sXMLData.Substring(iSearchBeginDef, iSearchEndDef-iSearchBeginDef);
			return true;
		}		
		
		private string FindSubString(int iBegin, string sSearchVal, string sSubSearchVal)
		{
			string sSearchEntryDef;
			if ( m_bXMLStyle ) {
				sSearchEntryDef = "<" + sSearchVal + ">";
			} else {
				sSearchEntryDef = "[" + sSearchVal + "]";
			}
			
			int iPosEntryGroup;
			int iPosEntryBegin, iPosEntryEnd;
			
			// The group header is found by plain text search, without the line-start check used
			// for entries.
			iPosEntryGroup = m_sXMLData.IndexOf(sSearchEntryDef, iBegin);
			if (iPosEntryGroup==-1) {
				return "";
			}
			
			// must increase +2 because of:
			// <Colors>CR</Colors>
			iPosEntryGroup += sSearchEntryDef.Length + 2;
			
			if ( m_bXMLStyle ) {
				sSearchEntryDef = "<" + sSubSearchVal + ">";
			} else {
				sSearchEntryDef = sSubSearchVal + "=\"";
			}
			
			// The entry search is not bounded by the group's end, so if the group lacks the entry,
			// a same-named entry in a later group or outside any group is returned.
			iPosEntryBegin = IndexOfEntry(sSearchEntryDef, iPosEntryGroup);
			if (iPosEntryBegin==-1) {
				return "";
			}
			// The value starts right after the opening tag.
			iPosEntryBegin += sSearchEntryDef.Length;
			
			if ( m_bXMLStyle ) {
				sSearchEntryDef = "</" + sSubSearchVal + ">";
			} else {
				sSearchEntryDef = "\"";
			}
			iPosEntryEnd = m_sXMLData.IndexOf(sSearchEntryDef, iPosEntryBegin);
			if (iPosEntryEnd==-1) {
				return "";
			}
			
			m_iSearchPos = iPosEntryEnd + sSearchEntryDef.Length;
			
			return m_sXMLData.Substring(iPosEntryBegin, iPosEntryEnd-iPosEntryBegin);
		}
		
		//-------------------------------------------------------------------------
		//  adding string to data
		//-------------------------------------------------------------------------
	
		public void AddString(string sValue)
		{
			string sInsertString="";
			int iCount;
			iCount = m_iSubEntryCount;
			if (m_bXMLStyle) iCount++;
			// Indentation is two spaces per open sub-entry, plus one level in XML style for the
			// root element; inside one sub-entry an XML line gets four spaces.
			for (int i=0; i<iCount; i++)
			{
				sInsertString += CINIT_TABSPACE;
			}
			sInsertString += sValue;
			m_sXMLData += sInsertString;
		}

		//-------------------------------------------------------------------------
		//  delete first found value and insert new value sInsertVal at the same
		//  place (replace)
		//-------------------------------------------------------------------------

		private bool DeleteString(string sValue, string sInsertVal)
		{
			string szSearchBegin, szSearchEnd;
			string szLeftString, szRightString;
			int iPosBegin, iPosEnd;
			int iRightLength = 0;
			
			if ( m_bXMLStyle ) {
				szSearchBegin = "<" + sValue + ">";
			} else {
				szSearchBegin = sValue + "=\"";
			}
			
			// Always acts on the first matching entry in the body, regardless of the search
			// position.
			iPosBegin = IndexOfEntry(szSearchBegin, 0);
			if (iPosBegin==-1) {
				return false;
			}
			if ( m_bXMLStyle ) {
				szSearchEnd = "</" + sValue + ">";
			} else {
				szSearchEnd = "\"";
			}
			iPosEnd = m_sXMLData.IndexOf(szSearchEnd, iPosBegin+szSearchBegin.Length);
			if (iPosEnd == -1) {
				return false;
			}
			iPosEnd += szSearchEnd.Length;

			szLeftString = m_sXMLData.Substring(0, iPosBegin);
			// Also removes the two characters after the entry whenever that many remain, taking
			// them as the CRLF every written entry ends with, so the inserted line, which brings
			// its own CRLF, leaves no blank line.
			if (iPosEnd+CINIT_LINEFEED.Length <= m_sXMLData.Length)
				iPosEnd += CINIT_LINEFEED.Length;
			iRightLength = m_sXMLData.Length - iPosEnd;
			
			if ( iRightLength>0 )
				szRightString = m_sXMLData.Substring(iPosEnd, iRightLength);
			else
				szRightString = "";
				
			m_sXMLData = szLeftString + sInsertVal + szRightString;
			return true;
		}
		
		//-------------------------------------------------------------------------
		
		private int StringToInteger(string sValue)
		{
			int iReturn=0;
			try {
				// int.Parse uses the current culture; an empty, null, unparsable or out-of-range
				// value gives 0.
				if ( sValue!=null && sValue.Length>0 )
					iReturn = int.Parse(sValue);
				else
					iReturn = 0;			
			} catch (Exception) {
				iReturn = 0;
			}
			return iReturn;
		}	
	}
}
