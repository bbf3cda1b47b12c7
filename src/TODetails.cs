/*
 * Shows a TO's header and line items, and hands a selected line to the detail-scan form. LoadTO
 * stores the ID and clears the labels and list. For a positive ID it fetches the TO data through
 * Globals.Connection and fills one list row per detail line. The Put Away and Picked buttons both
 * pass the shared Globals.formTOSelect.TOID and the selected row's item code to
 * Globals.formTODetailScans, differing only in the final flag, then show that form modally. Back
 * clears the list and closes the form.
 */
using System;
using System.Web;

using System.Windows.Forms;
using System.Drawing;

using BarCode.DALRETIX;

namespace BarCode
{
	public class TODetails : MyForm
	{
		private int _TOID;
		private System.ComponentModel.IContainer components;
		private GradientFilledButton cmdPutAway;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblTONumber;
		private System.Windows.Forms.ListView lvDetails;
		private System.Windows.Forms.ColumnHeader colItem;
		private System.Windows.Forms.ColumnHeader colQty;
		private System.Windows.Forms.ColumnHeader colWarehouse;
		private System.Windows.Forms.ColumnHeader colBin;
		private GradientFilledButton cmdBack;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ColumnHeader colSrcWarehouse;
		private GradientFilledButton cmdPicked;

		public TODetails()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Clearing first means a zero or negative ID leaves an empty form rather than the previous
		/// TO's values.
		/// </summary>
		public void LoadTO(int TOID)
		{
			this._TOID = TOID;
			this.lvDetails.Items.Clear();
			this.lblTONumber.Text = "";
			this.lblDate.Text = "";
			this.lblDescription.Text = "";

			if (TOID>0) {
				BarCode.DALRETIX.eaCodeType ct = Globals.getEaCodeType(TOID);
				BarCode.DALRETIX.TOData data=Globals.Connection.getTOData(Globals.Login, ct);
				this.lblTONumber.Text=data.TO.Code.Value;
				this.lblDate.Text = data.TODate.Value.ToShortDateString();
				this.lblDescription.Text = data.Description.Value;
				// A null Details array yields no rows. GetUpperBound(0) is the last index, so with
				// three lines i runs from 0 to 2. Each row's Tag holds the item ID, and its
				// subitems follow the column order Qty, Src Whs, Whs, Bin.
				for(int i=0;data.Details!=null && i<=data.Details.GetUpperBound(0);i++) {
					BarCode.DALRETIX.TOLineItemData detail;
					ListViewItem lvItem=new ListViewItem();
					detail=data.Details[i];

					lvItem.Tag=detail.Item.ID.Value;
					lvItem.Text=detail.Item.Code.Value;
					lvItem.SubItems.Add(detail.QtyRemaining.Value.ToString());
					lvItem.SubItems.Add(detail.SrcWarehouse.Value);
					lvItem.SubItems.Add(detail.Warehouse.Value);
					lvItem.SubItems.Add(detail.Bin.Value);
					this.lvDetails.Items.Add(lvItem);
				}
			}


		}

		private void cmdDetails_Click(object sender, System.EventArgs e)
		{
		
		}

		private void lvDetails_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		private void cmdBack_Click(object sender, System.EventArgs e)
		{
			this.lvDetails.Items.Clear();
			this.Close();		
		}

