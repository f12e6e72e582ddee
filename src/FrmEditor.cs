/*
 * Shows a multiline text box that the caller fills with SetText and reads back with GetText; the
 * form neither loads nor saves anything itself. Its colours and font come from the options when it
 * is built, and OK only sets the dialog result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calculator
{
    /// <summary>
    /// Bill sheet editor. The caller hands in the bill sheet with SetText and takes the edited text
    /// back with GetText, and it places the window and stores its bounds.
    /// </summary>
    public class FrmEditor : Form
    {
        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox EdtEditor;
        private System.Windows.Forms.Panel PnlButtons;
        private System.Windows.Forms.Button BtnOK;


        public FrmEditor(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            // The controls must exist before the option colours and font are applied to EdtEditor.
            InitializeComponent();
            Font = tFont;

            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            // The same colours and font as the bill sheet in the main window.
            EdtEditor.BackColor = m_tOptions.m_tColorEdit;
            EdtEditor.ForeColor = m_tOptions.m_tColorFont;
            EdtEditor.Font = m_tOptions.m_tButtonFont;

            SetLanguage();
        }


        /// <summary>
        /// Replaces the whole content of the box.
        /// </summary>
        public void SetText(string sText)
        {
            EdtEditor.Text = sText;
        }


        /// <summary>
        /// Reads the box at the moment of the call, whether or not it was edited; nothing here
        /// checks how the dialog was closed.
        /// </summary>
        public string GetText()
        {
            return EdtEditor.Text;
        }


        private void SetLanguage()
        {
            Text = m_tLanguage.EntryGetString("FrmEditor.Caption", "Bill sheet editor");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmEditor.BtnOK", "OK");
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
            EdtEditor = new System.Windows.Forms.TextBox();
            PnlButtons = new System.Windows.Forms.Panel();
            BtnOK = new System.Windows.Forms.Button();
            PnlButtons.SuspendLayout();
            SuspendLayout();
            // 
            // EdtEditor
            // 
            EdtEditor.AcceptsReturn = true;
            EdtEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            EdtEditor.MaxLength = 2097152;
            EdtEditor.Multiline = true;
            EdtEditor.Name = "EdtEditor";
            EdtEditor.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            EdtEditor.TabIndex = 0;
            EdtEditor.WordWrap = false;
            // 
            // PnlButtons
            // 
            PnlButtons.Controls.Add(BtnOK);
            PnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            PnlButtons.Name = "PnlButtons";
            PnlButtons.Size = new System.Drawing.Size(400, 39);
            PnlButtons.TabIndex = 1;
            // 
            // BtnOK
            // 
            BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            BtnOK.Location = new System.Drawing.Point(145, 7);
            BtnOK.Name = "BtnOK";
            BtnOK.Size = new System.Drawing.Size(110, 25);
            BtnOK.TabIndex = 0;
            BtnOK.Text = "OK";
            BtnOK.UseVisualStyleBackColor = true;
            // 
            // FrmEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(400, 300);
            Controls.Add(EdtEditor);
            Controls.Add(PnlButtons);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            MinimizeBox = false;
            Name = "FrmEditor";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Bill sheet editor";
            PnlButtons.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
