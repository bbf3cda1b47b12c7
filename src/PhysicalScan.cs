/*
 * Records a physical inventory count by scanning items into a chosen warehouse and bin. ShowDialog
 * first gets a location from the shared warehouse/bin picker. Each item entered is then looked up
 * in Globals.Table, and an unknown item gets a new product entry after a prompt. A non-serialized
 * item adds the typed quantity to its per-bin count, while a serialized one switches to the serial
 * box, which adds one per new serial. Counts are keyed by the bin label, the character 0x01 and
 * the warehouse label, so those labels must hold the current location whenever a scan or undo
 * runs.
 */
namespace BarCode
{
	public class PhysicalScan : MyForm
	{
		private System.Windows.Forms.Label labelBin;
		private System.Windows.Forms.TextBox textItem;
		private System.Windows.Forms.Label labelItem;
		private System.Windows.Forms.Label labelSerial;
		private System.Windows.Forms.TextBox textSerial;
		private System.Windows.Forms.Label labelWarehouse;
		private GradientFilledButton buttonNew;
		private GradientFilledButton buttonExit;
		private System.Windows.Forms.TextBox textQty;
		private System.Windows.Forms.Label labelQty;
		private GradientFilledButton buttonClear;
		private System.Windows.Forms.Label labelProgressAbove;
		private System.Windows.Forms.Label labelProgress;
		/// <summary>
		/// Moves focus to the item box once the form is on screen.
		/// </summary>
		private System.Windows.Forms.Timer timerShowDialog;
		private GradientFilledButton cmdCrossRef;
		private GradientFilledButton buttonUndo;
		/// <summary>
		/// Single-step undo record written by SaveUndoState; only the most recent scan can be
		/// undone.
		/// </summary>
		private string _Item;
		private int _Qty;
		private bool _bSerialized;
		private string _Serial;

