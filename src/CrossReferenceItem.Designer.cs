namespace BarCode
{
    partial class CrossReferenceItem
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GradientFilledButton cmdOK;
        private GradientFilledButton cmdCancel;
        private System.Windows.Forms.ListView lvItems;
        private System.Windows.Forms.ColumnHeader colItem;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.TextBox txtItem;
        private System.Windows.Forms.Label labelItem;
        private System.Windows.Forms.ColumnHeader colPrefVenderNumber;
        private GradientFilledButton cmdSearch;
        private System.Windows.Forms.Timer timer;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdOK = new GradientFilledButton();
            this.cmdCancel = new GradientFilledButton();
            this.lvItems = new System.Windows.Forms.ListView();
            this.colItem = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.colPrefVenderNumber = new System.Windows.Forms.ColumnHeader();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.labelItem = new System.Windows.Forms.Label();
            this.cmdSearch = new GradientFilledButton();
            this.timer = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(165, 241);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(72, 20);
            this.cmdOK.TabIndex = 4;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(87, 241);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(72, 20);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // lvItems
            // 
            this.lvItems.Columns.Add(this.colItem);
            this.lvItems.Columns.Add(this.colDescription);
            this.lvItems.Columns.Add(this.colPrefVenderNumber);
            this.lvItems.FullRowSelect = true;
            this.lvItems.Location = new System.Drawing.Point(0, 59);
            this.lvItems.Name = "lvItems";
            this.lvItems.Size = new System.Drawing.Size(240, 176);
            this.lvItems.TabIndex = 2;
            this.lvItems.View = System.Windows.Forms.View.Details;
            // 
            // colItem
            // 
            this.colItem.Text = "Item";
            this.colItem.Width = 88;
            // 
            // colDescription
            // 
            this.colDescription.Text = "Description";
            this.colDescription.Width = 130;
            // 
            // colPrefVenderNumber
            // 
            this.colPrefVenderNumber.Text = "Pref. Mfg Number";
            this.colPrefVenderNumber.Width = 113;
            // 
            // txtItem
            // 
            this.txtItem.AcceptsTab = true;
            this.txtItem.Location = new System.Drawing.Point(42, 8);
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new System.Drawing.Size(193, 21);
            this.txtItem.TabIndex = 0;
            this.txtItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItem_KeyPress);
            // 
            // labelItem
            // 
            this.labelItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            this.labelItem.Location = new System.Drawing.Point(1, 8);
            this.labelItem.Name = "labelItem";
            this.labelItem.Size = new System.Drawing.Size(32, 20);
            this.labelItem.Text = "Item:";
            // 
            // cmdSearch
            // 
            this.cmdSearch.Location = new System.Drawing.Point(164, 33);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(72, 20);
            this.cmdSearch.TabIndex = 1;
            this.cmdSearch.Text = "Search";
            this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // CrossReferenceItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.cmdSearch);
            this.Controls.Add(this.txtItem);
            this.Controls.Add(this.labelItem);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.lvItems);
            this.Name = "CrossReferenceItem";
            this.Text = "Cross Reference Item";
            this.Activated += new System.EventHandler(this.CrossReferenceItem_Activated);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
