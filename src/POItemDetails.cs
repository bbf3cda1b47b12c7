/*
 * Shows the detail lines of one purchase-order item record, one at a time. LoadItemDetails stores
 * the record and starts the index at -1, so that the first PopulateDetails(true) moves to entry 0.
 * The left and right images step the index back or forward. PopulateDetails itself checks no
 * bounds and relies on the click handlers to keep the index in range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BarCode
{
    /// <summary>
    /// Summary description for POItemDetails.
    /// </summary>
    public class POItemDetails : MyForm
    {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.Label lblDescripion;
        private GradientFilledButton cmdBack;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label lblLineItem;
        private System.Windows.Forms.PictureBox picRight;
        private System.Windows.Forms.PictureBox picLeft;
        private System.Windows.Forms.Label lblQtyRemaining;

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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::BarCode.POItemDetails));
            this.lblItem = new System.Windows.Forms.Label();
            this.lblDescripion = new System.Windows.Forms.Label();
            this.cmdBack = new GradientFilledButton();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.lblLineItem = new System.Windows.Forms.Label();
            this.picRight = new System.Windows.Forms.PictureBox();
            this.picLeft = new System.Windows.Forms.PictureBox();
            this.lblQtyRemaining = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblItem
            // 
            this.lblItem.Location = new System.Drawing.Point(0, 13);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(237, 15);
            this.lblItem.Text = "Item:";
            // 
            // lblDescripion
            // 
            this.lblDescripion.Location = new System.Drawing.Point(0, 28);
            this.lblDescripion.Name = "lblDescripion";
            this.lblDescripion.Size = new System.Drawing.Size(237, 47);
            this.lblDescripion.Text = "Description:";
            // 
            // cmdBack
            // 
            this.cmdBack.Location = new System.Drawing.Point(168, 245);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(72, 20);
            this.cmdBack.TabIndex = 12;
            this.cmdBack.Text = "Back";
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(0, 78);
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.ReadOnly = true;
            this.txtRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemarks.Size = new System.Drawing.Size(240, 161);
            this.txtRemarks.TabIndex = 13;
            this.txtRemarks.Text = "Remarks:";
            // 
            // lblLineItem
            // 
            this.lblLineItem.Location = new System.Drawing.Point(3, 0);
            this.lblLineItem.Name = "lblLineItem";
            this.lblLineItem.Size = new System.Drawing.Size(208, 13);
            this.lblLineItem.Text = "1 of 106 (Line 22)";
            // 
            // picRight
            // 
            this.picRight.Image = ((System.Drawing.Image)(resources.GetObject("picRight.Image")));
            this.picRight.Location = new System.Drawing.Point(230, 0);
            this.picRight.Name = "picRight";
            this.picRight.Size = new System.Drawing.Size(10, 17);
            this.picRight.Click += new System.EventHandler(this.picRight_Click);
            // 
            // picLeft
            // 
            this.picLeft.Image = ((System.Drawing.Image)(resources.GetObject("picLeft.Image")));
            this.picLeft.Location = new System.Drawing.Point(213, 0);
            this.picLeft.Name = "picLeft";
            this.picLeft.Size = new System.Drawing.Size(10, 17);
            this.picLeft.Click += new System.EventHandler(this.picLeft_Click);
            // 
            // lblQtyRemaining
            // 
            this.lblQtyRemaining.Location = new System.Drawing.Point(2, 244);
            this.lblQtyRemaining.Name = "lblQtyRemaining";
            this.lblQtyRemaining.Size = new System.Drawing.Size(160, 15);
            this.lblQtyRemaining.Text = "Qty Remaining:";
            // 
            // POItemDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.picLeft);
            this.Controls.Add(this.picRight);
            this.Controls.Add(this.lblQtyRemaining);
            this.Controls.Add(this.lblLineItem);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.lblDescripion);
            this.Controls.Add(this.lblItem);
            this.Name = "POItemDetails";
            this.Text = "PO Item Details";
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// iCurItem is the zero-based index into objDetails.Details. iTotalItems is the number of
        /// entries.
        /// </summary>
        private int iCurItem;
        private int iTotalItems;

        private BarCode.DALRETIX.POLineItemsDataDetailed objDetails;

        public POItemDetails()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public void LoadItemDetails(BarCode.DALRETIX.POLineItemsDataDetailed pod)
        {
            iCurItem = -1;
            objDetails = pod;

            this.lblItem.Text = objDetails.Item;

            // Upper bound plus one is the entry count: 5 entries give 4 + 1 = 5.
            iTotalItems = objDetails.Details.GetUpperBound(0) + 1;
            PopulateDetails(true);
        }

        private void PopulateDetails(bool bForward)
        {
            string sRemarks;

            if (bForward)
            {
                iCurItem++;
            }
            else
            {
                iCurItem--;
            }

            // With iCurItem 0 and 5 entries, this shows "1 of 5 (Line Item n)", where n is that
            // entry's LineItemNumber.
            lblLineItem.Text = (iCurItem + 1).ToString() + " of " + iTotalItems.ToString() + " (Line Item " + objDetails.Details[iCurItem].LineItemNumber.ToString() + ")";
            lblDescripion.Text = objDetails.Details[iCurItem].Description;
            lblQtyRemaining.Text = "Qty remaining: " + objDetails.Details[iCurItem].QtyRemaining.Value.ToString(); 

            // Builds the text from whichever parts are non-empty. Remarks and notes together are
            // joined by CRLF. When both are empty, the bare "Remarks:" label is shown.
            sRemarks = "";
            if (objDetails.Details[iCurItem].Remarks != "")
            {
                sRemarks = "Remarks: " + objDetails.Details[iCurItem].Remarks;
            }
            if (objDetails.Details[iCurItem].Notes != "")
            {
                if (sRemarks != "") { sRemarks += "\r\n"; }
                sRemarks += "Notes: " + objDetails.Details[iCurItem].Notes;
            }
            if (sRemarks == "") { sRemarks = "Remarks:"; }

            this.txtRemarks.Text = sRemarks;
        }

        private void cmdBack_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void picRight_Click(object sender, System.EventArgs e)
        {
            // This keeps the index in range: with 5 entries and iCurItem 4, nothing happens.
            if (iCurItem < iTotalItems - 1)
            {
                PopulateDetails(true);
            }
        }

        private void picLeft_Click(object sender, System.EventArgs e)
        {
            // At entry 0, stepping back does nothing, so the index never goes below 0.
            if (iCurItem > 0)
            {
                PopulateDetails(false);
            }
        }
    }
}
