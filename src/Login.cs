/*
 * Login form that collects a user, password, company and server, checks them with a timestamp call
 * to the web service, and on success opens the navigation dialog. Construction fills the fields
 * from a saved three-line settings file, presets the global login with an empty password, queues a
 * low-priority background call to the service and deletes a lock file. A login click, or Enter or
 * Tab with all four fields filled, tries up to four login variants through the two flags of
 * Globals.SetLogin. A success saves the fields and shows Globals.formNav modally; a failure picks
 * an error text and a focus target from empty fields or the exception message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace BarCode
{
	/// <summary>
	/// Login form used to log into a database and report the sales and inventories. 
	/// </summary>
	public class Login : MyForm
	{

		private GradientFilledButton buttonLogin;

		private System.Windows.Forms.TextBox UserName;
		private System.Windows.Forms.TextBox Password;
		private System.Windows.Forms.TextBox Company;
		private System.Windows.Forms.TextBox Server;
		private System.Windows.Forms.Label labelUserName;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.Label labelCompany;
		private System.Windows.Forms.Label labelServer;
		/// <summary>
		/// Shown only while an attempt runs; it sits where the hidden login button was.
		/// </summary>
		private System.Windows.Forms.Label labelConnecting;
		private System.Windows.Forms.Label labelError;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lvlCopyright;


        /// <summary>
        /// InitializeComponent must run first because LoadSettings writes into the text boxes, and
        /// LoadSettings runs before Login_Load so the focus choice there sees a restored user name.
        /// </summary>
        public Login()
        {
            InitializeComponent();
            if(Globals.formPhysicalScan == null);
            if(Globals.formWarehouseBin == null);
            LoadSettings();
            DeleteLockFile();
        }


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonLogin = new GradientFilledButton();
			this.UserName = new System.Windows.Forms.TextBox();
			this.Password = new System.Windows.Forms.TextBox();
			this.Company = new System.Windows.Forms.TextBox();
			this.Server = new System.Windows.Forms.TextBox();
			this.labelUserName = new System.Windows.Forms.Label();
			this.labelPassword = new System.Windows.Forms.Label();
			this.labelCompany = new System.Windows.Forms.Label();
			this.labelServer = new System.Windows.Forms.Label();
			this.labelConnecting = new System.Windows.Forms.Label();
			this.labelError = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lvlCopyright = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonLogin
            // 
            this.buttonLogin.Location = new System.Drawing.Point(84, 165);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new System.Drawing.Size(72, 20);
            this.buttonLogin.TabIndex = 4;
            this.buttonLogin.Text = "&Login";
            this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
            // 
            // UserName
            // 
            this.UserName.Location = new System.Drawing.Point(62, 13);
            this.UserName.Name = "UserName";
            this.UserName.Size = new System.Drawing.Size(163, 21);
            this.UserName.TabIndex = 0;
            this.UserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // Password
            // 
            this.Password.Location = new System.Drawing.Point(62, 51);
            this.Password.Name = "Password";
            this.Password.PasswordChar = '*';
            this.Password.Size = new System.Drawing.Size(163, 21);
            this.Password.TabIndex = 1;
            this.Password.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // Company
            // 
            this.Company.Location = new System.Drawing.Point(62, 89);
            this.Company.Name = "Company";
            this.Company.Size = new System.Drawing.Size(163, 21);
            this.Company.TabIndex = 2;
            this.Company.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // Server
            // 
            this.Server.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            this.Server.Location = new System.Drawing.Point(62, 127);
            this.Server.Name = "Server";
            this.Server.Size = new System.Drawing.Size(163, 20);
            this.Server.TabIndex = 3;
            this.Server.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // labelUserName
            // 
            this.labelUserName.Location = new System.Drawing.Point(29, 14);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size(35, 20);
            this.labelUserName.Text = "User:";
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new System.Drawing.Point(2, 52);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(65, 20);
            this.labelPassword.Text = "Password:";
            // 
            // labelCompany
            // 
            this.labelCompany.Location = new System.Drawing.Point(3, 90);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.Size = new System.Drawing.Size(65, 20);
            this.labelCompany.Text = "Company:";
            // 
            // labelServer
            // 
            this.labelServer.Location = new System.Drawing.Point(17, 127);
            this.labelServer.Name = "labelServer";
            this.labelServer.Size = new System.Drawing.Size(47, 20);
            this.labelServer.Text = "Server:";
            // 
            // labelConnecting
            // 
            this.labelConnecting.ForeColor = System.Drawing.Color.Firebrick;
            this.labelConnecting.Location = new System.Drawing.Point(32, 166);
            this.labelConnecting.Name = "labelConnecting";
            this.labelConnecting.Size = new System.Drawing.Size(176, 20);
            this.labelConnecting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelConnecting.Visible = false;
            // 
            // labelError
            // 
            this.labelError.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelError.ForeColor = System.Drawing.Color.Firebrick;
            this.labelError.Location = new System.Drawing.Point(8, 149);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(224, 20);
            this.labelError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelError.Visible = false;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(5, 196);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(158, 20);
            this.lblVersion.Text = "Version:";
            // 
            // lvlCopyright
            // 
            this.lvlCopyright.Location = new System.Drawing.Point(4, 218);
            this.lvlCopyright.Name = "lvlCopyright";
            this.lvlCopyright.Size = new System.Drawing.Size(221, 20);
            this.lvlCopyright.Text = "Copyright PriviLix Software Solutions Inc.";
            // 
            // Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.lvlCopyright);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.buttonLogin);
            this.Controls.Add(this.Server);
            this.Controls.Add(this.Company);
            this.Controls.Add(this.Password);
            this.Controls.Add(this.UserName);
            this.Controls.Add(this.labelConnecting);
            this.Controls.Add(this.labelError);
            this.Controls.Add(this.labelUserName);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.labelCompany);
            this.Controls.Add(this.labelServer);
            this.Name = "Login";
            this.Text = "Login - Digital Barcode";
            this.Load += new System.EventHandler(this.Login_Load);
            this.GotFocus += new System.EventHandler(this.Login_GotFocus);
            this.ResumeLayout(false);
        }

		/// <summary>
		/// Main entry point to program. Opens 'login' form.
		/// </summary>
		static void Main()
		{
			if ( OpenLockFile() )
			{
				// The wait cursor set here lasts through startup until Login_Load puts back the
				// default.
				Cursor.Current = Cursors.WaitCursor;
				Application.Run(new Login());
			}
		}

		/// <summary>
		/// Initializes form values when it's loaded.
		/// </summary>
        private void Login_Load(object sender, System.EventArgs e)
        {
            int major = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major;
            int minor = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor;
            int build = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build;
            int revision = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision;

            lblVersion.Text = "Version: " + major.ToString() + "." + minor.ToString() + "." + build.ToString() + "." + revision.ToString() ;

            // The password is never saved, so when a user name was restored focus goes straight to
            // the password box.
            if ( UserName.Text.Length == 0 )
                UserName.Focus();
            else
                Password.Focus();
            Globals.Keyboard.Enabled = true;
            Cursor.Current = Cursors.Default;
        }
		
		/// <summary>
		/// Runs each time the form regains focus, for example after the error dialog or the
		/// navigation dialog closes.
		/// </summary>
		private void Login_GotFocus(object sender, System.EventArgs e)
		{		
			Globals.Keyboard.Enabled = true;
		}

        private void buttonLogin_Click(object sender, System.EventArgs e)
        {
            // Disables input and repaints before the network calls, which block the UI thread
            // until they return or fail.
            HideControls();

            try
            {
                // The login is reset on every click, so a variant chosen by an earlier failed attempt
                // is not carried over. An empty server makes no address, which the catch reports.
                Globals.SetLogin(Server.Text, Company.Text, UserName.Text, Password.Text, false, false);

                try
                {
                    // The flag pairs are tried in order (false,false), (true,false), (false,true),
                    // (true,true), and only a WebException moves on to the next pair. Any other
                    // exception jumps to the outer catch at once, and the fourth attempt has no
                    // guard, so its WebException lands there too.
                    Globals.Connection.getCurrentTimeStamp(Globals.Login);
                }
                catch (System.Net.WebException)
                {
                    Globals.SetLogin(Server.Text, Company.Text, UserName.Text, Password.Text, true, false);
                    try
                    {
                        Globals.Connection.getCurrentTimeStamp(Globals.Login);
                    }
                    catch (System.Net.WebException)
                    {
                        Globals.SetLogin(Server.Text, Company.Text, UserName.Text, Password.Text, false, true);
                        try
                        {
                            Globals.Connection.getCurrentTimeStamp(Globals.Login);
                        }
                        catch (System.Net.WebException)
                        {
                            Globals.SetLogin(Server.Text, Company.Text, UserName.Text, Password.Text, true, true);
                            Globals.Connection.getCurrentTimeStamp(Globals.Login);
                        }
                    }
                }

                this.Refresh();

                // Only user, company and server are written; this runs only after one attempt
                // returned without an exception.
                SaveSettings();
                Cursor.Current = Cursors.Default;
                // ShowDialog blocks until the navigation form closes; closing this form then ends
                // the Application.Run loop started in Main.
                Globals.formNav.ShowDialog();

                this.Close();
            }
            catch (System.Exception ex)
            {
                Cursor.Current = Cursors.Default;
                EnableControls();
                Globals.Keyboard.Enabled = true;
                // Empty fields are checked before the exception text, in the order user, password,
                // company, server, and the first empty one wins: with both password and company
                // empty the label reads "Missing password".
                if ( UserName.Text == "" )
                {
                    labelError.Text = "Missing user name";
                    UserName.Focus();
                }
                else if ( Password.Text == "" )
                {
                    labelError.Text = "Missing password";
                    Password.Focus();
                }
                else if ( Company.Text == "" )
                {
                    labelError.Text = "Missing company";
                    Company.Focus();
                }
                else if ( Server.Text == "" )
                {
                    labelError.Text = "Missing server";
                    Server.Focus();
                }
                else if (ex.Message.IndexOf("Web service refused authentication") != -1)
                {
                    labelError.Text = "Incorrect user name";
                    UserName.Focus();
                }
                else if (ex.Message.IndexOf("Incorrect user or password") != -1)
                {
                    labelError.Text = "Incorrect password";
                    // A wrong password is cleared so the user types it again from scratch.
                    Password.Text = "";
                    Password.Focus();
                }
                else if (ex.Message.IndexOf("does not exist or is not accessible") != -1)
                {
                    labelError.Text = "Company does not exist";
                    Company.Focus();
                }
                else
                {
                    // The label text is emptied because the full error goes to the dialog, yet the
                    // label is still shown below.
                    labelError.Text = "";
                    Error errorMessage = new Error();
                    errorMessage.ShowError(ex);
                    Globals.Keyboard.Enabled = true;
                    Server.Focus();
                }

                labelError.Show();
            }


        }

        /// <summary>
		/// Hides controls when server is being connected to.
		/// </summary>
		private void HideControls()
		{
            buttonLogin.Hide();
            labelError.Hide();
			UserName.Enabled = false;
			Password.Enabled = false;
			Company.Enabled = false;
			Server.Enabled = false;
            labelConnecting.Text = "Authenticating with server . . .";
			labelConnecting.Show();		
			Cursor.Current = Cursors.WaitCursor;
			this.Refresh();			
		}

		/// <summary>
		/// Enables all controls once server has been connected.
		/// </summary>
		private void EnableControls()
		{			
			// Reverses HideControls but leaves labelError hidden; the catch sets its text first
			// and shows it afterwards.
			labelConnecting.Hide();
			UserName.Enabled = true;
			Password.Enabled = true;
			Company.Enabled = true;
			Server.Enabled = true;	
			Cursor.Current = Cursors.Default;
			buttonLogin.Show();
			this.Refresh();
		}

		/// <summary>
		/// Loads user information at form load.
		/// </summary>
		private void LoadSettings()
		{
			try
			{
				// Lines are read in the same order SaveSettings writes them. A missing file or
				// folder throws an IOException, which leaves the fields empty and queues no
				// background call.
				TextReader tr = new StreamReader("\\My Documents\\DB\\Login");
				UserName.Text = tr.ReadLine();
				Company.Text = tr.ReadLine();
				Server.Text = tr.ReadLine();
				tr.Close();
				
				Globals.SetLogin(Server.Text, Company.Text, UserName.Text, "", false, false);
				// Warms the service with the restored user and company while the form shows; the
				// call runs on a pool thread and its errors are ignored.
				ThreadPool.QueueUserWorkItem(CacheWebService);
			}
			catch (IOException)
			{ }
		}


        /// <summary>
        /// Caches the web service with current user and company information at form load.
        /// </summary>
        private void CacheWebService(Object obj)
        {
            // Lowered so the call does not compete with the UI thread, and reset to Normal before
            // the pool thread is handed back.
            Thread.CurrentThread.Priority = ThreadPriority.Lowest;
            try
            {
                Globals.Connection.getCurrentTimeStamp(Globals.Login);
            }
            catch
            { }

            Thread.CurrentThread.Priority = ThreadPriority.Normal;
        }

		/// <summary>
		/// Saves user information after successful login.
		/// </summary>
		private void SaveSettings()
		{
			try
			{
				// The file is overwritten each time, and the using block closes it even if a write
				// throws.
				using (TextWriter tw = new StreamWriter("\\My Documents\\DB\\Login"))
				{
					tw.WriteLine(UserName.Text);
					tw.WriteLine(Company.Text);
					tw.WriteLine(Server.Text);
				}
			}
			catch (IOException)
			{ }
		}

		private static bool OpenLockFile()
		{
			return true;
		}

		/// <summary>
		/// Deletes the lock file preventing more than once instance of Digital Barcode from running at the same time.
		/// </summary>
		private static void DeleteLockFile()
		{
			try
			{
				// File.Delete does not throw when the file is absent; other IO failures, such as a
				// missing folder, are swallowed.
				System.IO.File.Delete("\\My Documents\\DB\\Lock");
			}
			catch (System.IO.IOException)
			{}
		}

		/// <summary>
		/// If 'enter' or 'tab' is pressed, it will move on to the next textbox.
		/// </summary>
		private void textBox_KeyPress(object sender, KeyPressEventArgs e)
		{			
			// Character 9 is Tab and 13 is carriage return, the code Enter sends.
			if (e.KeyChar == 9 || e.KeyChar == 13)
			{
				// With every field filled either key logs in from any box; otherwise focus cycles
				// user, password, company, server and back to user.
				if ( UserName.Text != "" && Password.Text != "" && Company.Text != "" && Server.Text != "" )
				{
                    buttonLogin_Click(sender, e);
					return;
				}
				if (UserName.Focused)
				{
					Password.Focus();
					return;
				}
				if (Password.Focused)
				{
					Company.Focus();
					return;
				}
				if (Company.Focused)
				{
					Server.Focus();
					return;
				}
				if (Server.Focused)
				{
					UserName.Focus();
					return;
				}
			}
		}

		private void Login_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

	}
}
