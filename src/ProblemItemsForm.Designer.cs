namespace BalanceStock2009
{
    partial class ProblemItemsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.listItems = new Sage.Common.Controls.List();
            this.listColumnStockCode = new Sage.Common.Controls.ListColumn();
            this.listColumnHeaderQty = new Sage.Common.Controls.ListColumn();
            this.listColumnTransQty = new Sage.Common.Controls.ListColumn();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonFix = new System.Windows.Forms.Button();
            this.buttonSelectAll = new System.Windows.Forms.Button();
            this.buttonSwap = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.listItems)).BeginInit();
            this.SuspendLayout();
            // 
            // listItems
            // 
            this.listItems.AllowSort = true;
            this.listItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listItems.BackColor = System.Drawing.SystemColors.Window;
            this.listItems.CardWidth = 300;
            this.listItems.CheckedDisplayMember = "ShouldBeFixed";
            this.listItems.ChildMember = null;
            this.listItems.Columns.AddRange(new Sage.Common.Controls.ListColumn[] {
            this.listColumnStockCode,
            this.listColumnHeaderQty,
            this.listColumnTransQty});
            this.listItems.CustomContextMenu = null;
            this.listItems.FaintHighlightColor = System.Drawing.Color.LightGray;
            this.listItems.GroupMember = null;
            this.listItems.ListPresenter = null;
            this.listItems.Location = new System.Drawing.Point(12, 12);
            this.listItems.Name = "listItems";
            this.listItems.ShowCheckBoxes = true;
            this.listItems.Size = new System.Drawing.Size(496, 226);
            this.listItems.TabIndex = 0;
            this.listItems.TotalText = "Totals";
            // 
            // listColumnStockCode
            // 
            this.listColumnStockCode.AutoSize = true;
            this.listColumnStockCode.Caption = "Stock Code";
            this.listColumnStockCode.DisplayMember = "StockCode";
            this.listColumnStockCode.SavedMementoName = "Stock Code";
            this.listColumnStockCode.Width = 150;
            // 
            // listColumnHeaderQty
            // 
            this.listColumnHeaderQty.Alignment = Sage.Common.Controls.CaptionAlignment.Right;
            this.listColumnHeaderQty.Caption = "Header Qty";
            this.listColumnHeaderQty.ContentAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.listColumnHeaderQty.DisplayMember = "HeaderQuantity";
            this.listColumnHeaderQty.SavedMementoName = "Header Qty";
            this.listColumnHeaderQty.Width = 130;
            // 
            // listColumnTransQty
            // 
            this.listColumnTransQty.Alignment = Sage.Common.Controls.CaptionAlignment.Right;
            this.listColumnTransQty.Caption = "Transaction Qty";
            this.listColumnTransQty.ContentAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.listColumnTransQty.DisplayMember = "TransactionQuantity";
            this.listColumnTransQty.SavedMementoName = "Transaction Qty";
            this.listColumnTransQty.Width = 130;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(433, 244);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonFix
            // 
            this.buttonFix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFix.Location = new System.Drawing.Point(352, 244);
            this.buttonFix.Name = "buttonFix";
            this.buttonFix.Size = new System.Drawing.Size(75, 23);
            this.buttonFix.TabIndex = 4;
            this.buttonFix.Text = "&Fix";
            this.buttonFix.UseVisualStyleBackColor = true;
            this.buttonFix.Click += new System.EventHandler(this.buttonFix_Click);
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSelectAll.Location = new System.Drawing.Point(12, 244);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(75, 23);
            this.buttonSelectAll.TabIndex = 1;
            this.buttonSelectAll.Text = "Select &All";
            this.buttonSelectAll.UseVisualStyleBackColor = true;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // buttonSwap
            // 
            this.buttonSwap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSwap.Location = new System.Drawing.Point(93, 244);
            this.buttonSwap.Name = "buttonSwap";
            this.buttonSwap.Size = new System.Drawing.Size(75, 23);
            this.buttonSwap.TabIndex = 2;
            this.buttonSwap.Text = "S&wap";
            this.buttonSwap.UseVisualStyleBackColor = true;
            this.buttonSwap.Click += new System.EventHandler(this.buttonSwap_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonClear.Location = new System.Drawing.Point(174, 244);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(75, 23);
            this.buttonClear.TabIndex = 3;
            this.buttonClear.Text = "C&lear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // ProblemItemsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(520, 279);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.buttonSwap);
            this.Controls.Add(this.buttonSelectAll);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonFix);
            this.Controls.Add(this.listItems);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ProblemItemsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Incorrect Items";
            ((System.ComponentModel.ISupportInitialize)(this.listItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Sage.Common.Controls.List listItems;
        private Sage.Common.Controls.ListColumn listColumnStockCode;
        private Sage.Common.Controls.ListColumn listColumnHeaderQty;
        private Sage.Common.Controls.ListColumn listColumnTransQty;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonFix;
        private System.Windows.Forms.Button buttonSelectAll;
        private System.Windows.Forms.Button buttonSwap;
        private System.Windows.Forms.Button buttonClear;

    }
}
