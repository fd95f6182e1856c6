/*
 * Starts two MediaRenderer processes on loopback and checks that the window's Send to menu offers
 * them and sends the selected station to one. Each renderer's standard output is read line by
 * line: its first line signals readiness, and later lines echo the actions it receives. The
 * finally block kills both renderers whether or not the test passes.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Catwalk;
using Xunit;

public class SendToTests
{
    static Process Renderer(string name)
    {
        Process renderer = Process.Start(new ProcessStartInfo("mono", "MediaRenderer.exe \"" + name + "\" 127.0.0.1") { UseShellExecute = false, RedirectStandardOutput = true });
        // The first line comes once it answers searches.
        renderer.StandardOutput.ReadLine();
        return renderer;
    }

    [Fact]
    public void SendToPlaysTheSelectedStationOnTheRenderer()
    {
        Process kitchen = Renderer("Kitchen"), input = Renderer("Catwalk Radio Input");
        try
        {
            Browser browser = App.Running(RadioModel.ServiceRunMode.ApplicationOnly);
            ContextMenuStrip menu = App.Field<ContextMenuStrip>(browser, "iSendToContextMenuStrip");
            // Three items are one renderer entry, a separator and Refresh, because the renderer
            // named Catwalk Radio Input gets no entry.
            App.Pump(() => menu.Items.Count == 3);
            // Waits one more second so that a late answer would still have time to add an item
            // before the list is compared.
            DateTime settle = DateTime.Now.AddSeconds(1);
            App.Pump(() => DateTime.Now > settle);
            Assert.Equal(new[] { "Send to Kitchen", "", "Refresh" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));

            App.Tree(browser).SelectedNode = App.Node(browser, "2");
            App.Call(browser, "SendTo_Clicked", menu.Items[0]);
            // Kitchen receives the transport URI first and Play second.
            Assert.Equal("SetAVTransportURI InstanceID=0 CurrentURI=http://127.0.0.1:8000/smooth CurrentURIMetaData=", kitchen.StandardOutput.ReadLine());
            Assert.Equal("Play InstanceID=0 Speed=1", kitchen.StandardOutput.ReadLine());

            App.Call(browser, "sendToToolStripMenuItem_Click");
            // Refresh drops the renderer entries at once, leaving two items until the search
            // answers again.
            Assert.Equal(2, menu.Items.Count);
            App.Pump(() => menu.Items.Count == 3);
            Assert.Equal("Send to Kitchen", menu.Items[0].Text);

            // A group has no URL to send.
            App.Call(browser, "serviceView_NodeMouseClick", App.Tree(browser), new TreeNodeMouseClickEventArgs(App.Node(browser, "1"), MouseButtons.Right, 1, 0, 0));
            Assert.False(menu.Enabled);

            DeviceFinder finder = App.Field<DeviceFinder>(browser, "deviceFinder");
            browser.Close();
            // Closing the window disposes its device finder, so any later search throws.
            Assert.Throws<ObjectDisposedException>(() => finder.Find("ssdp:all"));
        }
        finally
        {
            kitchen.Kill();
            input.Kill();
        }
    }
}
