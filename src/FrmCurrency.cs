/*
 * Edits a list of currency names with their factors, plus a base currency. The constructor reads
 * the currency file named in the options through ClassCurrency and fills the list view, turning
 * each factor into text with DoubleToString. Add and Delete then change the rows in place, and
 * SaveCurrencyFile builds a new ClassCurrency from the list's text, parsing each factor back with
 * StringToDouble. Between loading and saving, the list view is the only place the edited data
 * lives. Sorting by a column header therefore also changes the order that gets saved, and OK and
 * Cancel only set the dialog result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Calculator
{
    /// <summary>
    /// Currency editor. It shows the user's currency file, the base currency and a factor for each
    /// currency, and the caller writes the edited list back with SaveCurrencyFile on OK.
    /// </summary>
    public class FrmCurrency : Form
    {
        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;
        /// <summary>
        /// The sorter of the list. Null until a column header is clicked.
        /// </summary>
        private ClassItemCompare m_tItemCompare;

        /// <summary>
        /// Message texts filled by SetLanguage and shown by BtnAdd_Click when it refuses an entry.
        /// </summary>
        private string m_sMNameIsEmpty;
        private string m_sMFactorIsInvalid;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label LblBaseCurrency;
        private System.Windows.Forms.TextBox EdtBaseCurrency;
        private System.Windows.Forms.ListView LsvCurrency;
        private System.Windows.Forms.ColumnHeader ColName;
        private System.Windows.Forms.ColumnHeader ColFactor;
        private System.Windows.Forms.Label LblName;
        private System.Windows.Forms.TextBox EdtName;
        private System.Windows.Forms.Label LblFactor;
        private System.Windows.Forms.TextBox EdtFactor;
        private System.Windows.Forms.Button BtnAdd;
        private System.Windows.Forms.Button BtnDelete;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;


        public FrmCurrency(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            // This must run first, because SetLanguage and LoadCurrencyFile write into the
            // controls it creates.
            InitializeComponent();
            Font = tFont;

            m_tLanguage = tLanguage;
            m_tOptions = tOptions;

            SetLanguage();
            LoadCurrencyFile(m_tOptions.m_sCurrencyFile);
        }


        private void LoadCurrencyFile(string sFileName)
        {
            ClassCurrency tCurrency = new ClassCurrency(m_tOptions.m_sCharset);
            tCurrency.LoadFromFile(sFileName);

            EdtBaseCurrency.Text = tCurrency.BaseCurrency;
            // Clearing first makes a load replace the rows instead of appending to them.
            LsvCurrency.Items.Clear();
            foreach (KeyValuePair<string, double> tEntry in tCurrency.Currencies)
            {
                // The name is the item text and the factor is sub-item 1; SaveCurrencyFile and the
                // handlers read SubItems[1], so this column layout must stay.
                LsvCurrency.Items.Add(new ListViewItem(new string[] { tEntry.Key, m_tOptions.DoubleToString(tEntry.Value) }));
            }
        }


        /// <summary>
        /// Writes the base currency and the rows in the order the list shows them.
        /// </summary>
        public bool SaveCurrencyFile(string sFileName)
        {
            ClassCurrency tCurrency = new ClassCurrency(m_tOptions.m_sCharset);

            tCurrency.BaseCurrency = EdtBaseCurrency.Text;
            // Items are taken in their current list order, so a sort made by clicking a header is
            // the order written to the file.
            foreach (ListViewItem tItem in LsvCurrency.Items)
            {
                tCurrency.Currencies.Add(new KeyValuePair<string, double>(tItem.Text, m_tOptions.StringToDouble(tItem.SubItems[1].Text)));
            }
            return tCurrency.SaveToFile(sFileName);
        }


        private void LsvCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared; then the count is 0 and the edit
            // fields keep their text.
            if (LsvCurrency.SelectedItems.Count > 0)
            {
                EdtName.Text = LsvCurrency.SelectedItems[0].Text;
                EdtFactor.Text = LsvCurrency.SelectedItems[0].SubItems[1].Text;
            }
        }


        /// <summary>
        /// Clicking column 0 twice flips the existing sorter's order; clicking column 1 afterwards
        /// replaces the sorter with a new one for that column, and its starting order comes from
        /// ClassItemCompare's constructor.
        /// </summary>
        private void LsvCurrency_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // A second click on the same column reverses the order.
            if (m_tItemCompare != null && m_tItemCompare.Column == e.Column)
            {
                m_tItemCompare.Order = (m_tItemCompare.Order == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
            }
            else
            {
                m_tItemCompare = new ClassItemCompare(e.Column);
            }
            // The sorter is assigned again on every click, and Sort reapplies it after the order
            // was flipped on the same object.
            LsvCurrency.ListViewItemSorter = m_tItemCompare;
            LsvCurrency.Sort();
        }


        /// <summary>
        /// Adds a currency, or changes the factor of the row that has the name already.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // StringToDouble gives 0 for text that does not parse, so one test refuses both.
            double dFactor = m_tOptions.StringToDouble(EdtFactor.Text);
            // The name is checked before the factor, so with both fields wrong only the empty-name
            // message appears.
            if (EdtName.Text == "")
            {
                MessageBox.Show(m_sMNameIsEmpty);
                return;
            }
            if (dFactor == 0)
            {
                MessageBox.Show(m_sMFactorIsInvalid);
                return;
            }

            foreach (ListViewItem tItem in LsvCurrency.Items)
            {
                // Names are compared exactly, so "EUR" and "eur" end up as two separate rows.
                if (tItem.Text == EdtName.Text)
                {
                    // The factor is stored as DoubleToString formats it, not as typed, and the
                    // method returns so no second row is added.
                    tItem.SubItems[1].Text = m_tOptions.DoubleToString(dFactor);
                    return;
                }
            }
            // A new name goes at the end of the list.
            LsvCurrency.Items.Add(new ListViewItem(new string[] { EdtName.Text, m_tOptions.DoubleToString(dFactor) }));
        }


        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (LsvCurrency.SelectedItems.Count > 0)
            {
                // With MultiSelect off, at most one row is selected; when none is, nothing is
                // removed.
                LsvCurrency.Items.Remove(LsvCurrency.SelectedItems[0]);
            }
        }


        private void SetLanguage()
        {
            Text = m_tLanguage.EntryGetString("FrmCurrency.Caption", "Currency editor");
            LblBaseCurrency.Text = m_tLanguage.EntryGetString("FrmCurrency.LblBaseCurrency", "Base currency");
            ColName.Text = m_tLanguage.EntryGetString("FrmCurrency.ColName", "Currency");
            ColFactor.Text = m_tLanguage.EntryGetString("FrmCurrency.ColFactor", "Factor");
            // The labels above the edit fields reuse the column header texts, so each label
            // matches its column.
            LblName.Text = ColName.Text;
            LblFactor.Text = ColFactor.Text;
            BtnAdd.Text = m_tLanguage.EntryGetString("FrmCurrency.BtnAdd", "Add");
            BtnDelete.Text = m_tLanguage.EntryGetString("FrmCurrency.BtnDelete", "Delete");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmCurrency.BtnOK", "OK");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmCurrency.BtnCancel", "Cancel");
            m_sMNameIsEmpty = m_tLanguage.EntryGetString("FrmCurrency.m_sMNameIsEmpty", "Please enter a currency name.");
            m_sMFactorIsInvalid = m_tLanguage.EntryGetString("FrmCurrency.m_sMFactorIsInvalid", "The factor must be a number other than 0.");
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
            LblBaseCurrency = new System.Windows.Forms.Label();
            EdtBaseCurrency = new System.Windows.Forms.TextBox();
            LsvCurrency = new System.Windows.Forms.ListView();
            ColName = new System.Windows.Forms.ColumnHeader();
            ColFactor = new System.Windows.Forms.ColumnHeader();
            LblName = new System.Windows.Forms.Label();
            EdtName = new System.Windows.Forms.TextBox();
            LblFactor = new System.Windows.Forms.Label();
            EdtFactor = new System.Windows.Forms.TextBox();
            BtnAdd = new System.Windows.Forms.Button();
            BtnDelete = new System.Windows.Forms.Button();
            BtnOK = new System.Windows.Forms.Button();
            BtnCancel = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // LblBaseCurrency
            // 
            LblBaseCurrency.AutoSize = true;
            LblBaseCurrency.Location = new System.Drawing.Point(12, 15);
            LblBaseCurrency.Name = "LblBaseCurrency";
            LblBaseCurrency.TabIndex = 0;
            LblBaseCurrency.Text = "Base currency";
            // 
            // EdtBaseCurrency
            // 
            EdtBaseCurrency.Location = new System.Drawing.Point(160, 12);
            EdtBaseCurrency.Name = "EdtBaseCurrency";
            EdtBaseCurrency.Size = new System.Drawing.Size(200, 21);
            EdtBaseCurrency.TabIndex = 1;
            // 
            // LsvCurrency
            // 
            LsvCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            LsvCurrency.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { ColName, ColFactor });
            LsvCurrency.FullRowSelect = true;
            LsvCurrency.HideSelection = false;
            LsvCurrency.Location = new System.Drawing.Point(12, 45);
            LsvCurrency.MultiSelect = false;
            LsvCurrency.Name = "LsvCurrency";
            LsvCurrency.Size = new System.Drawing.Size(660, 290);
            LsvCurrency.TabIndex = 2;
            LsvCurrency.UseCompatibleStateImageBehavior = false;
            LsvCurrency.View = System.Windows.Forms.View.Details;
            LsvCurrency.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(LsvCurrency_ColumnClick);
            LsvCurrency.SelectedIndexChanged += new System.EventHandler(LsvCurrency_SelectedIndexChanged);
            // 
            // ColName
            // 
            ColName.Text = "Currency";
            ColName.Width = 300;
            // 
            // ColFactor
            // 
            ColFactor.Text = "Factor";
            ColFactor.Width = 200;
            // 
            // LblName
            // 
            LblName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            LblName.AutoSize = true;
            LblName.Location = new System.Drawing.Point(12, 351);
            LblName.Name = "LblName";
            LblName.TabIndex = 3;
            LblName.Text = "Currency";
            // 
            // EdtName
            // 
            EdtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            EdtName.Location = new System.Drawing.Point(100, 348);
            EdtName.Name = "EdtName";
            EdtName.Size = new System.Drawing.Size(160, 21);
            EdtName.TabIndex = 4;
            // 
            // LblFactor
            // 
            LblFactor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            LblFactor.AutoSize = true;
            LblFactor.Location = new System.Drawing.Point(280, 351);
            LblFactor.Name = "LblFactor";
            LblFactor.TabIndex = 5;
            LblFactor.Text = "Factor";
            // 
            // EdtFactor
            // 
            EdtFactor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            EdtFactor.Location = new System.Drawing.Point(350, 348);
            EdtFactor.Name = "EdtFactor";
            EdtFactor.Size = new System.Drawing.Size(110, 21);
            EdtFactor.TabIndex = 6;
            // 
            // BtnAdd
            // 
            BtnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            BtnAdd.Location = new System.Drawing.Point(476, 346);
            BtnAdd.Name = "BtnAdd";
            BtnAdd.Size = new System.Drawing.Size(95, 25);
            BtnAdd.TabIndex = 7;
            BtnAdd.Text = "Add";
            BtnAdd.UseVisualStyleBackColor = true;
            BtnAdd.Click += new System.EventHandler(BtnAdd_Click);
            // 
            // BtnDelete
            // 
            BtnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            BtnDelete.Location = new System.Drawing.Point(577, 346);
            BtnDelete.Name = "BtnDelete";
            BtnDelete.Size = new System.Drawing.Size(95, 25);
            BtnDelete.TabIndex = 8;
            BtnDelete.Text = "Delete";
            BtnDelete.UseVisualStyleBackColor = true;
            BtnDelete.Click += new System.EventHandler(BtnDelete_Click);
            // 
            // BtnOK
            // 
            BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            BtnOK.Location = new System.Drawing.Point(226, 395);
            BtnOK.Name = "BtnOK";
            BtnOK.Size = new System.Drawing.Size(110, 25);
            BtnOK.TabIndex = 9;
            BtnOK.Text = "OK";
            BtnOK.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            BtnCancel.Location = new System.Drawing.Point(348, 395);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Size = new System.Drawing.Size(110, 25);
            BtnCancel.TabIndex = 10;
            BtnCancel.Text = "Cancel";
            BtnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmCurrency
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = BtnCancel;
            ClientSize = new System.Drawing.Size(684, 432);
            Controls.Add(LblBaseCurrency);
            Controls.Add(EdtBaseCurrency);
            Controls.Add(LsvCurrency);
            Controls.Add(LblName);
            Controls.Add(EdtName);
            Controls.Add(LblFactor);
            Controls.Add(EdtFactor);
            Controls.Add(BtnAdd);
            Controls.Add(BtnDelete);
            Controls.Add(BtnOK);
            Controls.Add(BtnCancel);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            MinimizeBox = false;
            Name = "FrmCurrency";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Currency editor";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
