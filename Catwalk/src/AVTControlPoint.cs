/*
 * Wraps each action's arguments, always for instance 0, in a SOAP envelope and posts it to the
 * control URL of the UPnPService given at construction.
 */
using System;
using System.Net;
using System.Security;

namespace Catwalk
{
    /// <summary>
    /// Calls actions of a renderer's AVTransport service with SOAP. A SOAP fault comes back as an
    /// HTTP error, and either throws WebException.
    /// </summary>
    public class AVTControlPoint
    {
        private UPnPService iService;

        public AVTControlPoint(UPnPService aService)
        {
            iService = aService;
        }

        public void SetAVTransportURI(string aURI, string aMetaData)
        {
            // Escape turns <, >, &, quotes and apostrophes into entities, so a URI containing & or
            // metadata that is itself XML goes as text inside its element rather than as child
            // markup.
            Invoke("SetAVTransportURI", "<InstanceID>0</InstanceID><CurrentURI>" + SecurityElement.Escape(aURI) + "</CurrentURI><CurrentURIMetaData>" + SecurityElement.Escape(aMetaData) + "</CurrentURIMetaData>");
        }

        public void Play()
        {
            Invoke("Play", "<InstanceID>0</InstanceID><Speed>1</Speed>");
        }

        private void Invoke(string aAction, string aArguments)
        {
            string body = "<?xml version=\"1.0\"?><s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\" s:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><s:Body><u:"
                + aAction + " xmlns:u=\"" + iService.ServiceType + "\">" + aArguments + "</u:" + aAction + "></s:Body></s:Envelope>";
            using (WebClient client = new WebClient())
            {
                // A null Proxy sends the request straight to the renderer, bypassing any
                // configured system proxy.
                client.Proxy = null;
                client.Headers["Content-Type"] = "text/xml; charset=\"utf-8\"";
                // The header value is quoted and takes the form "serviceType#action".
                client.Headers["SOAPACTION"] = "\"" + iService.ServiceType + "#" + aAction + "\"";
                client.UploadString(iService.ControlURL, body);
            }
        }
    }
}
