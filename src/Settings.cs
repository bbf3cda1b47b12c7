/*
 * Read-only screen: Settings_Load copies the service URL, company ID and user from Globals into
 * three bold value labels, and Ok closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BarCode
{
	/// <summary>
	/// Shows the connection in use: the service address the login settled on, the company and the
	/// user. Nothing here can be changed; the Login screen sets them.
	/// </summary>
	public class Settings : MyForm
	{
		private System.Windows.Forms.Label labelServer;
		private System.Windows.Forms.Label labelCompany;
		private System.Windows.Forms.Label labelUser;
		private System.Windows.Forms.Label lblServer;
		private System.Windows.Forms.Label lblCompany;
		private System.Windows.Forms.Label lblUser;
		private GradientFilledButton buttonOk;

		public Settings()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelServer = new System.Windows.Forms.Label();
			this.labelCompany = new System.Windows.Forms.Label();
			this.labelUser = new System.Windows.Forms.Label();
			this.lblServer = new System.Windows.Forms.Label();
			this.lblCompany = new System.Windows.Forms.Label();
			this.lblUser = new System.Windows.Forms.Label();
			this.buttonOk = new BarCode.GradientFilledButton();
			this.SuspendLayout();
			// 
			// labelServer
			// 
			this.labelServer.Location = new System.Drawing.Point(8, 8);
			this.labelServer.Name = "labelServer";
			this.labelServer.Size = new System.Drawing.Size(224, 20);
			this.labelServer.Text = "Server:";
			// 
			// lblServer
			// 
			this.lblServer.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lblServer.Location = new System.Drawing.Point(8, 28);
			this.lblServer.Name = "lblServer";
			this.lblServer.Size = new System.Drawing.Size(224, 48);
			// 
			// labelCompany
			// 
			this.labelCompany.Location = new System.Drawing.Point(8, 84);
			this.labelCompany.Name = "labelCompany";
			this.labelCompany.Size = new System.Drawing.Size(65, 20);
			this.labelCompany.Text = "Company:";
			// 
			// lblCompany
			// 
			this.lblCompany.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lblCompany.Location = new System.Drawing.Point(76, 84);
			this.lblCompany.Name = "lblCompany";
			this.lblCompany.Size = new System.Drawing.Size(156, 20);
			// 
			// labelUser
			// 
			this.labelUser.Location = new System.Drawing.Point(8, 108);
			this.labelUser.Name = "labelUser";
			this.labelUser.Size = new System.Drawing.Size(65, 20);
			this.labelUser.Text = "User:";
			// 
			// lblUser
			// 
			this.lblUser.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lblUser.Location = new System.Drawing.Point(76, 108);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(156, 20);
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(84, 229);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(72, 20);
			this.buttonOk.TabIndex = 0;
			this.buttonOk.Text = "&Ok";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// Settings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.labelUser);
			this.Controls.Add(this.lblCompany);
			this.Controls.Add(this.labelCompany);
			this.Controls.Add(this.lblServer);
			this.Controls.Add(this.labelServer);
			this.Name = "Settings";
			this.Text = "Settings";
			this.Load += new System.EventHandler(this.Settings_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The values are read in the Load handler only, not each time the form is activated.
		/// </summary>
		private void Settings_Load(object sender, System.EventArgs e)
		{
			lblServer.Text = Globals.Connection.Url;
			lblCompany.Text = Globals.Login.CompanyID;
			lblUser.Text = Globals.Login.User;
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
