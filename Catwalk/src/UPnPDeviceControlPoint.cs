/*
 * Downloads a device's XML description from the location that SSDP gave and looks up its services
 * in it. Open must run before GetService, which reads the loaded document. A matching service
 * becomes a UPnPService holding its type and its control URL, resolved against the location.
 */
using System;
using System.Net;
using System.Xml;

namespace Catwalk
{
    /// <summary>
    /// A UPnP device found at its description URL.
    /// </summary>
    public class UPnPDeviceControlPoint
    {
        private Uri iLocation;
        private XmlDocument iDescription;

        public string iName;

        public UPnPDeviceControlPoint(Uri aLocation)
        {
            iLocation = aLocation;
        }

        /// <summary>
        /// Fetches the device description.
        /// </summary>
        public void Open()
        {
            using (WebClient client = new WebClient())
            {
                client.Proxy = null;
                iDescription = new XmlDocument();
                iDescription.LoadXml(client.DownloadString(iLocation));
            }
            iName = iDescription.GetElementsByTagName("friendlyName")[0].InnerText;
        }

        public UPnPService GetService(string aServiceId)
        {
            foreach (XmlNode service in iDescription.GetElementsByTagName("service"))
            {
                if (service["serviceId"].InnerText.Trim() == aServiceId)
                {
                    return new UPnPService(service["serviceType"].InnerText.Trim(), new Uri(iLocation, service["controlURL"].InnerText.Trim()));
                }
            }
            // Reached when no service element's serviceId, after trimming, equals aServiceId
            // exactly.
            throw new ArgumentException(iName + " has no service " + aServiceId);
        }
    }

    /// <summary>
    /// A service of a device: its type and where its actions are posted.
    /// </summary>
    public class UPnPService
    {
        public readonly string ServiceType;
        public readonly Uri ControlURL;

        public UPnPService(string aServiceType, Uri aControlURL)
        {
            ServiceType = aServiceType;
            ControlURL = aControlURL;
        }
    }
}
