/*
 * Drives the main Browser window through the App helpers against a service that reads the test
 * stations file, checking the tree it shows, how the tree follows edits to that file, and the
 * offset, stop and exit commands. Each test opens its own window through App.Open or App.Running,
 * which first shuts down any service left running and rewrites the stations file, and each closes
 * the window at the end. Private controls and handlers are reached by name through reflection.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Catwalk;
using CatwalkUtils;
using Xunit;

public class BrowserTests
{
    [Fact]
    public void StartShowsTheServiceTree()
    {
        Browser browser = App.Open(RadioModel.ServiceRunMode.ApplicationOnly);
        Assert.Equal("Catwalk Radio - Not purchased", browser.Text);
        Assert.StartsWith("Catwalk Radio (Host ", App.Tree(browser).Nodes[0].Text);

        // The content can arrive while the service still reads as starting.
        App.Pump(() => App.Node(browser, "Kitchen") != null && App.Tree(browser).Nodes[0].Text.EndsWith("(Host running)"));
        Assert.Equal("Test Radio (Host running)", App.Tree(browser).Nodes[0].Text);
        // Tree nodes are found by their ID used as the key, so "2" is Smooth, and a station's URL
        // is shown as its tooltip.
        Assert.Equal("http://127.0.0.1:8000/smooth", App.Node(browser, "2").ToolTipText);
        // The connection stands under its group beside the group's stations.
        Assert.Equal("Kitchen (5)", App.Node(browser, "1").Nodes["Kitchen"].Text);
        Assert.Equal("Bebop", App.Node(browser, "1").Nodes["3"].Text);
        browser.Close();
    }

    [Fact]
    public void TreeFollowsTheStationsFile()
    {
        Browser browser = App.Running(RadioModel.ServiceRunMode.ApplicationOnly);
        // Replaces the whole file: Smooth is renamed, Bebop (3) and the Kitchen connection go, and
        // Talk (4) is added directly under the root.
        File.WriteAllText(App.StationsFile, "node|0||Test Radio|\nnode|1|0|Jazz|\nnode|2|1|Smooth Jazz|http://127.0.0.1:8000/smooth\nnode|4|0|Talk|http://127.0.0.1:8000/talk\n");
        App.Pump(() => App.Node(browser, "4") != null);
        Assert.Equal("Smooth Jazz", App.Node(browser, "2").Text);
        Assert.Null(App.Node(browser, "3"));
        browser.Close();
    }

    [Fact]
    public void ApplySetsTheOffsetOfTheSelectedConnection()
    {
        Browser browser = App.Running(RadioModel.ServiceRunMode.ApplicationOnly);
        TextBox offset = App.Field<TextBox>(browser, "currentOffset");
        App.Tree(browser).SelectedNode = App.Node(browser, "Kitchen");
        Assert.Equal("5", offset.Text);

        offset.Text = "42";
        App.Call(browser, "applyOffset_Click");
        // The new offset reaches the service as soon as the handler returns, but the tree text
        // changes only on a later refresh, so that is pumped for.
        Assert.Equal(42, App.Model.admin.OffsetOf("1", "Kitchen"));
        App.Pump(() => App.Node(browser, "Kitchen").Text == "Kitchen (42)");

        // Text that is not a number leaves the stored offset at 42.
        offset.Text = "abc";
        App.Call(browser, "applyOffset_Click");
        Assert.Equal(42, App.Model.admin.OffsetOf("1", "Kitchen"));
        browser.Close();
    }

    [Fact]
    public void ItemStopEndsTheSelectedConnection()
    {
        Browser browser = App.Running(RadioModel.ServiceRunMode.ApplicationOnly);
        App.Tree(browser).SelectedNode = App.Node(browser, "Kitchen");
        App.Call(browser, "stopToolStripMenuItem_Click");
        Assert.Empty(App.Model.admin.GetConnections("1"));
        App.Pump(() => App.Node(browser, "Kitchen") == null);
        browser.Close();
    }

    [Fact]
    public void ExitStopsTheServiceOnlyWhenItRunsWithTheApplication()
    {
        Browser browser = App.Running(RadioModel.ServiceRunMode.ApplicationOnly);
        App.Call(browser, "exitToolStripMenuItem_Click");
        Assert.True(browser.IsDisposed);
        // Gives the service time to exit before its status is asked, as StopService does.
        Thread.Sleep(1000);
        App.Pump(() => App.Model.status.status == RadioController.Status.Stopped);

        // With LoggedInUser, closing the window leaves the service Started, so it has to be shut
        // down explicitly at the end.
        browser = App.Running(RadioModel.ServiceRunMode.LoggedInUser);
        browser.Close();
        Thread.Sleep(1000);
        Assert.Equal(AdminInterface.Status.Started, App.Model.admin.status);
        App.StopService();
    }
}
