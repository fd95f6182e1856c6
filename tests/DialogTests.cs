/*
 * Drives the dialogs that the main window opens from its menu and buttons. Each dialog is answered
 * through App.Answer, which must be armed before the handler is called, because the handler does
 * not return until the dialog's modal loop ends. The answer sets the dialog's fields and clicks
 * one of its buttons. The test then checks what that choice stored: the Run registry entry and run
 * mode, the receipt, the service log, or the network preference.
 */
using System.IO;
using System.Net;
using System.Windows.Forms;
using Catwalk;
using Microsoft.Win32;
using SELREREX;
using Xunit;

public class DialogTests
{
    [Fact]
    public void StartupOptionsMovesTheServiceToTheChosenMode()
    {
        Browser browser = App.Running(RadioModel.ServiceRunMode.ApplicationOnly);
        // LoggedInUser adds a Run entry under the current user that starts RadioService.exe from
        // the program folder in the foreground with /f.
        App.Answer<Preferences>(p => { p.RunPreference = RadioModel.ServiceRunMode.LoggedInUser; App.Click(p, "okButton"); });
        App.Call(browser, "optionsToolStripMenuItem_Click");
        Assert.Equal("\"" + Path.Combine(App.Bin, "RadioService.exe") + "\" /f",
            Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run", "RadioService", null));
        Assert.Equal((int)RadioModel.ServiceRunMode.LoggedInUser, App.Model.runMode.StoredValue);
        App.Pump(() => App.Model.status.status == RadioController.Status.Started);

        App.Answer<Preferences>(p => { p.RunPreference = RadioModel.ServiceRunMode.Off; App.Click(p, "okButton"); });
        App.Call(browser, "optionsToolStripMenuItem_Click");
        Assert.Equal((int)RadioModel.ServiceRunMode.Off, App.Model.runMode.StoredValue);
        // Choosing Off already reads as Stopped when the dialog returns, with no pumping.
        Assert.Equal(RadioController.Status.Stopped, App.Model.status.status);
        browser.Close();
    }

    [Fact]
    public void RegisterStoresTheReceiptThatTheDecoderRefuses()
    {
        Browser browser = App.Open(RadioModel.ServiceRunMode.Manual);
        // Both a typed receipt and an empty one are stored exactly as typed even though the
        // decoder refuses them, and the window keeps offering registration and the buy link.
        foreach (string typed in new[] { "CR-2026-0001-ABCD", "" })
        {
            App.Answer<EnterReceipt>(d => { App.Field<TextBox>(d, "receiptText").Text = typed; App.Click(d, "okButton"); });
            App.Call(browser, "registerButton_Click");
            Assert.Equal(typed, App.Model.rawReceipt.StoredValue);
            Assert.NotEqual(Receipt.ReceiptStatus.Valid, App.Model.receipt.Status());
            Assert.Equal("Register...", App.Field<Button>(browser, "registerButton").Text);
            Assert.True(App.Field<LinkLabel>(browser, "buyURL").Visible);
        }
        browser.Close();
    }

    [Fact]
    public void TroubleshootingSwitchesTheServiceLog()
    {
        Browser browser = App.Running(RadioModel.ServiceRunMode.ApplicationOnly);
        string shown = null;
        // The dialog shows the service's log folder. Ticking logToFile turns logging on in the
        // service, which writes a starting line to RadioService.log in that folder.
        App.Answer<Troubleshooting>(d => { shown = d.logLocation.Text; d.logToFile.Checked = true; App.Click(d, "okButton"); });
        App.Call(browser, "troubleshootingToolStripMenuItem_Click");
        Assert.Equal(App.Model.admin.logFolder, shown);
        Assert.True(App.Model.admin.LoggingEnabled);
        Assert.Contains("Logging started", App.Read(Path.Combine(shown, "RadioService.log")));
        browser.Close();
    }

    [Fact]
    public void TroubleshootingWithoutTheServiceShowsNotAvailable()
    {
        // In Manual mode with no service left running, the dialog has no log folder to show.
        Browser browser = App.Open(RadioModel.ServiceRunMode.Manual);
        string shown = null;
        App.Answer<Troubleshooting>(d => { shown = d.logLocation.Text; App.Click(d, "cancelButton"); });
        App.Call(browser, "troubleshootingToolStripMenuItem_Click");
        Assert.Equal("<not available>", shown);
        browser.Close();
    }

    [Fact]
    public void NetworkOptionsStoresTheChosenInterface()
    {
        Browser browser = App.Open(RadioModel.ServiceRunMode.Manual);
        // Clears the stored choice so that the address checked below can only come from the
        // dialog.
        Network.preference.StoredValue = "";
        App.Answer<NetworkPreferencesForm>(d => { App.Field<ComboBox>(d, "addresses").SelectedItem = "127.0.0.1"; App.Click(d, "okButton"); });
        App.Call(browser, "networkToolStripMenuItem_Click");
        Assert.Equal(IPAddress.Loopback, new Network().Address);

        // Cancel keeps the earlier choice even though the selection was cleared.
        App.Answer<NetworkPreferencesForm>(d => { App.Field<ComboBox>(d, "addresses").SelectedIndex = -1; App.Click(d, "cancelButton"); });
        App.Call(browser, "networkToolStripMenuItem_Click");
        Assert.Equal("127.0.0.1", Network.preference.StoredValue);
        browser.Close();
    }
}
