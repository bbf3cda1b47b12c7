/*
 * Builds an SO shipping screen: labels for the order number, customer and ship method, a combo box
 * beside the ship-method label, a six-column detail list, and Ship and Back buttons. All state
 * lives in the controls the designer creates. The constructor lays them out through
 * InitializeComponent, and Dispose releases the components container when it has been set.
 */
using System;
using System.Web;

using System.Windows.Forms;
using System.Drawing;

using BarCode.DALRETIX;

namespace BarCode
{
	public class SOShip : MyForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView lvDetails;
		private System.Windows.Forms.ColumnHeader colItem;
		private System.Windows.Forms.ColumnHeader colRemain;
		private System.Windows.Forms.ColumnHeader colShip;
		private System.Windows.Forms.ColumnHeader colWarehouse;
		private System.Windows.Forms.ColumnHeader colBin;
		private GradientFilledButton cmdShip;
		private GradientFilledButton cmdBack;
		private System.Windows.Forms.Label lblCustomer;
		private System.Windows.Forms.Label lblSONumber;
		private System.Windows.Forms.Label lblShipMethod;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.ColumnHeader colSerialNumber;

		public SOShip() {

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		private void lblSONumber_ParentChanged(object sender, System.EventArgs e)
		{
		
		}

		private void lblCustomer_ParentChanged(object sender, System.EventArgs e)
		{
		
		}

		private void lblShipMethod_ParentChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// InitializeComponent sets KeyPreview, so this handler sees key presses before the focused
		/// control does. The switch branches on the P, Delete, S, A and R keys.
		/// </summary>
		private void SOShip_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode) 
			{
				case Keys.P :
					break;

				case Keys.Delete :
					break;

				case Keys.S :
					break;

				case Keys.A :
					break;

				case Keys.R :
					break;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The components container is disposed only when disposing is true. The base form then
		/// releases its own resources.
		/// </summary>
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
			this.lvDetails = new System.Windows.Forms.ListView();
			this.colItem = new System.Windows.Forms.ColumnHeader();
			this.colRemain = new System.Windows.Forms.ColumnHeader();
			this.colShip = new System.Windows.Forms.ColumnHeader();
			this.colWarehouse = new System.Windows.Forms.ColumnHeader();
			this.colBin = new System.Windows.Forms.ColumnHeader();
			this.cmdShip = new GradientFilledButton();
			this.cmdBack = new GradientFilledButton();
			this.lblCustomer = new System.Windows.Forms.Label();
			this.lblSONumber = new System.Windows.Forms.Label();
			this.lblShipMethod = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.colSerialNumber = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// lvDetails
			// 
			this.lvDetails.Columns.Add(this.colItem);
			this.lvDetails.Columns.Add(this.colRemain);
			this.lvDetails.Columns.Add(this.colShip);
			this.lvDetails.Columns.Add(this.colWarehouse);
			this.lvDetails.Columns.Add(this.colBin);
			this.lvDetails.Columns.Add(this.colSerialNumber);
			this.lvDetails.FullRowSelect = true;
			this.lvDetails.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvDetails.Location = new System.Drawing.Point(0, 56);
			this.lvDetails.Name = "lvDetails";
			this.lvDetails.Size = new System.Drawing.Size(240, 186);
			this.lvDetails.TabIndex = 1;
			this.lvDetails.View = System.Windows.Forms.View.Details;
			// 
			// colItem
			// 
			this.colItem.Text = "Item";
			this.colItem.Width = 37;
			// 
			// colRemain
			// 
			this.colRemain.Text = "Remain";
			this.colRemain.Width = 49;
			// 
			// colShip
			// 
			this.colShip.Text = "Ship";
			this.colShip.Width = 39;
			// 
			// colWarehouse
			// 
			this.colWarehouse.Text = "Whs";
			this.colWarehouse.Width = 38;
			// 
			// colBin
			// 
			this.colBin.Text = "Bin";
			this.colBin.Width = 28;
			// 
			// cmdShip
			// 
			this.cmdShip.Location = new System.Drawing.Point(90, 245);
			this.cmdShip.Name = "cmdShip";
			this.cmdShip.Size = new System.Drawing.Size(72, 20);
			this.cmdShip.TabIndex = 2;
			this.cmdShip.Text = "Ship";
			// 
			// cmdBack
			// 
			this.cmdBack.Location = new System.Drawing.Point(168, 245);
			this.cmdBack.Name = "cmdBack";
			this.cmdBack.Size = new System.Drawing.Size(72, 20);
			this.cmdBack.TabIndex = 3;
			this.cmdBack.Text = "Back";
			// 
			// lblCustomer
			// 
			this.lblCustomer.Location = new System.Drawing.Point(0, 15);
			this.lblCustomer.Name = "lblCustomer";
			this.lblCustomer.Size = new System.Drawing.Size(72, 15);
			this.lblCustomer.Text = "Customer";
			this.lblCustomer.ParentChanged += new System.EventHandler(this.lblCustomer_ParentChanged);
			// 
			// lblSONumber
			// 
			this.lblSONumber.Location = new System.Drawing.Point(0, 0);
			this.lblSONumber.Name = "lblSONumber";
			this.lblSONumber.Size = new System.Drawing.Size(100, 15);
			this.lblSONumber.Text = "SO #";
			this.lblSONumber.ParentChanged += new System.EventHandler(this.lblSONumber_ParentChanged);
			// 
			// lblShipMethod
			// 
			this.lblShipMethod.Location = new System.Drawing.Point(0, 30);
			this.lblShipMethod.Name = "lblShipMethod";
			this.lblShipMethod.Size = new System.Drawing.Size(84, 15);
			this.lblShipMethod.Text = "Ship method:";
			this.lblShipMethod.ParentChanged += new System.EventHandler(this.lblShipMethod_ParentChanged);
			// 
			// comboBox1
			// 
			this.comboBox1.Location = new System.Drawing.Point(78, 30);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(159, 22);
			this.comboBox1.TabIndex = 0;
			// 
			// colSerialNumber
			// 
			this.colSerialNumber.Text = "Serial";
			this.colSerialNumber.Width = 38;
			// 
			// SOShip
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.lblShipMethod);
			this.Controls.Add(this.lblSONumber);
			this.Controls.Add(this.lblCustomer);
			this.Controls.Add(this.cmdBack);
			this.Controls.Add(this.cmdShip);
			this.Controls.Add(this.lvDetails);
			this.KeyPreview = true;
			this.Name = "SOShip";
			this.Text = "SO Ship - Digital Barcode";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SOShip_KeyDown);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