		private void cmdPutAway_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// This runs only when exactly one row is selected. The row's Text, the item code,
				// identifies the line to the scan form.
				if (this.lvDetails.SelectedIndices.Count == 1) 
				{
					Cursor.Current=Cursors.WaitCursor;
					Globals.formTODetailScans.LoadItemDetails(Globals.formTOSelect.TOID,this.lvDetails.Items[this.lvDetails.SelectedIndices[0]].Text, false);
					Cursor.Current=Cursors.Default;
					Globals.formTODetailScans.ShowDialog();
				}
			} 
			catch (Exception ex) 
			{
				
				// Any failure while loading is reported through the Error form. The cursor is
				// reset first so it does not stay busy.
				Error err=new Error();
				Cursor.Current=Cursors.Default;
				err.ShowError(ex);
			}
		
		}

		private void cmdPicked_Click(object sender, System.EventArgs e) 
		{

			
			try 
			{
				if (this.lvDetails.SelectedIndices.Count == 1) 
				{
					Cursor.Current=Cursors.WaitCursor;
					Globals.formTODetailScans.LoadItemDetails(Globals.formTOSelect.TOID,this.lvDetails.Items[this.lvDetails.SelectedIndices[0]].Text, true);
					Cursor.Current=Cursors.Default;
					Globals.formTODetailScans.ShowDialog();
				}
			} 
			catch (Exception ex) 
			{
				
				Error err=new Error();
				Cursor.Current=Cursors.Default;
				err.ShowError(ex);
			}
		}

		#region Windows Form Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.cmdPutAway = new GradientFilledButton();
			this.lblDate = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblTONumber = new System.Windows.Forms.Label();
			this.lvDetails = new System.Windows.Forms.ListView();
			this.colItem = new System.Windows.Forms.ColumnHeader();
			this.colQty = new System.Windows.Forms.ColumnHeader();
			this.colSrcWarehouse = new System.Windows.Forms.ColumnHeader();
			this.colWarehouse = new System.Windows.Forms.ColumnHeader();
			this.colBin = new System.Windows.Forms.ColumnHeader();
			this.cmdBack = new GradientFilledButton();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cmdPicked = new GradientFilledButton();
			this.SuspendLayout();
			// 
			// cmdPutAway
			// 
			this.cmdPutAway.Location = new System.Drawing.Point(90, 245);
			this.cmdPutAway.Name = "cmdPutAway";
			this.cmdPutAway.Size = new System.Drawing.Size(72, 20);
			this.cmdPutAway.TabIndex = 10;
			this.cmdPutAway.Text = "Put Away";
			this.cmdPutAway.Click += new System.EventHandler(this.cmdPutAway_Click);
			// 
			// lblDate
			// 
			this.lblDate.Font = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Bold);
			this.lblDate.Location = new System.Drawing.Point(72, 17);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(165, 15);
			// 
			// lblDescription
			// 
			this.lblDescription.Font = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Bold);
			this.lblDescription.Location = new System.Drawing.Point(72, 34);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(165, 15);
			// 
			// lblTONumber
			// 
			this.lblTONumber.Font = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Bold);
			this.lblTONumber.Location = new System.Drawing.Point(72, 2);
			this.lblTONumber.Name = "lblTONumber";
			this.lblTONumber.Size = new System.Drawing.Size(165, 15);
			// 
			// lvDetails
			// 
			this.lvDetails.Columns.Add(this.colItem);
			this.lvDetails.Columns.Add(this.colQty);
			this.lvDetails.Columns.Add(this.colSrcWarehouse);
			this.lvDetails.Columns.Add(this.colWarehouse);
			this.lvDetails.Columns.Add(this.colBin);
			this.lvDetails.FullRowSelect = true;
			this.lvDetails.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvDetails.Location = new System.Drawing.Point(0, 52);
			this.lvDetails.Name = "lvDetails";
			this.lvDetails.Size = new System.Drawing.Size(240, 189);
			this.lvDetails.TabIndex = 9;
			this.lvDetails.View = System.Windows.Forms.View.Details;
			// 
			// colItem
			// 
			this.colItem.Text = "Item";
			this.colItem.Width = 37;
			// 
			// colQty
			// 
			this.colQty.Text = "Qty";
			this.colQty.Width = 41;
			// 
			// colSrcWarehouse
			// 
			this.colSrcWarehouse.Text = "Src Whs";
			this.colSrcWarehouse.Width = 60;
			// 
			// colWarehouse
			// 
			this.colWarehouse.Text = "Whs";
			this.colWarehouse.Width = 36;
			// 
			// colBin
			// 
			this.colBin.Text = "Bin";
			this.colBin.Width = 28;
			// 
			// cmdBack
			// 
			this.cmdBack.Location = new System.Drawing.Point(168, 245);
			this.cmdBack.Name = "cmdBack";
			this.cmdBack.Size = new System.Drawing.Size(72, 20);
			this.cmdBack.TabIndex = 11;
			this.cmdBack.Text = "Back";
			this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(0, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(77, 17);
			this.label3.Text = "Description:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(0, 17);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 15);
			this.label2.Text = "Date:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(0, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(77, 15);
			this.label1.Text = "TO Number:";
			// 
			// cmdPicked
			// 
			this.cmdPicked.Location = new System.Drawing.Point(12, 245);
			this.cmdPicked.Name = "cmdPicked";
			this.cmdPicked.Size = new System.Drawing.Size(72, 20);
			this.cmdPicked.TabIndex = 17;
			this.cmdPicked.Text = "Picked";
			this.cmdPicked.Click += new System.EventHandler(this.cmdPicked_Click);
			// 
			// TODetails
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Controls.Add(this.cmdPicked);
			this.Controls.Add(this.cmdPutAway);
			this.Controls.Add(this.lblDate);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.lblTONumber);
			this.Controls.Add(this.lvDetails);
			this.Controls.Add(this.cmdBack);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "TODetails";
			this.Text = "TO Details";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
