/*
 * Fills a details list view with the physical inventory count sheets in Globals.PhysicalList and
 * lets the user pick one. The focused row's first column becomes PhysicalInventoryNo. Select opens
 * Globals.formPhysicalScan as a modal dialog only when that number is non-empty, then closes this
 * form; an empty selection turns the prompt label red instead. Regaining focus resets the label
 * colour and disables Globals.Keyboard. The constructor only lays out controls, so the list stays
 * empty until setPhysicalInventoryList runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BarCode
{
	/// <summary>
	/// Form listing the physical inventory count sheets.
	/// </summary>
	public class Physical : MyForm
	{
        #region Constructor

        public Physical()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion

        #region Public properties

        public string PhysicalInventoryNo
        {
            get
            {
                // FocusedItem is null when no row has focus; returning an empty string lets
                // buttonSelect_Click treat that as "nothing chosen" through its Length check.
                if (this.listViewPhysical.FocusedItem == null)
                    return "";
                return this.listViewPhysical.FocusedItem.Text;
            }
        }

        #endregion
        #region Methods

        public void setPhysicalInventoryList()
        {
            // BeginUpdate and EndUpdate stop repainting while columns and rows are rebuilt, and
            // clearing the columns first keeps repeated calls from stacking duplicate headers.
            listViewPhysical.BeginUpdate();
            listViewPhysical.Columns.Clear();
            listViewPhysical.Columns.Add("Inventory No.", 100, HorizontalAlignment.Center);
            listViewPhysical.Columns.Add("Description", 150, HorizontalAlignment.Center);
            listViewPhysical.Columns.Add("Create Date", 150, HorizontalAlignment.Center);
            listViewPhysical.Columns.Add("Adjustment Code", 150, HorizontalAlignment.Center);

            listViewPhysical.Items.Clear();           
            // Each entry gives one row, and its sub-items are added in the same order as the
            // column headers above, so reordering one without the other misaligns the table.
            for (int i = 0; i < Globals.PhysicalList.Length; i++)
            {
                ListViewItem item = new ListViewItem();
                item.Text = Globals.PhysicalList[i].PhysicalInventoryNo;
                item.SubItems.Add(Globals.PhysicalList[i].PhysicalInventoryDescription);
                item.SubItems.Add(Globals.PhysicalList[i].CreateDate);
                item.SubItems.Add(Globals.PhysicalList[i].Adjustment);
                listViewPhysical.Items.Add(item);                
            }
            listViewPhysical.EndUpdate();
        }

        #endregion

        #region Designer-Generated Code

        /// <summary>
        /// The buttonSelect.
        /// </summary>
        private GradientFilledButton buttonSelect;

        /// <summary>
        /// The buttonCancel.
        /// </summary>
        private GradientFilledButton buttonCancel;
        
        /// <summary>
        /// The listViewPhysical.
        /// </summary>
        private System.Windows.Forms.ListView listViewPhysical;

        /// <summary>
        /// The labelSelect.
        /// </summary>
        private System.Windows.Forms.Label labelSelect;

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonSelect = new GradientFilledButton();
            this.buttonCancel = new GradientFilledButton();
            this.labelSelect = new System.Windows.Forms.Label();
            this.listViewPhysical = new System.Windows.Forms.ListView();
            this.SuspendLayout();

            // 
            // buttonSelect
            // 
            this.buttonSelect.Location = new System.Drawing.Point(32, 229);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(72, 20);
            this.buttonSelect.TabIndex = 3;
            this.buttonSelect.Text = "&Select";
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(136, 229);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(72, 20);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "&Exit";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelSelect
            // 
            this.labelSelect.Location = new System.Drawing.Point(32, 8);
            this.labelSelect.Name = "labelSelect";
            this.labelSelect.Size = new System.Drawing.Size(192, 20);
            this.labelSelect.Text = "Select an inventory count sheet";
            //
            // listViewPhysical
            // 
            this.listViewPhysical.FullRowSelect = true;
            this.listViewPhysical.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewPhysical.Location = new System.Drawing.Point(0, 30);
            this.listViewPhysical.Name = "listViewPhysical";
            this.listViewPhysical.Size = new System.Drawing.Size(240, 184);
            this.listViewPhysical.TabIndex = 0;
            this.listViewPhysical.View = System.Windows.Forms.View.Details;
            // 
            // Physical
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.listViewPhysical);            
            this.Controls.Add(this.labelSelect);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSelect);
            this.Name = "Physical";
            this.Text = "Physical Count Sheets";
            this.GotFocus += new System.EventHandler(this.Physical_GotFocus);
            this.ResumeLayout(false);

        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the GotFocus event of the Physical control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Physical_GotFocus(object sender, System.EventArgs e)
        {
            // Undoes the red highlight that a failed Select leaves on the prompt.
            this.labelSelect.ForeColor = SystemColors.ControlText;
            Globals.Keyboard.Enabled = false;
        }

        /// <summary>
        /// Handles the Click event of the buttonSelect control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonSelect_Click(object sender, System.EventArgs e)
        {
            if (this.PhysicalInventoryNo.Length > 0)
            {
                 try
                 {
                     Globals.formPhysicalScan.ShowDialog();
                     // ShowDialog blocks until the scan form closes, so this form closes only
                     // afterwards; if the dialog throws, Close is skipped and the form stays open
                     // behind the error.
                     this.Close();
                 }
                catch (Exception except)
                {
                    Error error = new Error();
                    // Resets the cursor first so a wait cursor does not stay up while the error
                    // message is shown.
                    Cursor.Current = Cursors.Default;
                    error.ShowError(except);
                }
            }
            else
            {
                // The red prompt is the only feedback for an empty selection, and
                // Physical_GotFocus restores its colour.
                this.labelSelect.ForeColor = Color.Firebrick;
            }
        }

        /// <summary>
        /// Handles the Click event of the buttonCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            Close();            
        }
        #endregion
    }
}
