/*
 * Main menu form. The task buttons each open a dialog held in Globals, Sync uploads inventory
 * counts and reloads the open physical inventory list, and Settings opens its own dialog. Every
 * click handler catches exceptions, resets the cursor and passes the exception to Error.ShowError,
 * so a failure returns the user to this menu. Closing the form needs a Yes from the user.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;

namespace BarCode
{
	public class Nav : MyForm
	{
		private GradientFilledButton buttonPhysical;
		private GradientFilledButton buttonReceivables;
		private GradientFilledButton buttonSynchronize;
		private GradientFilledButton buttonTransfers;
		private GradientFilledButton cmdSettings;

        private GradientFilledButton buttonSalesOrders;

		public Nav()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Tab order is Physical Inventory, Sync, PO Receiving, Sales Orders, Transfers, Settings,
		/// so Sync comes second even though it sits to the right of the first button.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonPhysical = new GradientFilledButton();
			this.buttonReceivables = new GradientFilledButton();
			this.buttonTransfers = new GradientFilledButton();
			this.buttonSynchronize = new GradientFilledButton();
			this.buttonSalesOrders = new GradientFilledButton();
			this.cmdSettings = new GradientFilledButton();
			this.SuspendLayout();
			// 
			// buttonPhysical
			// 
			this.buttonPhysical.Location = new System.Drawing.Point(18, 12);
			this.buttonPhysical.Name = "buttonPhysical";
			this.buttonPhysical.Size = new System.Drawing.Size(153, 30);
			this.buttonPhysical.TabIndex = 0;
			this.buttonPhysical.Text = "&Physical Inventory";
			this.buttonPhysical.Click += new System.EventHandler(this.buttonPhysical_Click);
			// 
			// buttonReceivables
			// 
			this.buttonReceivables.Location = new System.Drawing.Point(18, 49);
			this.buttonReceivables.Name = "buttonReceivables";
			this.buttonReceivables.Size = new System.Drawing.Size(153, 30);
			this.buttonReceivables.TabIndex = 2;
			this.buttonReceivables.Text = "&PO Receiving";
			this.buttonReceivables.Click += new System.EventHandler(this.buttonReceivables_Click);
			// 
			// buttonTransfers
			// 
			this.buttonTransfers.Location = new System.Drawing.Point(18, 123);
			this.buttonTransfers.Name = "buttonTransfers";
			this.buttonTransfers.Size = new System.Drawing.Size(153, 30);
			this.buttonTransfers.TabIndex = 4;
			this.buttonTransfers.Text = "&Transfers";
			this.buttonTransfers.Click += new System.EventHandler(this.buttonTransfers_Click);
			// 
			// buttonSynchronize
			// 
			this.buttonSynchronize.Location = new System.Drawing.Point(177, 12);
			this.buttonSynchronize.Name = "buttonSynchronize";
			this.buttonSynchronize.Size = new System.Drawing.Size(53, 30);
			this.buttonSynchronize.TabIndex = 1;
			this.buttonSynchronize.Text = "S&ync";
			this.buttonSynchronize.Click += new System.EventHandler(this.buttonSynchronize_Click);
			// 
			// buttonSalesOrders
			// 
			this.buttonSalesOrders.Location = new System.Drawing.Point(18, 86);
			this.buttonSalesOrders.Name = "buttonSalesOrders";
			this.buttonSalesOrders.Size = new System.Drawing.Size(153, 30);
			this.buttonSalesOrders.TabIndex = 3;
			this.buttonSalesOrders.Text = "&Sales Orders";
			this.buttonSalesOrders.Click += new System.EventHandler(this.buttonSalesOrders_Click);
			// 
			// cmdSettings
			// 
			this.cmdSettings.Location = new System.Drawing.Point(7, 224);
			this.cmdSettings.Name = "cmdSettings";
			this.cmdSettings.Size = new System.Drawing.Size(84, 21);
			this.cmdSettings.TabIndex = 5;
			this.cmdSettings.Text = "&Settings";
			this.cmdSettings.Click += new System.EventHandler(this.cmdSettings_Click);
			// 
			// Nav
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Controls.Add(this.cmdSettings);
			this.Controls.Add(this.buttonSalesOrders);
			this.Controls.Add(this.buttonSynchronize);
			this.Controls.Add(this.buttonTransfers);
			this.Controls.Add(this.buttonReceivables);
			this.Controls.Add(this.buttonPhysical);
			this.Name = "Nav";
			this.Text = "Digital Barcode";
			this.GotFocus += new System.EventHandler(this.Nav_GotFocus);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Nav_Closing);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Turns Globals.Keyboard off every time this menu gets focus.
		/// </summary>
		private void Nav_GotFocus(object sender, System.EventArgs e)
		{
			Globals.Keyboard.Enabled = false;
		}

		/// <summary>
		/// No is the default button, so confirming by accident keeps the form open; only a Yes lets
		/// the close go ahead.
		/// </summary>
		private void Nav_Closing(object sender, CancelEventArgs e)
		{
			DialogResult dr;

			dr = MessageBox.Show("Are you sure you want to quit?\r\nAll unsent physical inventory data will be lost!", "Quit?", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

			if (dr == DialogResult.No)
			{
				e.Cancel = true;
			}
		}

		private void buttonPhysical_Click(object sender, System.EventArgs e)
		{
			try
			{
				Globals.formPhysical.ShowDialog();		
			}
			catch (Exception ex)
			{
				Error oError = new Error();
				Cursor.Current = Cursors.Default;
				oError.ShowError(ex);
			}
		}

		private void buttonReceivables_Click(object sender, System.EventArgs e)
		{
			try
			{
				Globals.formPOSelect.ShowDialog();		
			}
			catch (Exception ex)
			{
				Error oError = new Error();
				Cursor.Current = Cursors.Default;
				oError.ShowError(ex);
			}
		}

        private void buttonSalesOrders_Click(object sender, System.EventArgs e)
        {
            try
            {
                Globals.formSOSelect.ShowDialog();
            }
            catch (Exception ex)
            {
                Error oError = new Error();
                Cursor.Current = Cursors.Default;
                oError.ShowError(ex);
            }
        }

		private void buttonTransfers_Click(object sender, System.EventArgs e)
		{
			try
			{
				Globals.formTOSelect.ShowDialog();		
			}
			catch (Exception ex)
			{
				Error oError = new Error();
				Cursor.Current = Cursors.Default;
				oError.ShowError(ex);
			}
		}

		/// <summary>
		/// Counts are uploaded before the open summary is fetched, the physical inventory form is
		/// refilled and Globals.CreateTable runs. If any call throws, the steps after it and the
		/// success message are skipped. The cursor is reset before the message box so it does not
		/// stay busy behind it.
		/// </summary>
		private void buttonSynchronize_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{

				Globals.Connection.setPhysicalInventoryCounts(Globals.Login, Globals.CreateInventoryCountData());

				Globals.PhysicalList = Globals.Connection.getOpenPhysicalInventorySummary(Globals.Login);
				Globals.formPhysical.setPhysicalInventoryList();

				Globals.CreateTable();

				Cursor.Current = Cursors.Default;				
				MessageBox.Show("Transfer successful", "Synchronized", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);				
			}
			catch (Exception ex)
			{
				Error oError = new Error();
				Cursor.Current = Cursors.Default;
				oError.ShowError(ex);
			}
		}

		private void cmdSettings_Click(object sender, System.EventArgs e)
		{
			// Unlike the menu's other dialogs, Settings is built anew on each click rather than
			// taken from Globals.
			Settings oSettings = null;
			
			try 
			{                
				oSettings = new Settings();
				oSettings.ShowDialog();
				// A closed dialog is not disposed by itself.
				oSettings.Dispose();
				oSettings = null;
			}
			catch (Exception ex)
			{
				oSettings = null;
				
				Error oError = new Error();				
				Cursor.Current = Cursors.Default;
				oError.ShowError(ex);
			}
		}
	}
}
