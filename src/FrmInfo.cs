/*
 * Shows an about dialog whose layout is built entirely in InitializeComponent. The constructor
 * then re-fonts the panel's controls to the caller's font family, applies translated captions, and
 * fills in the version. Double-clicking a link label passes a fixed target string to
 * Process.Start. Right-clicking any link label opens the shared PopInfo menu, whose Copy item puts
 * that label's text on the clipboard. OK closes the dialog with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Calculator.Properties;

namespace Calculator;

public class FrmInfo : Form
{
    /// <summary>
    /// Read only by SetLanguage, so it must be assigned before that call.
    /// </summary>
    private readonly ClassInit m_tLanguage;

    private IContainer components;
    private Panel PnlBackground;
    private PictureBox ImgIcon;
    private PictureBox ImgDorneNia;
    private Button BtnOK;
    private Label LblVersion;
    private Label LblApplication;
    private Label LblComment;
    private Label LblCopyright;
    private LinkLabel LblDorneNia;
    private LinkLabel LblMail;
    private LinkLabel LlbPolish;
    private Label LblPolish;
    private LinkLabel LlbJapanese;
    private Label LblJapanese;
    private LinkLabel LlbRussian;
    private Label LblRussian;
    private LinkLabel LlbSwedish;
    private Label LblSwedish;
    private LinkLabel LlbItalian;
    private Label LblItalian;
    private LinkLabel LlbArabic;
    private Label LblArabic;
    private LinkLabel LlbHungarian;
    private Label LblHungarian;
    private LinkLabel LlbTurkish;
    private Label LblTurkish;
    private LinkLabel LlbGreek;
    private Label LblGreek;
    private LinkLabel LlbFrench;
    private Label LblFrench;
    private ContextMenuStrip PopInfo;
    private ToolStripMenuItem PopCopy;
    private LinkLabel LlbPolish2;

    public FrmInfo(Font tFont, ClassInit tLanguage)
    {
        // Must run first, because the font loop and SetLanguage both touch controls created here.
        InitializeComponent();

        m_tLanguage = tLanguage;

        Font = tFont;
        // Only the panel's direct children are changed; each keeps its own size and style. For
        // example, a 9pt bold label given an Arial 12 font becomes Arial 9pt bold. BtnOK sits on
        // the form, not the panel, so it is not changed here.
        foreach (Control tControl in PnlBackground.Controls)
            tControl.Font = new Font(tFont.Name, tControl.Font.Size, tControl.Font.Style);

        SetLanguage();

        // Replaces the designer placeholder text "LblVersion".
        LblVersion.Text = ClassOptions.CALCULATOR_VERSION;
    }

    private void LblDorneNia_DoubleClick(object sender, EventArgs e)
    {
        // Each DoubleClick handler uses its own hard-coded target and never reads the label's
        // displayed text.
        Process.Start("http://www.brightfield.example");
    }

    private void LblMail_DoubleClick(object sender, EventArgs e)
    {
        Process.Start("mailto:info@brightfield.example");
    }

    private void LlbFrench_DoubleClick(object sender, EventArgs e)
    {
        Process.Start("mailto:translator.fr@translators.example");
    }

    private void LlbItalian_DoubleClick(object sender, EventArgs e)
    {
        Process.Start("mailto:translator.it@translators.example");
    }

    private void LlbGreek_DoubleClick(object sender, EventArgs e)
    {
        Process.Start("https://greek.translators.example");
    }

    private void LlbSwedish_DoubleClick(object sender, EventArgs e)
    {
        Process.Start("mailto:translator.sv@translators.example");
    }

    private void LlbRussian_DoubleClick(object sender, EventArgs e)
    {
        Process.Start("mailto:translator.ru@translators.example");
    }

    private void LlbJapanese_DoubleClick(object sender, EventArgs e)
    {
        Process.Start("http://japanese.translators.example/");
    }

    private void LlbArabic_DoubleClick(object sender, EventArgs e)
    {
        Process.Start("mailto:translator.ar@translators.example");
    }

    private void LlbTurkish_DoubleClick(object sender, EventArgs e)
    {
        Process.Start("mailto:translator.tr@translators.example");
    }

    private void LlbHungarian_DoubleClick(object sender, EventArgs e)
    {
        Process.Start("mailto:translator.hu@translators.example");
    }

    private void LlbPolish_DoubleClick(object sender, EventArgs e)
    {
        Process.Start("mailto:translator.pl@translators.example");
    }

    private void LlbPolish2_DoubleClick(object sender, EventArgs e)
    {
        Process.Start("mailto:translator.pl2@translators.example");
    }

    private void PopCopy_Click(object sender, EventArgs e)
    {
        // SourceControl is the control that opened the menu. Only link labels have PopInfo
        // attached, and the type check also rejects null.
        if (PopInfo.SourceControl is LinkLabel)
            Clipboard.SetText(PopInfo.SourceControl.Text);
    }

    private void SetLanguage()
    {
        // Each lookup pairs a key with the same English text the designer sets.
        Text = m_tLanguage.EntryGetString("FrmInfo.Caption", "Info");
        PopCopy.Text = m_tLanguage.EntryGetString("FrmInfo.PopCopy", "Copy");
        BtnOK.Text = m_tLanguage.EntryGetString("FrmInfo.BtnOK", "OK");
    }

    protected override void Dispose(bool disposing)
    {
        // components owns PopInfo, so PopInfo is released here.
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended while all controls are configured. Every link label gets PopInfo and its
    /// own DoubleClick handler, and BtnOK is set as AcceptButton.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        PnlBackground = new Panel();
        LlbPolish = new LinkLabel();
        PopInfo = new ContextMenuStrip(components);
        PopCopy = new ToolStripMenuItem();
        LblPolish = new Label();
        LlbJapanese = new LinkLabel();
        LblJapanese = new Label();
        LlbRussian = new LinkLabel();
        LblRussian = new Label();
        LlbSwedish = new LinkLabel();
        LblSwedish = new Label();
        LlbItalian = new LinkLabel();
        LblItalian = new Label();
        LlbArabic = new LinkLabel();
        LblArabic = new Label();
        LlbHungarian = new LinkLabel();
        LblHungarian = new Label();
        LlbTurkish = new LinkLabel();
        LblTurkish = new Label();
        LlbGreek = new LinkLabel();
        LblGreek = new Label();
        LlbFrench = new LinkLabel();
        LblFrench = new Label();
        LblMail = new LinkLabel();
        LblDorneNia = new LinkLabel();
        LblComment = new Label();
        LblCopyright = new Label();
        LblVersion = new Label();
        LblApplication = new Label();
        ImgIcon = new PictureBox();
        ImgDorneNia = new PictureBox();
        BtnOK = new Button();
        LlbPolish2 = new LinkLabel();
        PnlBackground.SuspendLayout();
        PopInfo.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)ImgIcon).BeginInit();
        ((System.ComponentModel.ISupportInitialize)ImgDorneNia).BeginInit();
        SuspendLayout();
        PnlBackground.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        PnlBackground.BackColor = Color.White;
        PnlBackground.Controls.Add(LlbPolish2);
        PnlBackground.Controls.Add(LlbPolish);
        PnlBackground.Controls.Add(LblPolish);
        PnlBackground.Controls.Add(LlbJapanese);
        PnlBackground.Controls.Add(LblJapanese);
        PnlBackground.Controls.Add(LlbRussian);
        PnlBackground.Controls.Add(LblRussian);
        PnlBackground.Controls.Add(LlbSwedish);
        PnlBackground.Controls.Add(LblSwedish);
        PnlBackground.Controls.Add(LlbItalian);
        PnlBackground.Controls.Add(LblItalian);
        PnlBackground.Controls.Add(LlbArabic);
        PnlBackground.Controls.Add(LblArabic);
        PnlBackground.Controls.Add(LlbHungarian);
        PnlBackground.Controls.Add(LblHungarian);
        PnlBackground.Controls.Add(LlbTurkish);
        PnlBackground.Controls.Add(LblTurkish);
        PnlBackground.Controls.Add(LlbGreek);
        PnlBackground.Controls.Add(LblGreek);
        PnlBackground.Controls.Add(LlbFrench);
        PnlBackground.Controls.Add(LblFrench);
        PnlBackground.Controls.Add(LblMail);
        PnlBackground.Controls.Add(LblDorneNia);
        PnlBackground.Controls.Add(LblComment);
        PnlBackground.Controls.Add(LblCopyright);
        PnlBackground.Controls.Add(LblVersion);
        PnlBackground.Controls.Add(LblApplication);
        PnlBackground.Controls.Add(ImgIcon);
        PnlBackground.Controls.Add(ImgDorneNia);
        PnlBackground.Location = new Point(1, 1);
        PnlBackground.Name = "PnlBackground";
        PnlBackground.Size = new Size(612, 440);
        PnlBackground.TabIndex = 2;
        LlbPolish.AutoSize = true;
        LlbPolish.ContextMenuStrip = PopInfo;
        LlbPolish.Font = new Font("Microsoft Sans Serif", 9F);
        LlbPolish.Location = new Point(294, 386);
        LlbPolish.Name = "LlbPolish";
        LlbPolish.Size = new Size(204, 15);
        LlbPolish.TabIndex = 66;
        LlbPolish.TabStop = true;
        LlbPolish.Text = "Polish Translator (translator.pl@translators.example)";
        LlbPolish.DoubleClick += LlbPolish_DoubleClick;
        PopInfo.Items.AddRange(new ToolStripItem[]
        {
            PopCopy
        });
        PopInfo.Name = "PopInfo";
        PopInfo.Size = new Size(107, 26);
        PopCopy.Name = "PopCopy";
        PopCopy.Size = new Size(106, 22);
        PopCopy.Text = "Copy";
        PopCopy.Click += PopCopy_Click;
        LblPolish.AutoSize = true;
        LblPolish.Font = new Font("Microsoft Sans Serif", 9F);
        LblPolish.Location = new Point(200, 386);
        LblPolish.Name = "LblPolish";
        LblPolish.Size = new Size(59, 15);
        LblPolish.TabIndex = 65;
        LblPolish.Text = "Polish by:";
        LlbJapanese.AutoSize = true;
        LlbJapanese.ContextMenuStrip = PopInfo;
        LlbJapanese.Font = new Font("Microsoft Sans Serif", 9F);
        LlbJapanese.Location = new Point(294, 284);
        LlbJapanese.Name = "LlbJapanese";
        LlbJapanese.Size = new Size(154, 15);
        LlbJapanese.TabIndex = 58;
        LlbJapanese.TabStop = true;
        LlbJapanese.Text = "Japanese Translator (http://japanese.translators.example/)";
        LlbJapanese.DoubleClick += LlbJapanese_DoubleClick;
        LblJapanese.AutoSize = true;
        LblJapanese.Font = new Font("Microsoft Sans Serif", 9F);
        LblJapanese.Location = new Point(200, 284);
        LblJapanese.Name = "LblJapanese";
        LblJapanese.Size = new Size(79, 15);
        LblJapanese.TabIndex = 57;
        LblJapanese.Text = "Japanese by:";
        LlbRussian.AutoSize = true;
        LlbRussian.ContextMenuStrip = PopInfo;
        LlbRussian.Font = new Font("Microsoft Sans Serif", 9F);
        LlbRussian.Location = new Point(294, 259);
        LlbRussian.Name = "LlbRussian";
        LlbRussian.Size = new Size(213, 15);
        LlbRussian.TabIndex = 56;
        LlbRussian.TabStop = true;
        LlbRussian.Text = "Russian Translator (translator.ru@translators.example)";
        LlbRussian.DoubleClick += LlbRussian_DoubleClick;
        LblRussian.AutoSize = true;
        LblRussian.Font = new Font("Microsoft Sans Serif", 9F);
        LblRussian.Location = new Point(200, 259);
        LblRussian.Name = "LblRussian";
        LblRussian.Size = new Size(70, 15);
        LblRussian.TabIndex = 55;
        LblRussian.Text = "Russian by:";
        LlbSwedish.AutoSize = true;
        LlbSwedish.ContextMenuStrip = PopInfo;
        LlbSwedish.Font = new Font("Microsoft Sans Serif", 9F);
        LlbSwedish.Location = new Point(294, 234);
        LlbSwedish.Name = "LlbSwedish";
        LlbSwedish.Size = new Size(187, 15);
        LlbSwedish.TabIndex = 54;
        LlbSwedish.TabStop = true;
        LlbSwedish.Text = "Swedish Translator (translator.sv@translators.example)";
        LlbSwedish.DoubleClick += LlbSwedish_DoubleClick;
        LblSwedish.AutoSize = true;
        LblSwedish.Font = new Font("Microsoft Sans Serif", 9F);
        LblSwedish.Location = new Point(200, 234);
        LblSwedish.Name = "LblSwedish";
        LblSwedish.Size = new Size(72, 15);
        LblSwedish.TabIndex = 53;
        LblSwedish.Text = "Swedish by:";
        LlbItalian.AutoSize = true;
        LlbItalian.ContextMenuStrip = PopInfo;
        LlbItalian.Font = new Font("Microsoft Sans Serif", 9F);
        LlbItalian.Location = new Point(294, 183);
        LlbItalian.Name = "LlbItalian";
        LlbItalian.Size = new Size(174, 15);
        LlbItalian.TabIndex = 50;
        LlbItalian.TabStop = true;
        LlbItalian.Text = "Italian Translator (translator.it@translators.example)";
        LlbItalian.DoubleClick += LlbItalian_DoubleClick;
        LblItalian.AutoSize = true;
        LblItalian.Font = new Font("Microsoft Sans Serif", 9F);
        LblItalian.Location = new Point(200, 183);
        LblItalian.Name = "LblItalian";
        LblItalian.Size = new Size(58, 15);
        LblItalian.TabIndex = 49;
        LblItalian.Text = "Italian by:";
        LlbArabic.AutoSize = true;
        LlbArabic.ContextMenuStrip = PopInfo;
        LlbArabic.Font = new Font("Microsoft Sans Serif", 9F);
        LlbArabic.Location = new Point(294, 309);
        LlbArabic.Name = "LlbArabic";
        LlbArabic.Size = new Size(213, 15);
        LlbArabic.TabIndex = 60;
        LlbArabic.TabStop = true;
        LlbArabic.Text = "Arabic Translator (translator.ar@translators.example)";
        LlbArabic.DoubleClick += LlbArabic_DoubleClick;
        LblArabic.AutoSize = true;
        LblArabic.Font = new Font("Microsoft Sans Serif", 9F);
        LblArabic.Location = new Point(200, 309);
        LblArabic.Name = "LblArabic";
        LblArabic.Size = new Size(59, 15);
        LblArabic.TabIndex = 59;
        LblArabic.Text = "Arabic by:";
        LlbHungarian.AutoSize = true;
        LlbHungarian.ContextMenuStrip = PopInfo;
        LlbHungarian.Font = new Font("Microsoft Sans Serif", 9F);
        LlbHungarian.Location = new Point(294, 359);
        LlbHungarian.Name = "LlbHungarian";
        LlbHungarian.Size = new Size(181, 15);
        LlbHungarian.TabIndex = 64;
        LlbHungarian.TabStop = true;
        LlbHungarian.Text = "Hungarian Translator (translator.hu@translators.example)";
        LlbHungarian.DoubleClick += LlbHungarian_DoubleClick;
        LblHungarian.AutoSize = true;
        LblHungarian.Font = new Font("Microsoft Sans Serif", 9F);
        LblHungarian.Location = new Point(200, 359);
        LblHungarian.Name = "LblHungarian";
        LblHungarian.Size = new Size(83, 15);
        LblHungarian.TabIndex = 63;
        LblHungarian.Text = "Hungarian by:";
        LlbTurkish.AutoSize = true;
        LlbTurkish.ContextMenuStrip = PopInfo;
        LlbTurkish.Font = new Font("Microsoft Sans Serif", 9F);
        LlbTurkish.Location = new Point(294, 334);
        LlbTurkish.Name = "LlbTurkish";
        LlbTurkish.Size = new Size(223, 15);
        LlbTurkish.TabIndex = 62;
        LlbTurkish.TabStop = true;
        LlbTurkish.Text = "Turkish Translator (translator.tr@translators.example)";
        LlbTurkish.DoubleClick += LlbTurkish_DoubleClick;
        LblTurkish.AutoSize = true;
        LblTurkish.Font = new Font("Microsoft Sans Serif", 9F);
        LblTurkish.Location = new Point(200, 334);
        LblTurkish.Name = "LblTurkish";
        LblTurkish.Size = new Size(65, 15);
        LblTurkish.TabIndex = 61;
        LblTurkish.Text = "Turkish by:";
        LlbGreek.AutoSize = true;
        LlbGreek.ContextMenuStrip = PopInfo;
        LlbGreek.Font = new Font("Microsoft Sans Serif", 9F);
        LlbGreek.Location = new Point(294, 209);
        LlbGreek.Name = "LlbGreek";
        LlbGreek.Size = new Size(181, 15);
        LlbGreek.TabIndex = 52;
        LlbGreek.TabStop = true;
        LlbGreek.Text = "Greek Translator (https://greek.translators.example)";
        LlbGreek.DoubleClick += LlbGreek_DoubleClick;
        LblGreek.AutoSize = true;
        LblGreek.Font = new Font("Microsoft Sans Serif", 9F);
        LblGreek.Location = new Point(200, 209);
        LblGreek.Name = "LblGreek";
        LblGreek.Size = new Size(58, 15);
        LblGreek.TabIndex = 51;
        LblGreek.Text = "Greek by:";
        LlbFrench.AutoSize = true;
        LlbFrench.ContextMenuStrip = PopInfo;
        LlbFrench.Font = new Font("Microsoft Sans Serif", 9F);
        LlbFrench.Location = new Point(294, 159);
        LlbFrench.Name = "LlbFrench";
        LlbFrench.Size = new Size(146, 15);
        LlbFrench.TabIndex = 48;
        LlbFrench.TabStop = true;
        LlbFrench.Text = "French Translator (translator.fr@translators.example)";
        LlbFrench.DoubleClick += LlbFrench_DoubleClick;
        LblFrench.AutoSize = true;
        LblFrench.Font = new Font("Microsoft Sans Serif", 9F);
        LblFrench.Location = new Point(200, 159);
        LblFrench.Name = "LblFrench";
        LblFrench.Size = new Size(63, 15);
        LblFrench.TabIndex = 47;
        LblFrench.Text = "French by:";
        LblMail.AutoSize = true;
        LblMail.ContextMenuStrip = PopInfo;
        LblMail.Font = new Font("Microsoft Sans Serif", 9F);
        LblMail.Location = new Point(3, 182);
        LblMail.Name = "LblMail";
        LblMail.Size = new Size(144, 15);
        LblMail.TabIndex = 6;
        LblMail.TabStop = true;
        LblMail.Text = "info@brightfield.example";
        LblMail.DoubleClick += LblMail_DoubleClick;
        LblDorneNia.AutoSize = true;
        LblDorneNia.ContextMenuStrip = PopInfo;
        LblDorneNia.Font = new Font("Microsoft Sans Serif", 9F);
        LblDorneNia.Location = new Point(3, 159);
        LblDorneNia.Name = "LblDorneNia";
        LblDorneNia.Size = new Size(142, 15);
        LblDorneNia.TabIndex = 5;
        LblDorneNia.TabStop = true;
        LblDorneNia.Text = "www.brightfield.example";
        LblDorneNia.DoubleClick += LblDorneNia_DoubleClick;
        LblComment.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        LblComment.Font = new Font("Microsoft Sans Serif", 9F);
        LblComment.ForeColor = Color.DimGray;
        LblComment.Location = new Point(198, 91);
        LblComment.Name = "LblComment";
        LblComment.Size = new Size(411, 54);
        LblComment.TabIndex = 4;
        LblComment.Text = "Brightfield Calculator is member of the Brightfield Software family. This program is freeware.";
        LblCopyright.AutoSize = true;
        LblCopyright.Font = new Font("Microsoft Sans Serif", 9F);
        LblCopyright.Location = new Point(198, 72);
        LblCopyright.Name = "LblCopyright";
        LblCopyright.Size = new Size(172, 15);
        LblCopyright.TabIndex = 3;
        LblCopyright.Text = "Copyright 2019 by Brightfield Software";
        LblVersion.AutoSize = true;
        LblVersion.Font = new Font("Microsoft Sans Serif", 9F);
        LblVersion.Location = new Point(198, 49);
        LblVersion.Name = "LblVersion";
        LblVersion.Size = new Size(65, 15);
        LblVersion.TabIndex = 2;
        LblVersion.Text = "LblVersion";
        LblApplication.AutoEllipsis = true;
        LblApplication.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
        LblApplication.Location = new Point(198, 8);
        LblApplication.Name = "LblApplication";
        LblApplication.Size = new Size(403, 32);
        LblApplication.TabIndex = 1;
        LblApplication.Text = "Brightfield Calculator";
        ImgIcon.Image = Resources.Calculator2;
        ImgIcon.Location = new Point(6, 8);
        ImgIcon.Name = "ImgIcon";
        ImgIcon.Size = new Size(32, 32);
        ImgIcon.SizeMode = PictureBoxSizeMode.StretchImage;
        ImgIcon.TabIndex = 3;
        ImgIcon.TabStop = false;
        ImgDorneNia.Image = Resources.DorneNia2k16;
        ImgDorneNia.Location = new Point(6, 49);
        ImgDorneNia.Name = "ImgDorneNia";
        ImgDorneNia.Size = new Size(160, 99);
        ImgDorneNia.SizeMode = PictureBoxSizeMode.StretchImage;
        ImgDorneNia.TabIndex = 2;
        ImgDorneNia.TabStop = false;
        BtnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        BtnOK.DialogResult = DialogResult.OK;
        BtnOK.Location = new Point(252, 447);
        BtnOK.Name = "BtnOK";
        BtnOK.Size = new Size(110, 25);
        BtnOK.TabIndex = 1;
        BtnOK.Text = "OK";
        BtnOK.UseVisualStyleBackColor = true;
        LlbPolish2.AutoSize = true;
        LlbPolish2.ContextMenuStrip = PopInfo;
        LlbPolish2.Font = new Font("Microsoft Sans Serif", 9F);
        LlbPolish2.Location = new Point(294, 412);
        LlbPolish2.Name = "LlbPolish2";
        LlbPolish2.Size = new Size(120, 15);
        LlbPolish2.TabIndex = 67;
        LlbPolish2.TabStop = true;
        LlbPolish2.Text = "Second Polish Translator (translator.pl2@translators.example)";
        LlbPolish2.DoubleClick += LlbPolish2_DoubleClick;
        AcceptButton = BtnOK;
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(614, 477);
        Controls.Add(BtnOK);
        Controls.Add(PnlBackground);
        Font = new Font("Microsoft Sans Serif", 9F);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "FrmInfo";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Info";
        PnlBackground.ResumeLayout(false);
        PnlBackground.PerformLayout();
        PopInfo.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)ImgIcon).EndInit();
        ((System.ComponentModel.ISupportInitialize)ImgDorneNia).EndInit();
        ResumeLayout(false);
    }
}
