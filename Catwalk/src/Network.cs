using System;
using System.Net;

namespace Catwalk
{
    /// <summary>
    /// The IPv4 interface that the UPnP search uses: the Network Options choice, else the
    /// system's default.
    /// </summary>
    public class Network
    {
        public static readonly AppPref.String preference = new AppPref.String(RadioModel.regKey, "NetworkInterface", "");

        public IPAddress Address
        {
            get
            {
                IPAddress address;
                if (IPAddress.TryParse(preference.StoredValue, out address))
                    return address;
                return IPAddress.Any;
            }
        }
    }
}
