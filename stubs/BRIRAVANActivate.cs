// Stand-in for the client of the activation (licence) server. The server is not here, so every
// call is refused as a server that refuses it would be: it never reports success.
using System;
using System.Net;

namespace ProVisionUpgrade.BRIRAVANActivate
{
    public class Activate
    {
        public void UpdateLicensePV(string licenseNumber, DateTime module1ExpiryDate, DateTime module2ExpiryDate, DateTime module3ExpiryDate, string softwareVersion)
        {
            throw new WebException("The activation server refused the request.", WebExceptionStatus.ProtocolError);
        }
    }
}
