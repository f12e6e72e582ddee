using System;
using System.Collections.Generic;
using System.Drawing;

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
        public static double CPPRPV_FACTOR_DEF = 827.0 / 1169.0;

        /// <summary>
        /// The lines on one page.
        /// </summary>
        public static int CPPRV_LINECOUNT = 50;

        /// <summary>
        /// Rows of the page that hold no line: the top margin, the header, the gap below it and two
        /// at the bottom.
        /// </summary>
        private static int CPPRV_EXTRAROWS = 5;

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
            m_iWidth = iWidth;
            m_iHeight = iHeight;
            m_iDPIValue = ClassOptions.CALCULATOR_DEF_DPI;
            m_iCurrentPage = 1;
            m_saLines = new List<KeyValuePair<string, Color>>();
            m_sTitle = "";
        }

        public ClassPrintPreviewText(Font tHeadlineFont, Font tContentFont, ref Graphics tGraphics, int iWidth, int iHeight)
            : this(tHeadlineFont, tContentFont, tGraphics, iWidth, iHeight)
        {
        }

        /// <summary>
        /// The screen's DPI. The text is measured on the screen for wrapping, so the fonts are sized
        /// by it to measure the same in page units.
        /// </summary>
        public void SetDPIValue(int iDPIValue)
        {
            m_iDPIValue = iDPIValue;
        }

        /// <summary>
        /// The content font scaled to the page, as the lines are drawn and wrapped with it.
        /// </summary>
        public Font GetContentFont()
        {
            return ScaleFont(m_tContentFont, 0.7f, m_tContentFont.Style);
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

            using (Font tFont = ScaleFont(m_tHeadlineFont, 0.8f, FontStyle.Bold))
            {
                m_tGraphics.DrawString(m_sTitle, tFont, Brushes.Black, fLeft, fRow);
                if (m_bAddPageNumbers)
                {
                    string sPages = m_iCurrentPage.ToString() + "/" + GetPageCount().ToString();
                    float fPagesWidth = m_tGraphics.MeasureString(sPages, tFont).Width;
                    m_tGraphics.DrawString(sPages, tFont, Brushes.Black, m_iWidth - fLeft - fPagesWidth, fRow);
                }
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

            using (Font tFont = GetContentFont())
            {
                for (int i = iStartRow; i < m_saLines.Count && i < iStartRow + CPPRV_LINECOUNT; i++)
                {
                    Color tColor = m_saLines[i].Value == Color.Transparent ? Color.Black : m_saLines[i].Value;
                    using (SolidBrush tBrush = new SolidBrush(tColor))
                    {
                        m_tGraphics.DrawString(m_saLines[i].Key, tFont, tBrush, fLeft, (3 + i - iStartRow) * fRow);
                    }
                }
            }
        }

        private float GetRowHeight()
        {
            return (float)m_iHeight / (CPPRV_LINECOUNT + CPPRV_EXTRAROWS);
        }

        /// <summary>
        /// A font of tFont's family whose height is fShare of a row, in points at m_iDPIValue.
        /// </summary>
        private Font ScaleFont(Font tFont, float fShare, FontStyle tStyle)
        {
            return new Font(tFont.FontFamily, GetRowHeight() * fShare * 72f / m_iDPIValue, tStyle);
        }
    }
}
