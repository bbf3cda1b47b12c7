/*
 * Lets the user pick one item when a barcode matched several during PO receiving. The caller fills
 * the list with LoadItemConflict. OK writes the chosen item's ID into
 * Globals.formPOReceiptScan.ItemID and Cancel writes 0, and both then close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BarCode
{
	public class POResolveItem : BarCode.MyForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView lvItems;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.ColumnHeader colItem;
		private System.Windows.Forms.ColumnHeader colDescription;
		private GradientFilledButton cmdCancel;
		private GradientFilledButton cmdOK;

		public POResolveItem()
		{
			InitializeComponent();
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			Globals.formPOReceiptScan.ItemID = 0;
			Close();		
		}

		/// <summary>
		/// Clears earlier rows first. Each row shows the item code and description and keeps the
		/// item ID in Tag for cmdOK_Click. A null Items array leaves the list empty.
		/// </summary>
		public void LoadItemConflict (BarCode.DALRETIX.POReceiptStatus pors)
		{
			System.Windows.Forms.ListViewItem lv;
			int i;

			// clear the list box of its prior items
			lvItems.Items.Clear();

			if (pors.Items != null)
			{
				for (i = 0; i <= pors.Items.GetUpperBound(0); i++)
				{
					// put the appropriate info into the item box
					lv = new ListViewItem();
					lv.Tag = pors.Items[i].Item.ID.Value;
					lv.Text = pors.Items[i].Item.Code.Value;
					lv.SubItems.Add(pors.Items[i].Description.Value);					
					lvItems.Items.Add(lv);
				}
			}
		}

		/// <summary>
		/// Does nothing unless exactly one row is selected, so the form stays open.
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			if (lvItems.SelectedIndices.Count == 1)
			{
				Globals.formPOReceiptScan.ItemID = (int)lvItems.Items[lvItems.SelectedIndices[0]].Tag;
				Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lvItems = new System.Windows.Forms.ListView();
			this.colItem = new System.Windows.Forms.ColumnHeader();
			this.colDescription = new System.Windows.Forms.ColumnHeader();
			this.lblMessage = new System.Windows.Forms.Label();
			this.cmdCancel = new BarCode.GradientFilledButton();
			this.cmdOK = new BarCode.GradientFilledButton();
			this.SuspendLayout();
			// 
			// lvItems
			// 
			this.lvItems.Columns.Add(this.colItem);
			this.lvItems.Columns.Add(this.colDescription);
			this.lvItems.FullRowSelect = true;
			this.lvItems.Location = new System.Drawing.Point(0, 38);
			this.lvItems.Name = "lvItems";
			this.lvItems.Size = new System.Drawing.Size(240, 113);
			this.lvItems.TabIndex = 0;
			this.lvItems.View = System.Windows.Forms.View.Details;
			// 
			// colItem
			// 
			this.colItem.Text = "Item";
			this.colItem.Width = 90;
			// 
			// colDescription
			// 
			this.colDescription.Text = "Description";
			this.colDescription.Width = 130;
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(1, 5);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(236, 30);
			this.lblMessage.Text = "Mulitple items were found for this barcode.  Select the correct one.";
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(87, 157);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(72, 20);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(165, 157);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(72, 20);
			this.cmdOK.TabIndex = 3;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// POResolveItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.lvItems);
			this.Name = "POResolveItem";
			this.Text = "PO Resolve Item";
			this.ResumeLayout(false);
		}
	}
}
