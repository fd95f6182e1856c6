// Stand-in for a UPnP MediaRenderer device, which is hardware and not part of this project.
// "MediaRenderer.exe NAME ADDRESS" answers SSDP searches on the interface ADDRESS, serves its
// description over HTTP and prints each SetAVTransportURI and Play it receives; it plays nothing.
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Catwalk
{
    static class MediaRenderer
    {
        const string deviceType = "urn:schemas-upnp-org:device:MediaRenderer:1";

        static void Main(string[] args)
        {
            string name = args[0];
            IPAddress address = IPAddress.Parse(args[1]);
            TcpListener free = new TcpListener(address, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string location = "http://" + address + ":" + port + "/";
            HttpListener http = new HttpListener();
            http.Prefixes.Add(location);
            http.Start();
            new Thread(() => Serve(http, name)) { IsBackground = true }.Start();

            UdpClient ssdp = new UdpClient();
            ssdp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            ssdp.Client.Bind(new IPEndPoint(IPAddress.Any, 1900));
            ssdp.JoinMulticastGroup(IPAddress.Parse("239.255.255.250"), address);
            Console.WriteLine(name + " at " + location);
            while (true)
            {
                IPEndPoint from = null;
                string search = Encoding.ASCII.GetString(ssdp.Receive(ref from));
                // This stub replies only to searches for the MediaRenderer type or ssdp:all, and
                // replies at once. A UPnP device also answers upnp:rootdevice and its own uuid,
                // waits a random time up to MX, and sends NOTIFY announcements.
                if (!search.StartsWith("M-SEARCH") || !(search.Contains("ST: " + deviceType) || search.Contains("ST: ssdp:all")))
                    continue;
                byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nCACHE-CONTROL: max-age=1800\r\nEXT:\r\nLOCATION: " + location
                    + "\r\nST: " + deviceType + "\r\nUSN: uuid:" + name + "::" + deviceType + "\r\n\r\n");
                ssdp.Send(reply, reply.Length, from);
            }
        }

        static void Serve(HttpListener http, string name)
        {
            while (true)
            {
                HttpListenerContext context = http.GetContext();
                string reply;
                if (context.Request.HttpMethod == "POST")
                {
                    // The SOAP body holds one action element whose children are its arguments.
                    XElement action = XDocument.Load(context.Request.InputStream).Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
                    Console.WriteLine(action.Name.LocalName + " " + string.Join(" ", action.Elements().Select(a => a.Name.LocalName + "=" + a.Value)));
                    // Any POST gets an empty success response, whatever its path or action; a real
                    // renderer answers unknown actions with a SOAP fault.
                    reply = "<?xml version=\"1.0\"?><s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><u:" + action.Name.LocalName
                        + "Response xmlns:u=\"" + action.Name.NamespaceName + "\"/></s:Body></s:Envelope>";
                }
                else
                {
                    reply = "<?xml version=\"1.0\"?><root xmlns=\"urn:schemas-upnp-org:device-1-0\"><device><deviceType>" + deviceType + "</deviceType><friendlyName>" + name
                        + "</friendlyName><serviceList><service><serviceType>urn:schemas-upnp-org:service:AVTransport:1</serviceType><serviceId>urn:upnp-org:serviceId:AVTransport</serviceId>"
                        + "<controlURL>/AVTransport/control</controlURL></service></serviceList></device></root>";
                }
                byte[] body = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "text/xml; charset=\"utf-8\"";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
