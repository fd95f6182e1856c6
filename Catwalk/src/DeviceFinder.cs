/*
 * Sends SSDP M-SEARCH requests from a UDP socket bound to the chosen interface and reads the
 * unicast replies on a background thread. Start creates the socket that Find and Stop use, so it
 * must run first. Find clears the set of seen URLs, and the listener adds to it, both under a
 * lock. Only a reply whose LOCATION has not been seen since the last Find raises DeviceFound.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Catwalk
{
    /// <summary>
    /// Searches for UPnP devices with SSDP. DeviceFound is raised on the listener thread, with a
    /// new UPnPDeviceControlPoint as sender, once a Find for each device location.
    /// </summary>
    public class DeviceFinder
    {
        private static readonly IPEndPoint ssdpGroup = new IPEndPoint(IPAddress.Parse("239.255.255.250"), 1900);

        private Network network;
        private Socket socket;
        private HashSet<string> seen = new HashSet<string>();

        public event EventHandler DeviceFound;

        public DeviceFinder(Network aNetwork)
        {
            network = aNetwork;
        }

        public void Start()
        {
            IPAddress address = network.Address;
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Port 0 lets the system pick a free port. Replies to a search come back by unicast to
            // this port, so the socket never joins the multicast group.
            socket.Bind(new IPEndPoint(address, 0));
            if (!address.Equals(IPAddress.Any))
            {
                // With a specific address, multicast sends leave through that interface; with Any,
                // the system's routing chooses it.
                socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, address.GetAddressBytes());
            }
            Thread listener = new Thread(Listen);
            listener.IsBackground = true;
            listener.Start();
        }

        public void Find(string target)
        {
            lock (seen)
            {
                seen.Clear();
            }
            string search = "M-SEARCH * HTTP/1.1\r\nHOST: " + ssdpGroup + "\r\nMAN: \"ssdp:discover\"\r\nMX: 2\r\nST: " + target + "\r\n\r\n";
            socket.SendTo(Encoding.ASCII.GetBytes(search), ssdpGroup);
        }

        /// <summary>
        /// Closing the socket ends the listener.
        /// </summary>
        public void Stop()
        {
            socket.Close();
        }

        private void Listen()
        {
            byte[] buffer = new byte[8192];
            try
            {
                while (true)
                {
                    int length = socket.Receive(buffer);
                    // Multiline lets ^ match at the start of any header line. The URL ends at the
                    // first whitespace, so the trailing \r is left out.
                    Match location = Regex.Match(Encoding.ASCII.GetString(buffer, 0, length), @"^LOCATION:\s*(\S+)", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    if (!location.Success)
                        continue;
                    string url = location.Groups[1].Value;
                    lock (seen)
                    {
                        if (!seen.Add(url))
                            continue;
                    }
                    if (DeviceFound != null)
                        DeviceFound(new UPnPDeviceControlPoint(new Uri(url)), EventArgs.Empty);
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}
