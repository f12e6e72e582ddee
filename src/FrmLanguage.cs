/*
 * Lists the language names from the language list file. When OK is pressed with a row selected, it
 * sets the options' language name and the full path of that language's file. Names and files are
 * kept as parallel lists: the list box holds the names, and m_saLanguageFiles holds the file at
 * the same index. That shared index is what BtnOK_Click relies on to find the file. No language
 * file is loaded here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Calculator
{
    /// <summary>
    /// Language dialog. It lists the languages of the language list file. On OK the chosen language
    /// becomes the options' language, and the caller loads m_sCurrentLanguageFile.
    /// </summary>
    public class FrmLanguage : Form
    {
        private ClassOptions m_tOptions;
        /// <summary>
        /// The file of each listed language, in list order.
        /// </summary>
        private List<string> m_saLanguageFiles;
        /// <summary>
        /// Full path of the chosen language file. It stays the current one until OK is pressed on a
        /// listed language.
        /// </summary>
        public string m_sCurrentLanguageFile;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox LsbLanguages;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;


        public FrmLanguage(Font tFont, ref ClassOptions tOptions)
        {
            InitializeComponent();
            Font = tFont;

            m_tOptions = tOptions;
            // Starting from the current file means Cancel, or OK without a selection, leaves the
            // caller with the unchanged file.
            m_sCurrentLanguageFile = m_tOptions.m_sLanguageFile;
            m_saLanguageFiles = new List<string>();

            LoadLanguages();
        }


        private void LoadLanguages()
        {
            ClassInit tLanguages = new ClassInit(false, m_tOptions.m_sCharsetInternal);
            tLanguages.LoadFromFile(m_tOptions.m_sLanguagesFile, true);

            // Names and files are read in pairs, as SetLanguageMenu reads them, up to the first
            // empty one.
            string sName = tLanguages.EntryGetString(ClassOptions.LANGUAGE_NAME, "");
            string sFile = tLanguages.EntryGetString(ClassOptions.LANGUAGE_FILENAME, "");
            // The list ends at the first entry whose name or file is empty, so a name without a
            // file stops the reading.
            while (sName != "" && sFile != "")
            {
                LsbLanguages.Items.Add(sName);
                m_saLanguageFiles.Add(sFile);
                // This preselects the current language; if a name appears twice, the last match
                // stays selected.
                if (sName == m_tOptions.m_sLanguageName) LsbLanguages.SelectedIndex = LsbLanguages.Items.Count - 1;
                sName = tLanguages.EntryGetNextString(ClassOptions.LANGUAGE_NAME);
                sFile = tLanguages.EntryGetNextString(ClassOptions.LANGUAGE_FILENAME);
            }
        }


        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Without a selection, OK still closes with DialogResult.OK but changes nothing.
            if (LsbLanguages.SelectedIndex >= 0)
            {
                // The path is a plain concatenation, so m_sHomeBase must already end with a path
                // separator.
                m_sCurrentLanguageFile = m_tOptions.m_sHomeBase + m_saLanguageFiles[LsbLanguages.SelectedIndex];
                m_tOptions.m_sLanguageName = (string)LsbLanguages.SelectedItem;
            }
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
            LsbLanguages = new System.Windows.Forms.ListBox();
            BtnOK = new System.Windows.Forms.Button();
            BtnCancel = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // LsbLanguages
            // 
            LsbLanguages.FormattingEnabled = true;
            LsbLanguages.IntegralHeight = false;
            LsbLanguages.Location = new System.Drawing.Point(12, 12);
            LsbLanguages.Name = "LsbLanguages";
            LsbLanguages.Size = new System.Drawing.Size(236, 200);
            LsbLanguages.TabIndex = 0;
            // 
            // BtnOK
            // 
            BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            BtnOK.Location = new System.Drawing.Point(12, 224);
            BtnOK.Name = "BtnOK";
            BtnOK.Size = new System.Drawing.Size(110, 25);
            BtnOK.TabIndex = 1;
            BtnOK.Text = "OK";
            BtnOK.UseVisualStyleBackColor = true;
            BtnOK.Click += new System.EventHandler(BtnOK_Click);
            // 
            // BtnCancel
            // 
            BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            BtnCancel.Location = new System.Drawing.Point(138, 224);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Size = new System.Drawing.Size(110, 25);
            BtnCancel.TabIndex = 2;
            BtnCancel.Text = "Cancel";
            BtnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmLanguage
            // 
            AcceptButton = BtnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = BtnCancel;
            ClientSize = new System.Drawing.Size(260, 261);
            Controls.Add(LsbLanguages);
            Controls.Add(BtnOK);
            Controls.Add(BtnCancel);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmLanguage";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Language";
            ResumeLayout(false);
        }
    }
}
