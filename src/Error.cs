/*
 * Logs an exception to a text file, then shows it in a modal dialog. ShowError appends the
 * exception text to the log, stores the exception, turns off the global keyboard and opens the
 * form. The details button then switches the text box between the extracted message and the stack
 * trace of that stored exception.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

namespace BarCode
{
	public class Error : MyForm
	{
		private TextBox textBoxError;
		private Label labelError;
		private GradientFilledButton cmdDetails;
		private GradientFilledButton buttonOk;
		private Exception _ex;
		/// <summary>
		/// False while the text box shows the message, true while it shows the stack trace;
		/// cmdDetails_Click flips it.
		/// </summary>
		private bool _bShowingDetails;

		public Error()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Error));
			this.buttonOk = new BarCode.GradientFilledButton();
			this.textBoxError = new System.Windows.Forms.TextBox();
			this.labelError = new System.Windows.Forms.Label();
			this.cmdDetails = new BarCode.GradientFilledButton();
			this.SuspendLayout();
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(128, 230);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(104, 24);
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "&Ok";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// textBoxError
			// 
			this.textBoxError.Location = new System.Drawing.Point(8, 56);
			this.textBoxError.Multiline = true;
			this.textBoxError.Name = "textBoxError";
			this.textBoxError.ReadOnly = true;
			this.textBoxError.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxError.Size = new System.Drawing.Size(224, 168);
			this.textBoxError.TabIndex = 0;
			// 
			// labelError
			// 
			this.labelError.Location = new System.Drawing.Point(8, 8);
			this.labelError.Name = "labelError";
			this.labelError.Size = new System.Drawing.Size(224, 40);
			this.labelError.Text = "Error: ";
			// 
			// cmdDetails
			// 
			this.cmdDetails.Location = new System.Drawing.Point(8, 230);
			this.cmdDetails.Name = "cmdDetails";
			this.cmdDetails.Size = new System.Drawing.Size(104, 24);
			this.cmdDetails.TabIndex = 1;
			this.cmdDetails.Text = "Show &Details";
			this.cmdDetails.Click += new System.EventHandler(this.cmdDetails_Click);
			// 
			// Error
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Controls.Add(this.cmdDetails);
			this.Controls.Add(this.labelError);
			this.Controls.Add(this.textBoxError);
			this.Controls.Add(this.buttonOk);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Error";
			this.Text = "Digital Barcode";
			this.ResumeLayout(false);
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		public void ShowError(Exception ex)
		{
			// log the error
			try
			{
				if ( !Directory.Exists("\\My Documents\\DB\\") )
					Directory.CreateDirectory("\\My Documents\\DB\\");

				// cap max file size at 16k
				if ( File.Exists("\\My Documents\\DB\\DBCLog.txt") )
				{
					FileInfo f = new FileInfo("\\My Documents\\DB\\DBCLog.txt");

					// Keeps a single backup: once the log passes 16 KB it overwrites DBCLog.0.txt
					// and a fresh DBCLog.txt starts below.
					if ( f.Length > 16*1024 )
					{
						File.Copy("\\My Documents\\DB\\DBCLog.txt", "\\My Documents\\DB\\DBCLog.0.txt", true);
						File.Delete("\\My Documents\\DB\\DBCLog.txt");
					}
				}

				using (TextWriter writer = new StreamWriter("\\My Documents\\DB\\DBCLog.txt", true))
				{
					writer.Write(ex.ToString());
					writer.WriteLine("//---------------------------------");
					writer.WriteLine();
				}
			}
			catch ( IOException ) 
			{
			}

			// Must be set before the dialog opens, since cmdDetails_Click reads it.
			_ex = ex;

			Globals.Keyboard.Enabled = false;
			labelError.Text = "Error: " + _ex.GetType().ToString();
			textBoxError.Text = ExtractExceptionMessage(_ex);
			this.ShowDialog();
		}

		private string ExtractExceptionMessage(Exception ex)
		{
			// Example: for the message "a<RAPEXCEPTION>b</RAPEXCEPTION>", start is 1, end is 16
			// and the tag length is 14, so Substring(15, 1) returns "b".
			int start = ex.Message.IndexOf("<RAPEXCEPTION>");
			int end = ex.Message.IndexOf("</RAPEXCEPTION>");
			int tagLength = "<RAPEXCEPTION>".Length;

			// Without a closing tag after the opening one, the whole message is shown.
			if (start > -1 && end > start)
			{
				return ex.Message.Substring(start + tagLength, end - start - tagLength);
			}
			else
				return ex.Message;
		}

		private void cmdDetails_Click(object sender, System.EventArgs e)
		{
			_bShowingDetails = !_bShowingDetails;
			if ( _bShowingDetails )
			{
				textBoxError.Text = "Stack trace:\r\n" + _ex.StackTrace;
				cmdDetails.Text = "Hide details";
			}
			else
			{
				textBoxError.Text = ExtractExceptionMessage(_ex);
				cmdDetails.Text = "Show Details";
			}
		}
	}
}
