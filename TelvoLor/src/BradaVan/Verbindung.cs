/*
 * Tests network reachability with a single ping to a fixed public host.
 */
namespace BradaVan
{
    class Verbindung
    {
        public bool InternetVerbindungOK() {
            try
            {
                using (System.Net.NetworkInformation.Ping myPing = new System.Net.NetworkInformation.Ping())
                {
                    string host = "google.com";
                    int timeout = 500;
                    // Waits at most 500 ms. A timeout gives false through the status, and a failed
                    // name lookup gives false through the catch.
                    System.Net.NetworkInformation.PingReply reply = myPing.Send(host, timeout);
                    return (reply.Status == System.Net.NetworkInformation.IPStatus.Success);
                }
            }
            catch
            {
                return false;
            }
        
        }
    }
}
