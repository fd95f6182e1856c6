using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace CatwalkUtils
{
    /// <summary>
    /// The admin state of the radio service. The service publishes one instance over remoting;
    /// the program reaches it through a proxy.
    /// </summary>
    public class AdminInterface : MarshalByRefObject
    {
        public enum Status
        {
            Stopped, Starting, Started, Stopping
        }

        private ContentNode contentTree = new ContentNode();
        // Connection offsets by group ID, then by connection description.
        private Dictionary<string, Dictionary<string, int>> connections = new Dictionary<string, Dictionary<string, int>>();
        private TextWriterTraceListener logListener;

        /// <summary>
        /// Set by RequestShutdown; the hosting service exits once it is set.
        /// </summary>
        public readonly ManualResetEvent ShutdownRequested = new ManualResetEvent(false);

        public Status status { get; set; }

        public int ContentRevision { get; private set; }

        public ContentNode ContentTree
        {
            get { return contentTree; }
        }

        /// <summary>
        /// Replaces the content and its connections; the hosting service calls it.
        /// </summary>
        public void SetContent(ContentNode root, Dictionary<string, Dictionary<string, int>> groups)
        {
            lock (this)
            {
                contentTree = root;
                connections = groups;
                ContentRevision++;
            }
            Trace.WriteLine("Content revision " + ContentRevision);
        }

        public ContentNode ContentTreeFrom(int id)
        {
            return Find(contentTree, id);
        }

        private static ContentNode Find(ContentNode node, int id)
        {
            if (node.ID == id)
                return node;
            foreach (ContentNode child in node.Children)
            {
                ContentNode found = Find(child, id);
                if (found != null)
                    return found;
            }
            return null;
        }

        public string[] currentGroups
        {
            get { lock (this) return connections.Keys.ToArray(); }
        }

        public string[] GetConnections(string groupID)
        {
            lock (this) return Group(groupID).Keys.ToArray();
        }

        /// <summary>
        /// An unknown group or connection has offset 0.
        /// </summary>
        public int OffsetOf(string groupID, string connection)
        {
            int offset;
            lock (this) Group(groupID).TryGetValue(connection, out offset);
            return offset;
        }

        public void SetOffsetOf(string groupID, string connection, int offset)
        {
            lock (this)
            {
                Dictionary<string, int> group = Group(groupID);
                if (!group.ContainsKey(connection))
                    return;
                group[connection] = offset;
            }
            Trace.WriteLine("Offset of " + connection + " set to " + offset);
        }

        /// <summary>
        /// Ends the connection; its group stays listed, so clients see that it is gone.
        /// </summary>
        public void Stop(string groupID, string connection)
        {
            bool stopped;
            lock (this) stopped = Group(groupID).Remove(connection);
            if (stopped)
                Trace.WriteLine("Connection " + connection + " stopped");
        }

        private Dictionary<string, int> Group(string groupID)
        {
            Dictionary<string, int> group;
            if (!connections.TryGetValue(groupID, out group))
                group = new Dictionary<string, int>();
            return group;
        }

        public string logFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Catwalk Radio"); }
        }

        /// <summary>
        /// While on, everything the service traces goes to RadioService.log in logFolder.
        /// </summary>
        public bool LoggingEnabled
        {
            get { return logListener != null; }
            set
            {
                lock (this)
                {
                    if (value == LoggingEnabled)
                        return;
                    if (value)
                    {
                        Directory.CreateDirectory(logFolder);
                        logListener = new TextWriterTraceListener(Path.Combine(logFolder, "RadioService.log"));
                        Trace.AutoFlush = true;
                        Trace.Listeners.Add(logListener);
                        Trace.WriteLine("Logging started " + DateTime.Now);
                    }
                    else
                    {
                        Trace.Listeners.Remove(logListener);
                        logListener.Close();
                        logListener = null;
                    }
                }
            }
        }

        public void RequestShutdown()
        {
            Trace.WriteLine("Shutdown requested");
            status = Status.Stopping;
            ShutdownRequested.Set();
        }

        /// <summary>
        /// The published instance lives as long as the service.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
