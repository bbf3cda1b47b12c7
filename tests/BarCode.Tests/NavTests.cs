/*
 * Checks the Nav menu once the StandIn has a logged-in user. Each menu button must open its
 * screen, and each screen's cancel button must return to Nav. Quitting asks for confirmation
 * first, and Settings shows the connection in use. Handlers are queued in the order the windows
 * appear, and then Nav is shown or clicked to set them off.
 */
using System.Windows.Forms;
using Xunit;

namespace BarCode.Tests
{
    public class NavTests
    {
        [Fact]
        public void EveryMenuButtonOpensItsScreenAndQuittingAsksFirst()
        {
            using (StandIn standIn = new StandIn())
            {
                standIn.LogIn("john");
                Ui.Run(() =>
                {
                    Ui.On<Nav>(nav => Ui.Click(nav, "buttonPhysical"));
                    Ui.On<Physical>(form => Ui.Click(form, "buttonCancel"));
                    Ui.On<Nav>(nav => Ui.Click(nav, "buttonReceivables"));
                    Ui.On<POSelect>(form => Ui.Click(form, "cmdCancel"));
                    Ui.On<Nav>(nav => Ui.Click(nav, "buttonSalesOrders"));
                    Ui.On<SOSelect>(form => Ui.Click(form, "cmdCancel"));
                    Ui.On<Nav>(nav => Ui.Click(nav, "buttonTransfers"));
                    Ui.On<TOSelect>(form => Ui.Click(form, "cmdCancel"));
                    Ui.On<Nav>(nav => nav.Close());
                    // Answering No keeps Nav open, so the next queued handler can close it again,
                    // and the Yes answer then ends ShowDialog.
                    Ui.OnMessage("Are you sure you want to quit?", DialogResult.No);
                    Ui.On<Nav>(nav => nav.Close());
                    Ui.OnMessage("Are you sure you want to quit?", DialogResult.Yes);
                    // Shown last, after every handler is queued; each handler runs when its form
                    // appears.
                    Globals.formNav.ShowDialog();
                });
            }
        }

        [Fact]
        public void SettingsShowsTheConnectionInUse()
        {
            using (StandIn standIn = new StandIn())
            {
                standIn.LogIn("mary");
                Ui.Run(() =>
                {
                    Ui.On<Settings>(settings =>
                    {
                        Assert.Equal("http://" + standIn.Address + "/RAP/dgapiservice.asmx", Ui.Text(settings, "lblServer"));
                        Assert.Equal("DEMO", Ui.Text(settings, "lblCompany"));
                        Assert.Equal("mary", Ui.Text(settings, "lblUser"));
                        Ui.Click(settings, "buttonOk");
                    });
                    Ui.Click(Globals.formNav, "cmdSettings");
                });
            }
        }
    }
}