		public PhysicalScan()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelBin = new System.Windows.Forms.Label();
			this.textItem = new System.Windows.Forms.TextBox();
			this.labelItem = new System.Windows.Forms.Label();
			this.labelSerial = new System.Windows.Forms.Label();
			this.textSerial = new System.Windows.Forms.TextBox();
			this.labelProgressAbove = new System.Windows.Forms.Label();
			this.labelWarehouse = new System.Windows.Forms.Label();
			this.buttonNew = new BarCode.GradientFilledButton();
			this.buttonExit = new BarCode.GradientFilledButton();
			this.textQty = new System.Windows.Forms.TextBox();
			this.labelQty = new System.Windows.Forms.Label();
			this.buttonUndo = new BarCode.GradientFilledButton();
			this.labelProgress = new System.Windows.Forms.Label();
			this.buttonClear = new BarCode.GradientFilledButton();
			this.timerShowDialog = new System.Windows.Forms.Timer();
			this.cmdCrossRef = new BarCode.GradientFilledButton();
			this.SuspendLayout();
			// 
			// labelBin
			// 
			this.labelBin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.labelBin.ForeColor = System.Drawing.Color.Firebrick;
			this.labelBin.Location = new System.Drawing.Point(128, 30);
			this.labelBin.Name = "labelBin";
			this.labelBin.Size = new System.Drawing.Size(104, 20);
			this.labelBin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textItem
			// 
			this.textItem.AcceptsTab = true;
			this.textItem.Location = new System.Drawing.Point(52, 59);
			this.textItem.Name = "textItem";
			this.textItem.Size = new System.Drawing.Size(159, 21);
			this.textItem.TabIndex = 1;
			this.textItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textItem_KeyPress);
			// 
			// labelItem
			// 
			this.labelItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.labelItem.Location = new System.Drawing.Point(7, 59);
			this.labelItem.Name = "labelItem";
			this.labelItem.Size = new System.Drawing.Size(32, 20);
			this.labelItem.Text = "Item:";
			// 
			// labelSerial
			// 
			this.labelSerial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.labelSerial.Location = new System.Drawing.Point(7, 88);
			this.labelSerial.Name = "labelSerial";
			this.labelSerial.Size = new System.Drawing.Size(48, 20);
			this.labelSerial.Text = "Serial #";
			this.labelSerial.Visible = false;
			// 
			// textSerial
			// 
			this.textSerial.AcceptsTab = true;
			this.textSerial.Location = new System.Drawing.Point(52, 88);
			this.textSerial.Name = "textSerial";
			this.textSerial.Size = new System.Drawing.Size(186, 21);
			this.textSerial.TabIndex = 3;
			this.textSerial.Visible = false;
			this.textSerial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textSerial_KeyPress);
			// 
			// labelProgressAbove
			// 
			this.labelProgressAbove.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.labelProgressAbove.ForeColor = System.Drawing.Color.Firebrick;
			this.labelProgressAbove.Location = new System.Drawing.Point(8, 144);
			this.labelProgressAbove.Name = "labelProgressAbove";
			this.labelProgressAbove.Size = new System.Drawing.Size(224, 20);
			// 
			// labelWarehouse
			// 
			this.labelWarehouse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.labelWarehouse.ForeColor = System.Drawing.Color.Firebrick;
			this.labelWarehouse.Location = new System.Drawing.Point(128, 5);
			this.labelWarehouse.Name = "labelWarehouse";
			this.labelWarehouse.Size = new System.Drawing.Size(104, 20);
			this.labelWarehouse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonNew
			// 
			this.buttonNew.Location = new System.Drawing.Point(2, 118);
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.Size = new System.Drawing.Size(72, 20);
			this.buttonNew.TabIndex = 4;
			this.buttonNew.Text = "&Next Bin";
			this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
			// 
			// buttonExit
			// 
			this.buttonExit.Location = new System.Drawing.Point(84, 118);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(72, 20);
			this.buttonExit.TabIndex = 5;
			this.buttonExit.Text = "&Exit";
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// textQty
			// 
			this.textQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.textQty.Location = new System.Drawing.Point(52, 32);
			this.textQty.Name = "textQty";
			this.textQty.Size = new System.Drawing.Size(34, 20);
			this.textQty.TabIndex = 0;
			this.textQty.Text = "1";
			this.textQty.GotFocus += new System.EventHandler(this.textQty_GotFocus);
			this.textQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textQty_KeyPress);
			this.textQty.LostFocus += new System.EventHandler(this.textQty_LostFocus);
			// 
			// labelQty
			// 
			this.labelQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.labelQty.Location = new System.Drawing.Point(7, 33);
			this.labelQty.Name = "labelQty";
			this.labelQty.Size = new System.Drawing.Size(33, 20);
			this.labelQty.Text = "Qty:";
			// 
			// buttonUndo
			// 
			this.buttonUndo.Location = new System.Drawing.Point(166, 165);
			this.buttonUndo.Name = "buttonUndo";
			this.buttonUndo.Size = new System.Drawing.Size(72, 20);
			this.buttonUndo.TabIndex = 7;
			this.buttonUndo.Text = "&Undo";
			this.buttonUndo.Click += new System.EventHandler(this.buttonUndo_Click);
			// 
			// labelProgress
			// 
			this.labelProgress.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.labelProgress.ForeColor = System.Drawing.Color.Firebrick;
			this.labelProgress.Location = new System.Drawing.Point(8, 165);
			this.labelProgress.Name = "labelProgress";
			this.labelProgress.Size = new System.Drawing.Size(152, 20);
			// 
			// buttonClear
			// 
			this.buttonClear.Location = new System.Drawing.Point(166, 118);
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.Size = new System.Drawing.Size(72, 20);
			this.buttonClear.TabIndex = 6;
			this.buttonClear.Text = "&Clear";
			this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
			// 
			// timerShowDialog
			// 
			this.timerShowDialog.Tick += new System.EventHandler(this.timerShowDialog_Tick);
			// 
			// cmdCrossRef
			// 
			this.cmdCrossRef.Location = new System.Drawing.Point(215, 59);
			this.cmdCrossRef.Name = "cmdCrossRef";
			this.cmdCrossRef.Size = new System.Drawing.Size(22, 21);
			this.cmdCrossRef.TabIndex = 2;
			this.cmdCrossRef.Text = "...";
			this.cmdCrossRef.Click += new System.EventHandler(this.cmdCrossRef_Click);
			// 
			// PhysicalScan
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Controls.Add(this.cmdCrossRef);
			this.Controls.Add(this.buttonClear);
			this.Controls.Add(this.labelProgress);
			this.Controls.Add(this.buttonUndo);
			this.Controls.Add(this.textQty);
			this.Controls.Add(this.labelQty);
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.buttonNew);
			this.Controls.Add(this.labelProgressAbove);
			this.Controls.Add(this.textSerial);
			this.Controls.Add(this.labelSerial);
			this.Controls.Add(this.textItem);
			this.Controls.Add(this.labelItem);
			this.Controls.Add(this.labelBin);
			this.Controls.Add(this.labelWarehouse);
			this.Name = "PhysicalScan";
			this.Text = "Physical Item Scan";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PhysicalScan_Closing);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Declared without override, so this version runs only through a PhysicalScan reference.
		/// It returns Cancel without showing the form when no location was chosen.
		/// </summary>
		public System.Windows.Forms.DialogResult ShowDialog()
		{
			if ( NewBin(true) )
			{
				// Opens in the default state: labels from the picker, nothing to undo.
				DefaultState();
				Globals.Keyboard.Enabled = true;

				// Focus is set on the timer tick because the form is not visible yet at this
				// point; the tick disables the timer so it fires once.
				timerShowDialog.Enabled = true;				
				return base.ShowDialog();
			}
			else
				return System.Windows.Forms.DialogResult.Cancel;
		}

		private void timerShowDialog_Tick(object sender, System.EventArgs e)
		{
			timerShowDialog.Enabled = false;
			textItem.Focus();
		}

		private void textItem_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Tab or Enter submits the entry; an empty item box sends focus back to the quantity
			// box instead.
			if ( e.KeyChar == '\t' || e.KeyChar == '\r' )
			{
				if ( textItem.Text == "" )
				{
					textQty.Focus();
					return;
				}

				bool bAdded = false;
				
				// The key is upper-cased, so item codes match regardless of case; a missing key is
				// handled as null below.
				ProductVal product = (ProductVal)Globals.Table[textItem.Text.ToUpper()];
				labelProgressAbove.Text = "";

				if ( product == null )
				{
					Globals.PlaySound(enmSound.eQuestion);
					// Yes makes the new item serialized, No makes it non-serialized, and Cancel
					// drops the scan; No is the default button.
					System.Windows.Forms.DialogResult d = System.Windows.Forms.MessageBox.Show("Item not in count.  Is this item serialized?", 
									"Item not in count", 
									System.Windows.Forms.MessageBoxButtons.YesNoCancel, 
									System.Windows.Forms.MessageBoxIcon.Question, 
									System.Windows.Forms.MessageBoxDefaultButton.Button2);

					if ( d == System.Windows.Forms.DialogResult.Cancel )
					{
						textItem.Text = "";
						textItem.Focus();
						return;
					}
					
					product = new ProductVal();
					
					if ( d == System.Windows.Forms.DialogResult.Yes )
						product.bSerialized = true;
					else
						product.bSerialized = false;

					// Marks the product as created during the count, which lets Clear, a declined
					// serial and Undo remove it again.
					product.bAdded = true;
					
					Globals.Table.Add(textItem.Text.ToUpper(), product);
					bAdded = true;
				}

				if ( product.bSerialized )
				{
					// A serialized item always counts one per serial, so the quantity is locked at
					// 1. The item box is disabled so its text stays as the key that
					// textSerial_KeyPress reads.
					textItem.Enabled = false;
					labelProgress.Text = "Scan the serial number";					
					textQty.Text = "1";

					textQty.Enabled = false;
					labelSerial.Show();
					textSerial.Show();
					textSerial.Focus();
				}
				else
				{
					try
					{
						// Non-numeric text throws into the catch below before any count changes.
						int q = System.Convert.ToInt32(textQty.Text, 10);

						// Example: bin "A1" and warehouse "W" give the key "A1", char 0x01, "W";
						// the entry is created on first use.
						BinWarehouseVal binsq = (BinWarehouseVal)product.BinWarehouse[labelBin.Text+'\x0001'+labelWarehouse.Text];

						if ( binsq == null )
						{
							binsq = new BinWarehouseVal();
							product.BinWarehouse.Add(labelBin.Text+'\x0001'+labelWarehouse.Text, binsq);
						}

						binsq.count += q;

						// Undo stores the parsed quantity, so it subtracts exactly what was added.
						SaveUndoState(textItem.Text, q, false, "");

						labelProgressAbove.Text = textItem.Text;

						if ( bAdded )
						{
							labelProgress.Text = "Added to count sheet";
						}
						else
						{
							labelProgress.Text = "Count = " + binsq.count.ToString() + "   " + product.Unit;
						}
					}
					catch
					{
						labelProgress.Text = "Invalid Qty!\n";
					}

					// The fields reset whether or not the quantity parsed.
					textQty.Text = "1";
					textItem.Text = "";
					textItem.Focus();
				}
			}
		}

		private void textSerial_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ( e.KeyChar == '\t' || e.KeyChar == '\r' )
			{
				if ( textSerial.Text != "" )
				{
					bool bAdded = false;

					// The item box still holds the code because it was disabled when serial mode
					// began; textItem_KeyPress has already put the product in the table.
					ProductVal product = (ProductVal)Globals.Table[textItem.Text.ToUpper()];

					if ( !product.SerialNumber.Contains(textSerial.Text.ToUpper()) )
					{
						System.Windows.Forms.DialogResult d = System.Windows.Forms.MessageBox.Show("Serial number not in count.  Would you like to add?", 
												"Serial number not in count", 
												System.Windows.Forms.MessageBoxButtons.YesNo, 
												System.Windows.Forms.MessageBoxIcon.Question, 
												System.Windows.Forms.MessageBoxDefaultButton.Button1);

						if ( d == System.Windows.Forms.DialogResult.No )
						{
							// Declining removes a product created by this scan only when it has no
							// bin entry yet, then resets the screen.
							if ( product.BinWarehouse.Count == 0 && product.bAdded )
								Globals.Table.Remove(textItem.Text.ToUpper());

							DefaultState();
							return;
						}

						product.SerialNumber.Add(textSerial.Text.ToUpper(), "");
						bAdded = true;
					}

					labelSerial.Hide();
					textSerial.Hide();

					BinWarehouseVal binsq = (BinWarehouseVal)product.BinWarehouse[labelBin.Text+'\x0001'+labelWarehouse.Text];

					if ( binsq == null )
					{
						binsq = new BinWarehouseVal();
						product.BinWarehouse.Add(labelBin.Text+'\x0001'+labelWarehouse.Text, binsq);
					}

					// A serial already scanned in this bin is not counted again, and Undo is
					// turned off.
					if ( binsq.SerialNumbers.Contains(textSerial.Text.ToUpper()) )
					{
						System.Windows.Forms.MessageBox.Show("You have already scanned this item!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
						this.buttonUndo.Enabled = false;
					}
					else
					{
						// Only a serial not yet scanned in this bin is counted.
						binsq.count++;

						// A value of 2 marks a serial added during the count and 1 one already in
						// it; buttonUndo_Click uses 2 to also drop the serial from
						// product.SerialNumber.
						if ( bAdded )
							binsq.SerialNumbers[textSerial.Text.ToUpper()] = 2;
						else
							binsq.SerialNumbers[textSerial.Text.ToUpper()] = 1;

						SaveUndoState(textItem.Text, 1, true, textSerial.Text);
					}

					labelProgressAbove.Text = textItem.Text;

					if ( bAdded )
						labelProgress.Text = "Added   #" + textSerial.Text;
					else
						labelProgress.Text = "#" + textSerial.Text + "   " + product.Unit;

					textQty.Enabled = true;
					textSerial.Text = "";
					textItem.Text = "";
					textItem.Enabled = true;
					textItem.Focus();
				}
			}
		}

		private void buttonNew_Click(object sender, System.EventArgs e)
		{
			// If the picker returns no location, the scan form closes.
			if ( !NewBin() )
				this.Close();
		}

		private void buttonExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void PhysicalScan_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Clears the shared picker's choice so the next opening starts empty.
			Globals.formWarehouseBin.Warehouse = null;
			Globals.formWarehouseBin.Bin = null;
		}

		private void buttonClear_Click(object sender, System.EventArgs e)
		{
			if ( textItem.Text != "" )
			{
				// remove the item from the table if it has no bins

				ProductVal product = null;

				try
				{
					product = (ProductVal)Globals.Table[textItem.Text.ToUpper()];
				}
				catch {}

				// Removes only a serialized product created in this session that never got a bin
				// entry, meaning no serial was accepted.
				if ( product != null && product.bSerialized && product.BinWarehouse.Count == 0 && product.bAdded )
					Globals.Table.Remove(textItem.Text.ToUpper());
			}

			textItem.Text = "";
			textItem.Enabled = true;
			textItem.Focus();

			labelSerial.Hide();
			textSerial.Hide();
			textSerial.Text = "";

			textQty.Enabled = true;
			textQty.Text = "1";		
			// The labels are reloaded from the picker's current choice.
			labelWarehouse.Text = Globals.formWarehouseBin.Warehouse;
			labelBin.Text = Globals.formWarehouseBin.Bin;

			this.buttonUndo.Enabled = false;
		}

		private void buttonUndo_Click(object sender, System.EventArgs e)
		{
			// remove the item from the table if it has no bins
			ProductVal product = (ProductVal)Globals.Table[_Item.ToUpper()];

			// The current labels match the bin of the recorded scan because NewBin resets the
			// screen, which disables Undo.
			BinWarehouseVal binsq = (BinWarehouseVal)product.BinWarehouse[labelBin.Text+'\x0001'+labelWarehouse.Text];
			binsq.count -= _Qty;

			if ( _bSerialized )
			{
				if ( (int)binsq.SerialNumbers[_Serial.ToUpper()] == 2 ) // This was added, not from the count
					product.SerialNumber.Remove(_Serial.ToUpper());

				binsq.SerialNumbers.Remove(_Serial.ToUpper());
			}

			labelProgress.Text = "Undid last scan.   Count = " + binsq.count.ToString();

			// An item created during the count is removed once its total in every bin returns
			// to zero.
			int iTotal = 0;
			// Example: counts of 0 in two bins give a total of 0, so a product created during the
			// count is removed.
			foreach ( BinWarehouseVal bin in product.BinWarehouse.Values )
				iTotal += bin.count;
			if ( iTotal == 0 && product.bAdded )
			{
				Globals.Table.Remove(_Item.ToUpper());

				// If the removed item is the one waiting for a serial, the screen is reset because
				// its table entry is gone.
				if ( _Item.ToUpper() == textItem.Text.ToUpper() && textSerial.Visible )
					DefaultState();
			}

			if ( textSerial.Visible )
				textSerial.Focus();
			else
				textItem.Focus();

			// Stays disabled until the next SaveUndoState call.
			this.buttonUndo.Enabled = false;
		}

		/** Save state for undo button */
		public void SaveUndoState(string Item, int Qty, bool bSerialized, string Serial)
		{
			this.buttonUndo.Enabled = true;
			_Item = Item;
			_Qty = Qty;
			_bSerialized = bSerialized;
			_Serial = Serial;
		}

		public bool NewBin()
		{
			return _NewBin(false);
		}

		/// <summary>
		/// ShowDialog passes true; the Next Bin button uses the parameterless overload.
		/// </summary>
		public bool NewBin(bool initing)
		{
			return _NewBin(initing);
		}

		private bool _NewBin(bool initing)
		{
			bool bRet = true;
			Globals.formWarehouseBin.Warehouse = null;
			Globals.formWarehouseBin.Bin = null;
			try
			{
				// An error from the picker is shown in the Error dialog; the location check below
				// still runs.
				Globals.formWarehouseBin.ShowDialog();
			}
			catch ( System.Exception ex )
			{
				Error e = new Error();
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				e.ShowError(ex);
			}

			// Either value left null counts as cancelled.
			if ( Globals.formWarehouseBin.Warehouse == null || Globals.formWarehouseBin.Bin == null )
				bRet = false;

			// During initial setup ShowDialog resets the screen itself, so the reset is skipped.
			if ( !initing )
				DefaultState();

			return bRet;
		}

		public void DefaultState()
		{
			labelProgressAbove.Text = "";
			labelProgress.Text = "Scan the item";
			textQty.Enabled = true;
			textQty.Text = "1";		
			labelWarehouse.Text = Globals.formWarehouseBin.Warehouse;
			labelBin.Text = Globals.formWarehouseBin.Bin;
			this.buttonUndo.Enabled = false;

			labelSerial.Hide();
			textSerial.Hide();
			textSerial.Text = "";

			textItem.Text = "";
			textItem.Enabled = true;
			textItem.Focus();
		}

		/// <summary>
		/// The box is cleared for typing, and LostFocus puts 1 back if it is left empty.
		/// </summary>
		private void textQty_GotFocus(object sender, System.EventArgs e)
		{
			textQty.Text = "";
		}

		private void textQty_LostFocus(object sender, System.EventArgs e)
		{
			if ( textQty.Text != "" )
			{
				try
				{
					// Only checks the text; the value is parsed again in textItem_KeyPress.
					System.Convert.ToInt32(textQty.Text, 10);
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show("Invalid Qty!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
					textQty.Text = "1";
					textItem.Focus();
				}
			}
			else
				textQty.Text = "1";
		}

		private void textQty_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ( e.KeyChar == '\t' || e.KeyChar == '\r' )
				textItem.Focus();
		}

		private void cmdCrossRef_Click(object sender, System.EventArgs e)
		{
			Globals.formCrossReferenceItem.Init(0, 0);
			Globals.formCrossReferenceItem.ShowDialog();

			// A positive ID means an item was picked. Its code goes through textItem_KeyPress as
			// if Enter were pressed, so it takes the same lookup and counting path.
			if ( Globals.formCrossReferenceItem.ChosenItemID() > 0 )
			{
				textItem.Text = Globals.formCrossReferenceItem.ChosenItem();
				System.Windows.Forms.KeyPressEventArgs kea = new System.Windows.Forms.KeyPressEventArgs('\r');
				textItem_KeyPress(sender, kea);
			}
		}
	}
}
