/*
 * Drives the Login and Error forms through the Ui helpers against a StandIn service and checks
 * what they show and store. Each test queues handlers with Ui.On and Ui.OnMessage before the
 * action that opens the matching window, and Ui.Run runs the whole sequence, so the queued order
 * has to match the order in which forms and message boxes appear. The login test also checks the
 * file that a later Login reads back. The Error test checks the text shown, the details toggle and
 * the log file written under the same folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace BarCode.Tests
{
    public class LoginTests
    {
        [Fact]
        public void EnterInTheLastBoxLogsInOpensTheMenuAndRemembersTheDetails()
        {
            // The handheld's install makes this folder.
            Directory.CreateDirectory("\\My Documents\\DB");
            using (StandIn standIn = new StandIn())
            {
                Ui.Run(() =>
                {
                    Login login = new Login();
                    Ui.Type(login, "UserName", "john");
                    Ui.Type(login, "Password", "john123");
                    Ui.Type(login, "Company", "DEMO");
                    // Queued before the last keystroke: the login opens Nav, this handler closes
                    // it, and the quit prompt that follows is answered Yes so that Run can return.
                    Ui.On<Nav>(nav => nav.Close());
                    Ui.OnMessage("Are you sure you want to quit?", DialogResult.Yes);
                    // The trailing \r is Enter in the last box, and that is what logs in here; no
                    // Login button is clicked.
                    Ui.Type(login, "Server", standIn.Address + "\r");
                });
                // The file holds three lines in this order: user, company, server. The password is
                // not stored.
                Assert.Equal(new[] { "john", "DEMO", standIn.Address }, File.ReadAllLines("\\My Documents\\DB\\Login"));
                // The next start offers them.
                Login next = new Login();
                // A fresh Login reads the saved lines back into its boxes. The three texts are
                // joined with spaces so that one assertion covers all of them.
                Assert.Equal("john DEMO " + standIn.Address, Ui.Text(next, "UserName") + " " + Ui.Text(next, "Company") + " " + Ui.Text(next, "Server"));
            }
        }

        [Fact]
        public void FailedLoginsNameTheFaultyField()
        {
            using (StandIn standIn = new StandIn())
            {
                Ui.Run(() =>
                {
                    // Each call builds a new Login form and checks both the error label and which
                    // box was cleared. The expected texts follow from the sample data that the
                    // StandIn serves.
                    Assert.Equal("Incorrect password", LogIn("john", "wrong", "DEMO", standIn.Address, "Password"));
                    Assert.Equal("Incorrect user name", LogIn("nobody", "john123", "DEMO", standIn.Address, "Password"));
                    Assert.Equal("Company does not exist", LogIn("mary", "mary123", "TEST", standIn.Address, "Password"));
                    Assert.Equal("Missing password", LogIn("john", "", "DEMO", standIn.Address, "Password"));
                    Assert.Equal("Missing server", LogIn("john", "john123", "DEMO", "", "Password"));
                    // Port 1 on loopback is expected to have no listener. That failure opens the
                    // Error dialog, which this handler dismisses, and the label stays empty.
                    Ui.On<Error>(error => Ui.Click(error, "buttonOk"));
                    Assert.Equal("", LogIn("john", "john123", "DEMO", "127.0.0.1:1", "Password"));
                });
            }
        }

        /// <summary>
        /// Clicks Login and returns the error label; the password box must be empty afterwards
        /// only for a wrong password.
        /// </summary>
        private static string LogIn(string user, string password, string company, string server, string cleared)
        {
            Login login = new Login();
            Ui.Type(login, "UserName", user);
            Ui.Type(login, "Password", password);
            Ui.Type(login, "Company", company);
            Ui.Type(login, "Server", server);
            Ui.Click(login, "buttonLogin");
            string label = Ui.Text(login, "labelError");
            // The box named by cleared is expected to be empty only after a wrong password. For
            // every other outcome it must still hold what was typed.
            Assert.Equal(label == "Incorrect password" ? "" : password, Ui.Text(login, cleared));
            return label;
        }

        [Fact]
        public void ErrorDialogShowsTheTaggedTextTogglesTheStackTraceAndLogs()
        {
            // A log past 16 KB is moved aside by the next error; an empty one keeps both here.
            File.Delete("\\My Documents\\DB\\DBCLog.txt");
            // The exception is thrown and caught so that it carries a real stack trace, which the
            // details view must show with this test's name in it.
            Exception thrown = null;
            try
            {
                // Only the text between the RAPEXCEPTION tags is expected in the dialog; the words
                // around them are left out.
                throw new InvalidOperationException("Server said <RAPEXCEPTION>Bin B9 is closed</RAPEXCEPTION> at 10:00");
            }
            catch (Exception ex)
            {
                thrown = ex;
            }
            Ui.Run(() =>
            {
                Ui.On<Error>(error =>
                {
                    Assert.Equal("Error: System.InvalidOperationException", Ui.Text(error, "labelError"));
                    Assert.Equal("Bin B9 is closed", Ui.Text(error, "textBoxError"));
                    // The first click swaps the message for the stack trace and renames the button
                    // to Hide details. The second click brings back the tagged text.
                    Ui.Click(error, "cmdDetails");
                    Assert.StartsWith("Stack trace:\r\n", Ui.Text(error, "textBoxError"));
                    Assert.Contains("ErrorDialogShowsTheTaggedText", Ui.Text(error, "textBoxError"));
                    Assert.Equal("Hide details", Ui.Text(error, "cmdDetails"));
                    Ui.Click(error, "cmdDetails");
                    Assert.Equal("Bin B9 is closed", Ui.Text(error, "textBoxError"));
                    Ui.Click(error, "buttonOk");
                });
                // ShowError is called after its handler is queued, so the handler is waiting when
                // the dialog opens.
                new Error().ShowError(thrown);
                // An opening tag with no closing one shows the whole message.
                Ui.On<Error>(error =>
                {
                    Assert.Equal("Server said <RAPEXCEPTION>Bin B9 is closed", Ui.Text(error, "textBoxError"));
                    Ui.Click(error, "buttonOk");
                });
                new Error().ShowError(new InvalidOperationException("Server said <RAPEXCEPTION>Bin B9 is closed"));
            });
            // The log keeps the raw message with its closing tag, not just the text that was
            // shown.
            Assert.Contains("Bin B9 is closed</RAPEXCEPTION>", File.ReadAllText("\\My Documents\\DB\\DBCLog.txt"));
        }
    }
}
