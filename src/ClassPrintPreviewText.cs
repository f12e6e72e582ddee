using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Calculator
{
    /// <summary>
    /// Draws one page of text lines with a header on a Graphics, for the print preview and for the
    /// printer. Every size is taken from the page height, so the preview bitmap and the printed
    /// page show the same layout.
    /// </summary>
    public class ClassPrintPreviewText
    {
        /// <summary>
        /// Width over height of portrait paper when there is no printer: A4, 827 x 1169.
        /// </summary>
        public static double CPPRV_FACTOR_DEF = 827.0 / 1169.0;

        /// <summary>
        /// The lines on one page.
        /// </summary>
        public static int CPPRV_LINECOUNT = 50;

        /// <summary>
        /// Rows of the page that hold no line: the top margin, the header, the gap below it and two
        /// at the bottom.
        /// </summary>
        private static int CPPRV_EXTRAROWS = 5;

        /// <summary>
        /// The content text's height as a share of a row. The lines are wrapped and drawn at it.
        /// </summary>
        private static float CPPRV_CONTENTSHARE = 0.7f;

        private Font m_tHeadlineFont;
        private Font m_tContentFont;
        private Graphics m_tGraphics;
        private int m_iWidth;
        private int m_iHeight;
        private int m_iDPIValue;
        private int m_iCurrentPage;
        private List<KeyValuePair<string, Color>> m_saLines;
        private string m_sTitle;
        private bool m_bAddPageNumbers;
        private bool m_bDrawBorder;

        /// <summary>
        /// The page is iWidth x iHeight in the units of tGraphics.
        /// </summary>
        public ClassPrintPreviewText(Font tHeadlineFont, Font tContentFont, Graphics tGraphics, int iWidth, int iHeight)
        {
            m_tHeadlineFont = tHeadlineFont;
            m_tContentFont = tContentFont;
            m_tGraphics = tGraphics;
            m_tGraphics.SmoothingMode = SmoothingMode.AntiAlias;
            m_iWidth = iWidth;
            m_iHeight = iHeight;
            m_iDPIValue = ClassOptions.CALCULATOR_DEF_DPI;
            m_iCurrentPage = 1;
            m_saLines = new List<KeyValuePair<string, Color>>();
            m_sTitle = "";
        }

        /// <summary>
        /// The screen's DPI. The text is measured on the screen for wrapping, so the content font is
        /// sized by it to measure the same in page units.
        /// </summary>
        public void SetDPIValue(int iDPIValue)
        {
            m_iDPIValue = iDPIValue;
        }

        /// <summary>
        /// The content font scaled to the page, in points at m_iDPIValue: the size the lines are
        /// drawn in, for wrapping them.
        /// </summary>
        public Font GetContentFont()
        {
            return new Font(m_tContentFont.FontFamily, GetRowHeight() * CPPRV_CONTENTSHARE * 72f / m_iDPIValue, m_tContentFont.Style);
        }

        public void SetParameters(List<KeyValuePair<string, Color>> saLines, string sTitle, bool bAddPageNumbers, bool bDrawBorder)
        {
            m_saLines = saLines;
            m_sTitle = sTitle;
            m_bAddPageNumbers = bAddPageNumbers;
            m_bDrawBorder = bDrawBorder;
        }

        public void SetCurrentPage(int iCurrentPage)
        {
            m_iCurrentPage = iCurrentPage;
        }

        /// <summary>
        /// The line count over CPPRV_LINECOUNT rounded up; an empty text still makes one page.
        /// </summary>
        public int GetPageCount()
        {
            return Math.Max(1, (m_saLines.Count + CPPRV_LINECOUNT - 1) / CPPRV_LINECOUNT);
        }

        /// <summary>
        /// The title on the left and "page/pages" on the right, a line below them, and the border
        /// around the page when it is asked for.
        /// </summary>
        public void DrawHeader()
        {
            float fRow = GetRowHeight();
            float fLeft = m_iWidth / 20f;
            RectangleF tPlace = new RectangleF(fLeft, fRow, m_iWidth - 2 * fLeft, fRow);

            DrawText(m_sTitle, m_tHeadlineFont.FontFamily, FontStyle.Bold, 0.8f * fRow, Brushes.Black, tPlace, StringAlignment.Near);
            if (m_bAddPageNumbers)
            {
                string sPages = m_iCurrentPage.ToString() + "/" + GetPageCount().ToString();
                DrawText(sPages, m_tHeadlineFont.FontFamily, FontStyle.Bold, 0.8f * fRow, Brushes.Black, tPlace, StringAlignment.Far);
            }
            m_tGraphics.DrawLine(Pens.Black, fLeft, 2.5f * fRow, m_iWidth - fLeft, 2.5f * fRow);

            if (m_bDrawBorder)
            {
                m_tGraphics.DrawRectangle(Pens.Black, fLeft / 2, fRow / 2, m_iWidth - fLeft, m_iHeight - fRow);
            }
        }

        /// <summary>
        /// Draws CPPRV_LINECOUNT lines from iStartRow on, each in its colour. Color.Transparent
        /// stands for plain black.
        /// </summary>
        public void DrawContent(int iStartRow)
        {
            float fRow = GetRowHeight();
            float fLeft = m_iWidth / 20f;

            for (int i = iStartRow; i < m_saLines.Count && i < iStartRow + CPPRV_LINECOUNT; i++)
            {
                Color tColor = m_saLines[i].Value == Color.Transparent ? Color.Black : m_saLines[i].Value;
                using (SolidBrush tBrush = new SolidBrush(tColor))
                {
                    RectangleF tPlace = new RectangleF(fLeft, (3 + i - iStartRow) * fRow, m_iWidth - fLeft, fRow);
                    DrawText(m_saLines[i].Key, m_tContentFont.FontFamily, m_tContentFont.Style, CPPRV_CONTENTSHARE * fRow, tBrush, tPlace, StringAlignment.Near);
                }
            }
        }

        /// <summary>
        /// Text is drawn as a path, in page units. Mono's print Graphics places plain strings at
        /// 100/72 of their position, and paths at the right one.
        /// </summary>
        private void DrawText(string sText, FontFamily tFamily, FontStyle tStyle, float fSize, Brush tBrush, RectangleF tPlace, StringAlignment tAlignment)
        {
            using (GraphicsPath tPath = new GraphicsPath())
            using (StringFormat tFormat = new StringFormat(StringFormatFlags.NoWrap))
            {
                tFormat.Alignment = tAlignment;
                tPath.AddString(sText, tFamily, (int)tStyle, fSize, tPlace, tFormat);
                m_tGraphics.FillPath(tBrush, tPath);
            }
        }

        private float GetRowHeight()
        {
            return (float)m_iHeight / (CPPRV_LINECOUNT + CPPRV_EXTRAROWS);
        }
    }
}
