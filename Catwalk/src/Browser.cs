/*
 * Shows the radio service's content tree and its connections in a TreeView, built once and then
 * reconciled in place on every tick of viewRefresh, which first refreshes the controller status.
 * Content nodes carry a ContentNode tag and are keyed by their ID; connection nodes carry a plain
 * object tag, are keyed by their description and hang under their group's node. Apply and Stop
 * read the selected node's Name as the connection and its parent's Name as the group. A
 * DeviceFinder searches for UPnP media renderers, and each one found becomes a "Send to" item in
 * the tree's context menu on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SELREREX;
using System.Collections;
using System.Diagnostics;
using CatwalkUtils;

namespace Catwalk
{
    public partial class Browser : Form
    {
        /// <summary>
        /// Placeholder root shown while the service can't be reached; its empty ContentNode tag
        /// makes updates treat it as content.
        /// </summary>
        private TreeNode noServiceNodes;
        /// <summary>
        /// Raises DeviceFound from its own search; the search only begins when Browser_Load calls
        /// Start and Find.
        /// </summary>
        private DeviceFinder deviceFinder;
        private delegate void DeviceAddedCallback(UPnPDeviceControlPoint cp);
        Network network;

        /// <summary>
        /// Set to the service's ContentRevision after each successful refresh; -1 until the first
        /// one.
        /// </summary>
        int lastContentRevision = -1;

        public Browser()
        {
            InitializeComponent();
            
            // The status suffix comes from ServiceStatus, so a running service controller gives a
            // title ending in "(Service running)".
            noServiceNodes = new TreeNode("Catwalk Radio (" + ServiceStatus(RadioUIApp.radioModel.status) + ")");
            noServiceNodes.Tag = new ContentNode();

            network = new Network();
            deviceFinder = new DeviceFinder(network);
            deviceFinder.DeviceFound += new EventHandler(DeviceFoundEvent);
        }

        /// <summary>
        /// DeviceFound may be raised off the UI thread, so Invoke runs DeviceAdded on the form's
        /// thread, which owns the menu strip; the caller blocks until it returns.
        /// </summary>
        private void DeviceFoundEvent(object device, EventArgs e)
        {
            UPnPDeviceControlPoint cp = device as UPnPDeviceControlPoint;

            DeviceAddedCallback d = new
            DeviceAddedCallback(DeviceAdded);
            this.Invoke(d, new object[] { cp });
        }

        private void DeviceAdded(UPnPDeviceControlPoint cp)
        {
            try
            {
                // Opens the device so its name and services can be read below.
                cp.Open();

                // don't send to self
                if (cp.iName.Equals("Catwalk Radio Input"))
                {
                    return;
                }

                AVTControlPoint control = new AVTControlPoint(
                    cp.GetService("urn:upnp-org:serviceId:AVTransport"));
                ToolStripMenuItem menuItem = new ToolStripMenuItem("Send to " + cp.iName
                    , null, new EventHandler(SendTo_Clicked));
                menuItem.Tag = control;
                
                // Inserting at index 0 keeps the separator and Refresh as the last two items,
                // which sendToToolStripMenuItem_Click relies on when clearing renderers.
                iSendToContextMenuStrip.Items.Insert(0, menuItem);
            }
            catch (Exception ex)
            {
                // Any failure, such as a device without an AVTransport service, is traced and that
                // device simply gets no menu item.
                SELREREX.TBTrace.TraceException(ex);
            }
        }

        /// <summary>
        /// Sets the selected content's URL on the renderer stored in the clicked item's Tag, with
        /// empty metadata, then starts playback; connection nodes and URL-less groups are ignored.
        /// </summary>
        private void SendTo_Clicked(object sender, EventArgs e)
        {
            TreeNode node = serviceView.SelectedNode;
            if(node == null)
                return;

            ContentNode cn = node.Tag as ContentNode;
            if (cn == null)
                return;
            if (cn.URL == null)
                return;

            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;

            AVTControlPoint control = menuItem.Tag as AVTControlPoint;
            control.SetAVTransportURI(cn.URL, "");
            control.Play();
        }

        public static string ServiceStatus(RadioController rc)
        {
            string rs = "";
            // Exact type comparison, so a subclass of either controller gets no prefix; e.g. an
            // EXERadioController that is Stopping gives "Host stopping".
            if (rc.GetType() == typeof(ServiceRadioController))
            {
                rs += "Service ";
            }
            else if (rc.GetType() == typeof(EXERadioController))
            {
                rs += "Host ";
            }

            switch (rc.status)
            {
                case RadioController.Status.Starting:
                    rs += "starting";
                    break;
                case RadioController.Status.Started:
                    rs += "running";
                    break;
                case RadioController.Status.Stopping:
                    rs += "stopping";
                    break;
                case RadioController.Status.Stopped:
                    rs += "stopped";
                    break;
            }

            return rs;
        }

        // Linear search to find node with the right name
        private static TreeNode FindNode(IEnumerator nodes, string name)
        {
            // Compares Name, the node key: the ID for content, the description for connections.
            // Consumes the enumerator and returns the first match or null.
            while (nodes.MoveNext())
            {
                if ((nodes.Current as TreeNode).Name == name)
                {
                    return (nodes.Current as TreeNode);
                }
            }

            return null;
        }

        /// <summary>
        /// Reconciles a view node's children with a content node's children: each one still present
        /// is struck from the copied list, new ones are added with their whole subtree, and
        /// leftovers are removed. E.g. view children 3,5 against content 5,7: 7 is added, 3
        /// removed, 5 kept and recursed into.
        /// </summary>
        private static void UpdateNode(ContentNode content, TreeNode view)
        {
            // copy of the list of current nodes
            ArrayList viewNodes = new ArrayList(view.Nodes);

            foreach (ContentNode cn in content.Children)
            {
                // The key is the content ID as text, the same key AddContentNode used.
                if (view.Nodes.ContainsKey(cn.ID.ToString()))
                {
                    // update i.e. seen before
                    TreeNode tn = null;
                    if ((tn = FindNode(viewNodes.GetEnumerator(), cn.ID.ToString())) != null)
                    {
                        // Not new anymore so remove from list of nodes that must be deleted
                        viewNodes.Remove(tn);
                    }
                }
                else
                {
                    // new group or new item
                    AddContentNode(cn, view.Nodes);
                }
            }

			// The amount of nodes that should be removed are the nodes that were not encountered in the current content list.
			// Delete only content nodes not connection ones
            foreach (TreeNode tn in viewNodes)
            {
                // Connection nodes are left alone here; UpdateConnectionNode adds and removes
                // those.
                if (tn.Tag.GetType() == typeof(ContentNode))
                {
                    view.Nodes.Remove(tn);
                }
            }
            
            // The root (ID 0) title carries the service status; assigning only on change avoids
            // redrawing the node every tick.
            string name = NameForNode(content);
            if (name != view.Text)
            {
                view.Text = name;
            }

            // update sub items
            foreach (TreeNode tn in view.Nodes)
            {
                // Only applies for content nodes, not connection nodes
                if (tn.Tag.GetType() == typeof(ContentNode))
                {
                    // Re-fetches each child's subtree from the admin by parsing its Name as an ID,
                    // so each content node costs one remote call per refresh.
                    UpdateNode(RadioUIApp.radioModel.admin.ContentTreeFrom(Convert.ToInt32(tn.Name)), tn);
                }
            }
        }

        /// <summary>
        /// Same strike-off pattern as UpdateNode, applied to the connections the admin reports for
        /// one group.
        /// </summary>
        private static void UpdateConnectionNode(string groupID, TreeNode view)
        {
            // copy of the list of current nodes
            ArrayList viewNodes = new ArrayList(view.Nodes);

            foreach (string desc in RadioUIApp.radioModel.admin.GetConnections(groupID))
            {
                if (view.Nodes.ContainsKey(desc))
                {
                    // update i.e. seen before
                    AddConnectionToNode(Convert.ToInt32(groupID), desc, view.TreeView.Nodes);
                    TreeNode tn = null;
                    if ((tn = FindNode(viewNodes.GetEnumerator(), desc)) != null)
                    {
                        // Not new anymore so remove from list of nodes that must be deleted
                        viewNodes.Remove(tn);
                    }
                }
                else
                {
                    // new connection
                    AddConnectionToNode(ref view, desc);
                }
            }

            // Connections that the service no longer reports are removed; the group's content
            // nodes are UpdateNode's.
            foreach (TreeNode tn in viewNodes)
            {
                // it's gone
                if (tn.Tag.GetType() != typeof(ContentNode))
                    view.Nodes.Remove(tn);
            }
        }

        /// <summary>
        /// The first call builds the tree; later calls update it in place so selection survives.
        /// Any RemotingException from the admin calls lands in the catch.
        /// </summary>
        private void RefreshTreeView()
        {
            try
            {
                ContentNode contentNode = RadioUIApp.radioModel.admin.ContentTree;

                if (serviceView.Nodes.Count == 0)
                {
                    AddContentNode(contentNode, serviceView.Nodes);
                }
                else
                {
                    // perform smart update
                    UpdateNode(contentNode, serviceView.Nodes[0]);
                }

                // Runs every refresh, so branches the user collapses are expanded again on the
                // next tick.
                serviceView.Nodes[0].ExpandAll();
                serviceView.ShowNodeToolTips = true;

                lastContentRevision = RadioUIApp.radioModel.admin.ContentRevision;

                // Connections are refreshed only after content, since the group nodes they attach
                // to must already exist.
                RefreshConnections(serviceView.Nodes);
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
                // The placeholder is rebuilt when the tree is empty, the service isn't Started, or
                // the root has children; a childless root while the status says Started is kept as
                // it is.
                if (serviceView.Nodes.Count == 0 || RadioUIApp.radioModel.status.status != RadioController.Status.Started || serviceView.Nodes[0].Nodes.Count > 0)
                {
                    serviceView.Nodes.Clear();
                    noServiceNodes = new TreeNode("Catwalk Radio (" + ServiceStatus(RadioUIApp.radioModel.status) + ")");
                    noServiceNodes.Tag = new ContentNode();
                    serviceView.Nodes.Add(noServiceNodes);
                }
            }
        }

        private static void RefreshConnections(TreeNodeCollection nodes)
        {
            try
            {
                // Groups with no node in the tree are skipped; Find searches all levels by key. A
                // remoting failure midway leaves the earlier groups updated.
                foreach (string id in RadioUIApp.radioModel.admin.currentGroups)
                {
                    TreeNode[] groupNodes = nodes.Find(id, true);
                    if (groupNodes.Length > 0)
                    {
                        UpdateConnectionNode(id, groupNodes[0]);
                    }
                }
            }
            catch (System.Runtime.Remoting.RemotingException) { return; }
        }

        public static string NameForNode(ContentNode cn)
        {
            // ID 0 is the root, whose title adds the status, e.g. name "X" with a running host
            // controller gives "X (Host running)".
            if (cn.ID == 0)
            {
                return cn.Name + " (" + ServiceStatus(RadioUIApp.radioModel.status) + ")";
            }
            else
            {
                return cn.Name;
            }
        }

        public static string ToolTipForNode(ContentNode cn)
        {
            // Null for content without a URL, in which case AddContentNode leaves the tooltip
            // empty.
            return cn.URL;
        }

        private void RefreshOffsetControls()
        {
            TreeNode node = serviceView.SelectedNode;
            if (node == null)
                return;

            ContentNode cn = node.Tag as ContentNode;
            // Content nodes have no offset, so the controls are disabled; with no selection they
            // keep their last state.
            if (cn != null)
            {
                currentOffset.Enabled = false;
                applyOffset.Enabled = false;
                return;
            }

            // Any non-content node is treated as a connection: the parent's Name is the group ID
            // and its own Name the description.
            int offset = RadioUIApp.radioModel.admin.OffsetOf(node.Parent.Name, node.Name);
            currentOffset.Text = offset.ToString();
            currentOffset.Enabled = true;
            applyOffset.Enabled = true;
        }

        private static void AddConnectionToNode(int aID, string description, TreeNodeCollection tn)
        {
            // Searches the whole tree for the group node by ID; if none is found nothing happens.
            TreeNode[] t = tn.Find(aID.ToString(), true);
            if (t.Length > 0)
            {
                if (!t[0].Nodes.ContainsKey(description))
                {
                    t[0].Nodes.Add(description, description);
                }

                // Title is the description plus the current offset, e.g. "desc (250)".
                string nodeTitle = (description + " (" + RadioUIApp.radioModel.admin.OffsetOf(aID.ToString(), description).ToString() + ")");

				// Only update if there was actually a change.  Otherwise the treeview resets, causing weird behavior.
                if (t[0].Nodes[description].Text.Equals(nodeTitle) == false)
                {
                    t[0].Nodes[description].Text = nodeTitle;
                    // A plain object tag marks the node as a connection for UpdateNode's type
                    // checks.
                    t[0].Nodes[description].Tag = new Object();
                }
            }
        }

        private static void AddConnectionToNode(ref TreeNode node, string description)
        {
            if (!node.Nodes.ContainsKey(description))
            {
                node.Nodes.Add(description, description);
            }
            node.Nodes[description].Text = (description + " (" + RadioUIApp.radioModel.admin.OffsetOf(node.Name, description).ToString() + ")");
            node.Nodes[description].Tag = new object();
            // Expands the group so a newly added connection is visible.
            node.Expand();
        }

        public static TreeNode AddContentNode(ContentNode cn, TreeNodeCollection tn)
        {
            // Keyed by the ID as text so ContainsKey and Find can locate it later; children are
            // added recursively below.
            TreeNode t = tn.Add(cn.ID.ToString(), NameForNode(cn));
            t.Tag = cn;
            
            string tt = ToolTipForNode(cn);
            if (tt != null)
            {
                t.ToolTipText = tt;
            }

            foreach (ContentNode child in cn.Children)
            {
                AddContentNode(child, t.Nodes);
            }

            return t;
        }

       private void serviceView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            RefreshOffsetControls();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Preferences p = new Preferences();

            // Pre-fills the dialog with the stored run mode.
            p.RunPreference = (RadioModel.ServiceRunMode)RadioUIApp.radioModel.runMode.StoredValue;

            DialogResult result = p.ShowDialog();

            if(result != DialogResult.OK)
                return;

            // Manual mode is only stored; the current controller keeps running as it is.
            if (p.RunPreference == RadioModel.ServiceRunMode.Manual)
            {
                RadioUIApp.radioModel.runMode.StoredValue =(int) p.RunPreference;
                return;
            }

            // A different mode replaces the controller: stop and uninstall the old one, create,
            // install and store the new one, then restart the model. Choosing the current mode
            // does nothing.
            if ((int)p.RunPreference != RadioUIApp.radioModel.runMode.StoredValue)
            {
                Cursor cur = this.Cursor;
                this.Cursor = Cursors.WaitCursor;

                RadioUIApp.radioModel.status.StopAndUninstall();

                RadioUIApp.radioModel.status = RadioController.CreateController(p.RunPreference);

                RadioUIApp.radioModel.status.Install();
                
                RadioUIApp.radioModel.runMode.StoredValue = (int)p.RunPreference;

                RadioUIApp.radioModel.OnApplicationStart();

                this.Cursor = cur;
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 dlg = new AboutBox1();
            dlg.ShowDialog();
        }

        private void buyURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                buyURL.LinkVisited = true;
                // Opens the label's own text through the shell; any failure only shows a message.
                System.Diagnostics.Process.Start(buyURL.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to open link.");
            }
        }

        /// <summary>
        /// WinForms timer tick on the UI thread, at the default 100 ms since no Interval is set, so
        /// slow remote calls stall the form.
        /// </summary>
        private void viewRefresh_Tick(object sender, EventArgs e)
        {
            RadioUIApp.radioModel.status.Refresh();
            RefreshTreeView();
        }

        /// <summary>
        /// Shared by the button and the Tools menu item. A valid receipt is removed by restoring
        /// the stored raw receipt to its default; otherwise the entered receipt is stored and
        /// applied on OK.
        /// </summary>
        private void registerButton_Click(object sender, EventArgs e)
        {
            if (RadioUIApp.radioModel.receipt.Status() == SELREREX.Receipt.ReceiptStatus.Valid)
            {
                RadioUIApp.radioModel.rawReceipt.RestoreDefault();
                RadioUIApp.radioModel.receipt.Set(RadioUIApp.radioModel.rawReceipt.StoredValue);
                RefreshReceiptDisplay();
            }
            else
            {
                EnterReceipt receiptDialog = new EnterReceipt(RadioUIApp.radioModel.rawReceipt.StoredValue);
                DialogResult result = receiptDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    RadioUIApp.radioModel.rawReceipt.StoredValue = receiptDialog.enteredReceipt;
                    RadioUIApp.radioModel.receipt.Set(RadioUIApp.radioModel.rawReceipt.StoredValue);

                    RefreshReceiptDisplay();
                }
            }
        }

        private void RefreshReceiptDisplay()
        {
            // The receipt message occupies the same bottom area as the buy caption, link and
            // button, so only one set is shown at a time.
            if (RadioUIApp.radioModel.receipt.Status() == SELREREX.Receipt.ReceiptStatus.Valid)
            {
                registerButton.Text = "Unregister...";
                buyCaption.Visible = false;
                buyURL.Visible = false;
                receiptMessageLabel.Text = RadioUIApp.radioModel.receipt.Message();
                receiptMessageLabel.Visible = true;
            }
            else
            {
                registerButton.Text = "Register...";
                buyCaption.Visible = true;
                buyURL.Visible = true;
                receiptMessageLabel.Text = "";
                receiptMessageLabel.Visible = false;
            }
        }

        private void applyOffset_Click(object sender, EventArgs e)
        {
            Int32 offset;
            // Non-numeric text and a selected root node are ignored without a message; e.g. "-40"
            // sets an offset of -40.
            if (!Int32.TryParse(currentOffset.Text, out offset))
                return;
            if (serviceView.SelectedNode == null || serviceView.SelectedNode.Parent == null)
                return;

            string ID = serviceView.SelectedNode.Name;
            string GroupID = serviceView.SelectedNode.Parent.Name;
            // The title isn't updated here; the next tick's UpdateConnectionNode shows the new
            // offset.
            RadioUIApp.radioModel.admin.SetOffsetOf(GroupID, ID, offset);
        }

        private void toolsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Recomputed on each opening because registering can change the receipt at any time.
            if (RadioUIApp.radioModel.receipt.Status() == SELREREX.Receipt.ReceiptStatus.Valid)
            {
                registerToolStripMenuItem.Text = "Unregister...";
            }
            else
            {
                registerToolStripMenuItem.Text = "Register...";
            }
        }

        private void Browser_Load(object sender, EventArgs e)
        {
            // Starts the model before the first refresh, then fills the tree and receipt display,
            // then begins the renderer search.
            RadioUIApp.radioModel.OnApplicationStart();
            RefreshTreeView();
            RefreshReceiptDisplay();

            deviceFinder.Start();
            deviceFinder.Find("urn:schemas-upnp-org:device:MediaRenderer:1");
        }

        private void troubleshootingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Troubleshooting ts = new Troubleshooting();

            // Each value is read separately so one failed remote read still lets the dialog open
            // with a fallback.
            try
            {
                ts.logLocation.Text = RadioUIApp.radioModel.admin.logFolder;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
                ts.logLocation.Text = "<not available>";
            }

            try
            {
                ts.logToFile.Checked = RadioUIApp.radioModel.admin.LoggingEnabled;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
                ts.logToFile.Checked = false;
            }


            if (ts.ShowDialog() == DialogResult.OK)
            {
                RadioUIApp.radioModel.admin.LoggingEnabled = ts.logToFile.Checked;
            }
        }

        private void Browser_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The device search is stopped before the model is told the application is exiting.
            deviceFinder.Stop();
            RadioUIApp.radioModel.OnApplicationExit();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void networkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NetworkPreferencesForm np = new NetworkPreferencesForm();
            np.ShowDialog(this);
        }

        private void iSendToContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
           
        }

        /// <summary>
        /// Shared by the Item menu and the playback context menu; a root node, having no parent, is
        /// ignored.
        /// </summary>
        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (serviceView.SelectedNode == null || serviceView.SelectedNode.Parent == null)
                return;

            string id = serviceView.SelectedNode.Name;
            string GroupID = serviceView.SelectedNode.Parent.Name;
            RadioUIApp.radioModel.admin.Stop(GroupID, id);
        }

        private void sendToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes every renderer item, keeping only the separator and Refresh at the end, then
            // searches again so devices are re-added as they answer.
            while (iSendToContextMenuStrip.Items.Count > 2)
            {
                iSendToContextMenuStrip.Items.RemoveAt(0);
            }

            deviceFinder.Find("urn:schemas-upnp-org:device:MediaRenderer:1");
        }

        private void serviceView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeView tv = sender as TreeView;
            if (e.Button == MouseButtons.Right)
            {
                // Right-click selects the node first, so Send To and Stop act on the node under
                // the mouse.
                tv.SelectedNode = e.Node;
            }
            ContentNode cn = e.Node.Tag as ContentNode;
            // The context menu is enabled only for content with a URL, the only case
            // SendTo_Clicked acts on.
            if (cn != null && cn.URL != null)
            {
                tv.ContextMenuStrip.Enabled = true;
            }
            else
            {
                tv.ContextMenuStrip.Enabled = false;
            }
        }
    }
}
