using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Threading;
using System.Windows.Forms;
using Catwalk;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Joins the program's parts once, as RadioUIApp.Main does, and drives its windows.
/// </summary>
static class App
{
    public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
    public static readonly string StationsFile = Path.Combine(Path.GetTempPath(), "catwalk-tests-stations.txt");
    public const string Stations = "node|0||Test Radio|\nnode|1|0|Jazz|\nnode|2|1|Smooth|http://127.0.0.1:8000/smooth\nnode|3|1|Bebop|http://127.0.0.1:8000/bebop\nconnection|1|Kitchen|5\n";

    static App()
    {
        // Opens the X connection before this process has children, whose signals can break it.
        Application.DoEvents();
        Environment.CurrentDirectory = Bin;
        // The service that the program starts reads this file.
        Environment.SetEnvironmentVariable("RADIOSERVICE_STATIONS", StationsFile);
        RadioUIApp.radioModel = new RadioModel();
    }

    public static RadioModel Model
    {
        get { return RadioUIApp.radioModel; }
    }

    /// <summary>
    /// Opens the window as the program starts with this run mode stored, the renderer search on
    /// loopback and the test stations. A service left running is shut down first.
    /// </summary>
    public static Browser Open(RadioModel.ServiceRunMode mode)
    {
        StopService();
        File.WriteAllText(StationsFile, Stations);
        Network.preference.StoredValue = "127.0.0.1";
        Model.runMode.StoredValue = (int)mode;
        Model.status = RadioController.CreateController(mode);
        Browser browser = new Browser();
        browser.Show();
        return browser;
    }

    /// <summary>
    /// Under Mono, a call that meets the service's exit can fail with IOException, so the service
    /// is given time to go before its status is asked.
    /// </summary>
    public static void StopService()
    {
        try
        {
            Model.admin.RequestShutdown();
            Thread.Sleep(1000);
        }
        catch (RemotingException)
        {
        }
        Pump(() => new EXERadioController().status == RadioController.Status.Stopped);
    }

    public static void Pump(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(20);
        while (!done())
        {
            Assert.True(DateTime.Now < end, "timed out");
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    public static void Call(object owner, string handler, object sender = null, EventArgs e = null)
    {
        owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { sender, e ?? EventArgs.Empty });
    }

    /// <summary>
    /// Answers the next dialog of type T from inside its modal loop, once it shows.
    /// </summary>
    public static void Answer<T>(Action<T> answer) where T : Form
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 100;
        timer.Tick += delegate
        {
            T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (dialog == null)
                return;
            timer.Dispose();
            answer(dialog);
        };
        timer.Start();
    }

    public static void Click(Form dialog, string button)
    {
        Field<Button>(dialog, button).PerformClick();
    }

    public static TreeView Tree(Browser browser)
    {
        return Field<TreeView>(browser, "serviceView");
    }

    public static TreeNode Node(Browser browser, string name)
    {
        return Tree(browser).Nodes.Find(name, true).FirstOrDefault();
    }

    /// <summary>
    /// Opens the window and waits until it shows the service's tree with its connection.
    /// </summary>
    public static Browser Running(RadioModel.ServiceRunMode mode)
    {
        Browser browser = Open(mode);
        Pump(() => Node(browser, "Kitchen") != null);
        return browser;
    }

    /// <summary>
    /// Reads a file that another process still writes.
    /// </summary>
    public static string Read(string path)
    {
        using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            return reader.ReadToEnd();
    }
}
