/*
 * Runs RadioService.exe directly on its own stations file and talks to it through App.Model.admin,
 * the program's remoting proxy. The test checks the loaded content, connections and offsets, the
 * reload after the file changes, logging, and shutdown.
 */
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting;
using CatwalkUtils;
using Xunit;

public class ServiceTests
{
    [Fact]
    public void ServiceAnswersTheProgramThroughTheProxy()
    {
        App.StopService();
        string file = Path.GetTempFileName();
        // Group 7 gets two connections: Desk with offset 3 and Hall with offset 0.
        File.WriteAllText(file, "node|0||Own Radio|\nnode|7|0|Rock|http://127.0.0.1:8000/rock\nconnection|7|Desk|3\nconnection|7|Hall|0\n");
        Process service = Process.Start(new ProcessStartInfo("mono", "RadioService.exe /f \"" + file + "\"") { UseShellExecute = false });
        AdminInterface admin = App.Model.admin;
        App.Pump(() => App.Model.status.status == Catwalk.RadioController.Status.Started);

        Assert.Equal(AdminInterface.Status.Started, admin.status);
        Assert.Equal("Own Radio", admin.ContentTree.Name);
        Assert.Equal("http://127.0.0.1:8000/rock", admin.ContentTreeFrom(7).URL);
        Assert.Equal(new[] { "7" }, admin.currentGroups);
        Assert.Equal(new[] { "Desk", "Hall" }, admin.GetConnections("7"));
        Assert.Equal(3, admin.OffsetOf("7", "Desk"));

        admin.SetOffsetOf("7", "Desk", 9);
        admin.Stop("7", "Hall");
        Assert.Equal(9, admin.OffsetOf("7", "Desk"));
        Assert.Equal(new[] { "Desk" }, admin.GetConnections("7"));

        // Appending a node makes the service reload the file on its next poll, which raises
        // ContentRevision.
        int revision = admin.ContentRevision;
        File.AppendAllText(file, "node|8|0|Pop|http://127.0.0.1:8000/pop\n");
        App.Pump(() => admin.ContentRevision > revision);
        // Pop is the root's second child after Rock, because children keep the order of the file.
        Assert.Equal("Pop", admin.ContentTree.Children[1].Name);

        admin.LoggingEnabled = true;
        admin.SetOffsetOf("7", "Desk", 1);
        Assert.Contains("Offset of Desk set to 1", App.Read(Path.Combine(admin.logFolder, "RadioService.log")));

        admin.RequestShutdown();
        Assert.True(service.WaitForExit(10000));
        // Once the service has exited, the proxy can no longer reach it, so reading status throws.
        Assert.Throws<RemotingException>(() => admin.status);
    }
}
