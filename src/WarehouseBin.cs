/*
 * Dialog that asks for a warehouse and bin, either typed or scanned into two text boxes in turn,
 * or picked from two combo boxes, and hands the choice back through its public Warehouse and Bin
 * fields before closing. Both lists and the validity check come from walking Globals.Table, whose
 * values are ProductVal objects. UpdateForm resets whichever mode the Scan check box selects. It
 * first runs from a one-shot timer started in ShowDialog, and runs again on Clear, on a mode
 * change and after a failed match.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace BarCode
{
	public class WarehouseBin : MyForm
	{
		/// <summary>
		/// Stays null unless a valid choice is made. It is set only just before Close, so callers
		/// read it after ShowDialog returns.
		/// </summary>
		public string Warehouse;
		public string Bin;

		private System.Windows.Forms.Label labelWarehouse;
		private System.Windows.Forms.TextBox textBoxWarehouse;
		private System.Windows.Forms.TextBox textBoxBin;
		private System.Windows.Forms.CheckBox checkBoxScan;
		private System.Windows.Forms.ComboBox comboBoxWarehouse;
		private System.Windows.Forms.ComboBox comboBoxBin;
		private BarCode.GradientFilledButton buttonReset;
		private System.Windows.Forms.Label labelProgress;
		private System.Windows.Forms.Timer timerShowDialogue;
		private System.Windows.Forms.Label labelBin;

		private void InitializeComponent()
		{
			this.textBoxWarehouse = new System.Windows.Forms.TextBox();
			this.textBoxBin = new System.Windows.Forms.TextBox();
			this.labelWarehouse = new System.Windows.Forms.Label();
			this.labelBin = new System.Windows.Forms.Label();
			this.checkBoxScan = new System.Windows.Forms.CheckBox();
			this.comboBoxWarehouse = new System.Windows.Forms.ComboBox();
			this.comboBoxBin = new System.Windows.Forms.ComboBox();
			this.buttonReset = new BarCode.GradientFilledButton();
			this.labelProgress = new System.Windows.Forms.Label();
			this.timerShowDialogue = new System.Windows.Forms.Timer();
			//---------------------------------------------------------
			this.SuspendLayout();
			//-------------------------------------------------	
			// textBoxWarehouse
			//-------------------------------------------------
			this.textBoxWarehouse.AcceptsTab = true;
			this.textBoxWarehouse.Location = new System.Drawing.Point(78, 64);
			this.textBoxWarehouse.Size = new System.Drawing.Size(152, 21);
			this.textBoxWarehouse.Name = "textBoxWarehouse";
			this.textBoxWarehouse.TabIndex = 6;
			this.textBoxWarehouse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBoxWarehouse_KeyPress);
			//-------------------------------------------------
			//	textBoxBin
			//-------------------------------------------------
			this.textBoxBin.AcceptsTab = true;
			this.textBoxBin.Location = new System.Drawing.Point(78, 112);
			this.textBoxBin.Size = new System.Drawing.Size(152, 21);
			this.textBoxBin.Name = "textBoxBin";
			this.textBoxBin.TabIndex = 5;
			this.textBoxBin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBoxBin_KeyPress);
			//-------------------------------------------------
			//	labelWarehouse
			//-------------------------------------------------
			this.labelWarehouse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.labelWarehouse.Location = new System.Drawing.Point(10, 64);
			this.labelWarehouse.Name = "labelWarehouse";
			this.labelWarehouse.Size = new System.Drawing.Size(65, 20);
			this.labelWarehouse.Text = "Warehouse:";
			//-------------------------------------------------
			//	labelBin
			//-------------------------------------------------
			this.labelBin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.labelBin.Location = new System.Drawing.Point(43, 112);
			this.labelBin.Name = "labelBin";
			this.labelBin.Size = new System.Drawing.Size(24, 20);
			this.labelBin.Text = "Bin:";
			//-------------------------------------------------	
			// checkBoxScan
			//-------------------------------------------------
			this.checkBoxScan.Checked = true;
			this.checkBoxScan.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxScan.Location = new System.Drawing.Point(7, 8);
			this.checkBoxScan.Name = "checkBoxScan";
			this.checkBoxScan.Size = new System.Drawing.Size(63, 20);
			this.checkBoxScan.TabIndex = 2;
			this.checkBoxScan.Text = "Scan";
			this.checkBoxScan.CheckStateChanged += new System.EventHandler(checkBoxScan_CheckStateChanged);
			//-------------------------------------------------	
			// comboBoxWarehouse
			//-------------------------------------------------
			this.comboBoxWarehouse.Enabled = false;
			this.comboBoxWarehouse.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.comboBoxWarehouse.Location = new System.Drawing.Point(78, 61);
			this.comboBoxWarehouse.Size = new System.Drawing.Size(152, 27);
			this.comboBoxWarehouse.Name = "comboBoxWarehouse";
			this.comboBoxWarehouse.TabIndex = 7;
			this.comboBoxWarehouse.Visible = false;
			this.comboBoxWarehouse.SelectedValueChanged += new System.EventHandler(comboBoxWarehouse_SelectedValueChanged);
			//-------------------------------------------------	
			// comboBoxBin
			//-------------------------------------------------
			this.comboBoxBin.Enabled = false;
			this.comboBoxBin.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.comboBoxBin.Location = new System.Drawing.Point(78, 109);
			this.comboBoxBin.Size = new System.Drawing.Size(152, 27);
			this.comboBoxBin.Name = "comboBoxBin";
			this.comboBoxBin.TabIndex = 8;
			this.comboBoxBin.Visible = false;
			this.comboBoxBin.SelectedValueChanged += new System.EventHandler(comboBoxBin_SelectedValueChanged);
			//-------------------------------------------------
			//	buttonReset
			//-------------------------------------------------
			this.buttonReset.Location = new System.Drawing.Point(158, 8);
			this.buttonReset.Size = new System.Drawing.Size(72, 20);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.TabIndex = 1;
			this.buttonReset.Text = "&Clear";
			this.buttonReset.Click += new System.EventHandler(buttonReset_Click);
			//-------------------------------------------------
			//	labelProgress
			//-------------------------------------------------
			this.labelProgress.ForeColor = System.Drawing.Color.Firebrick;
			this.labelProgress.Location = new System.Drawing.Point(8, 152);
			this.labelProgress.Name = "labelProgress";
			this.labelProgress.Size = new System.Drawing.Size(232, 20);
			//-------------------------------------------------
			//	timerShowDialogue
			//-------------------------------------------------
			this.timerShowDialogue.Interval = 1;
			this.timerShowDialogue.Tick += new System.EventHandler(timerShowDialogue_Tick);
			//-------------------------------------------------
			//	WarehouseBin
			//-------------------------------------------------
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Controls.Add(this.labelProgress);
			this.Controls.Add(this.buttonReset);
			this.Controls.Add(this.checkBoxScan);
			this.Controls.Add(this.labelWarehouse);
			this.Controls.Add(this.labelBin);
			this.Controls.Add(this.textBoxBin);
			this.Controls.Add(this.textBoxWarehouse);
			this.Controls.Add(this.comboBoxWarehouse);
			this.Controls.Add(this.comboBoxBin);
			this.Name = "WarehouseBin";
			this.Text = "Physical Warehouse/Bin";
			this.ResumeLayout(false);
		}

		public WarehouseBin()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Hides the base method with new, so a call made through a Form reference skips the timer
		/// and the form is never filled.
		/// </summary>
		public new DialogResult ShowDialog()
		{
			Globals.Keyboard.Enabled = true;
			// UpdateForm is deferred to the timer because base.ShowDialog blocks until the form
			// closes.
			this.timerShowDialogue.Enabled = true;
			return base.ShowDialog();
		}

		private void timerShowDialogue_Tick(object sender, System.EventArgs e)
		{
			// Disabled first so that this one-shot tick does not fire again.
			this.timerShowDialogue.Enabled = false;
			UpdateForm();
		}

		private void checkBoxScan_CheckStateChanged(object sender, System.EventArgs e)
		{
			UpdateForm();
		}

		private void buttonReset_Click(object sender, System.EventArgs e)
		{
			UpdateForm();
		}

		private void textBoxWarehouse_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Tab and Enter both end an entry. An empty box ignores the key and stays on the
			// warehouse step.
			if(e.KeyChar=='\t' || e.KeyChar=='\r')
			{
				if(this.textBoxWarehouse.Text!="")
				{
					this.textBoxWarehouse.Enabled=false;
					this.textBoxBin.Enabled=true;
					this.textBoxBin.Focus();
					this.labelProgress.Text="Scan bin";
				}
			}
		}

		private void textBoxBin_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar=='\t' || e.KeyChar=='\r')
			{
				if(this.textBoxBin.Text!="")
				{
					//Check that this warehouse/bin is valid
					bool bFound=false;
					// Accepts the pair if any ProductVal reports that location. The loop stops at
					// the first hit, and an empty table always ends in the error message.
					System.Collections.IDictionaryEnumerator dicEnum=Globals.Table.GetEnumerator();
					while(dicEnum.MoveNext())
					{
						ProductVal prodVal=((ProductVal)dicEnum.Value);
						if(prodVal.CheckLocation(this.textBoxWarehouse.Text,this.textBoxBin.Text))
						{
							bFound=true;
							break;
						}
					}

					if(bFound)
					{
						this.Warehouse=this.textBoxWarehouse.Text;
						this.Bin=this.textBoxBin.Text;
						Close();
					}
					else
					{
						MessageBox.Show("No Match Found!","Error",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
						// After a miss, UpdateForm clears both boxes and restarts at the warehouse
						// step.
						UpdateForm();
					}
				}
			}
		}

		private void comboBoxWarehouse_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Clearing the list also raises this event, with nothing selected.
			if(this.comboBoxWarehouse.SelectedItem==null)
				return;
			this.labelProgress.Text="Select bin";
			// Cleared before refilling so that bins from a previously chosen warehouse do not
			// remain in the list.
			this.comboBoxBin.Items.Clear();
			System.Collections.IDictionaryEnumerator dicEnum=Globals.Table.GetEnumerator();
			while(dicEnum.MoveNext())
			{
				//Add the warehouse's bins to the combo box
				ProductVal prodVal=((ProductVal)dicEnum.Value);
				if(prodVal.CheckWarehouse(this.comboBoxWarehouse.SelectedItem.ToString()))
					prodVal.AddBinToCombo(ref this.comboBoxBin,this.comboBoxWarehouse.SelectedItem.ToString());
			}
			this.comboBoxBin.Enabled=true;
			this.comboBoxBin.Focus();
		}

		private void comboBoxBin_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// A bin can be selected only after a warehouse is selected. Clearing the bin list
			// also raises this event, with no bin selected.
			if(this.comboBoxBin.SelectedItem==null)
				return;
			this.Warehouse=this.comboBoxWarehouse.SelectedItem.ToString();
			this.Bin=this.comboBoxBin.SelectedItem.ToString();
			Close();
		}

		private void UpdateForm()
		{
			// Rebuilt on every call in either mode, because scan mode also uses its item count to
			// fill in the warehouse automatically.
			this.comboBoxWarehouse.Items.Clear();
			System.Collections.IDictionaryEnumerator dicEnum=Globals.Table.GetEnumerator();
			while(dicEnum.MoveNext())
			{
				//Add warehouse to the combo box
				ProductVal prodVal=((ProductVal)dicEnum.Value);
				prodVal.AddWarehouseToCombo(ref this.comboBoxWarehouse);
			}


			if(!this.checkBoxScan.Checked)
			{
				this.textBoxWarehouse.Hide();
				this.textBoxBin.Hide();
				this.labelProgress.Text="Select warehouse";
				this.comboBoxBin.Enabled=false;
				this.comboBoxBin.Items.Clear();
				this.comboBoxBin.Show();
				this.comboBoxWarehouse.Enabled=true;
				this.comboBoxWarehouse.Show();
				this.comboBoxWarehouse.Focus();
				// Selecting the only warehouse raises SelectedValueChanged, which fills the bin
				// list straight away.
				if(this.comboBoxWarehouse.Items.Count==1)
				{
					this.comboBoxWarehouse.SelectedIndex=0;
				}
			}
			else
			{
				this.comboBoxWarehouse.Hide();
				this.comboBoxBin.Hide();
				this.labelProgress.Text="Scan warehouse";
				this.textBoxBin.Enabled=false;
				this.textBoxBin.Text="";
				this.textBoxBin.Show();
				this.textBoxWarehouse.Enabled=true;
				this.textBoxWarehouse.Text="";
				this.textBoxWarehouse.Show();
				this.textBoxWarehouse.Focus();
				if(this.comboBoxWarehouse.Items.Count==1)
				{
					// With only one warehouse, its name is filled in and Enter is simulated,
					// jumping directly to the bin step.
					this.textBoxWarehouse.Text=this.comboBoxWarehouse.Items[0].ToString();
					this.textBoxWarehouse_KeyPress(this,new KeyPressEventArgs('\r'));
				}
			}
		}
	}
}
