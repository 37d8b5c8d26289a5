using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;

namespace BelraRel
{
    /// <summary>
    /// Client for the controller's dashboard port 29999: one text line per request and one per
    /// reply. Each reply is appended to ReceiveMessage, so callers clear it before a request.
    /// </summary>
    public class Dashboard
    {
        private const int Port = 29999;
        private const int ReceiveTimeout = 5000;
        /// <summary>
        /// The robot answers only when the support file is built, which can take minutes.
        /// </summary>
        private const int SupportfileTimeout = 600000;

        TcpClient client;
        StreamReader reader;
        StreamWriter writer;
        ObservableCollection<StatusItem> _status;

        public String ReceiveMessage { get; set; } = "";

        /// <summary>
        /// Connects and keeps the robot's greeting in ReceiveMessage. Returns false with a status
        /// line when the connection or the greeting fails.
        /// </summary>
        public bool Connect(ObservableCollection<StatusItem> logViewer_StatusItem, IPAddress m_serverIpAddress)
        {
            _status = logViewer_StatusItem;
            _status.Add(new StatusItem { Notification = String.Format("Attempting to connect to dashboard: {0}", m_serverIpAddress) });
            try
            {
                client = new TcpClient(m_serverIpAddress.AddressFamily);
                client.Connect(m_serverIpAddress, Port);
                client.ReceiveTimeout = ReceiveTimeout;
                reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\n", AutoFlush = true };
                ReceiveMessage += reader.ReadLine();
            }
            catch (Exception e)
            {
                Serializer.AddLogEntry(String.Format("{0}: {1}:", MethodBase.GetCurrentMethod().Name, e));
                _status.Add(new StatusItem { Notification = String.Format("Error! Connection failed: {0}", m_serverIpAddress) });
                return false;
            }
            _status.Add(new StatusItem { Notification = String.Format("Successfully connected to dashboard: {0}", client.Client.RemoteEndPoint) });
            return true;
        }

        /// <summary>
        /// The reply reads like "URSoftware 5.11.1.108318 (Mar 22 2021)".
        /// </summary>
        public void RequestPolyscopeVersion()
        {
            Request("PolyscopeVersion", ReceiveTimeout);
        }

        /// <summary>
        /// Has the robot build a support file in /programs/supportfile, which must exist, and
        /// waits for "Completed successfully: name".
        /// </summary>
        public void RequestSupportfile()
        {
            Request("generate support file /programs/supportfile", SupportfileTimeout);
        }

        void Request(string command, int timeout)
        {
            try
            {
                client.ReceiveTimeout = timeout;
                writer.WriteLine(command);
                ReceiveMessage += reader.ReadLine();
            }
            catch (Exception e)
            {
                Serializer.AddLogEntry(String.Format("{0}: {1}: {2}:", MethodBase.GetCurrentMethod().Name, command, e));
                _status.Add(new StatusItem { Notification = "Dashboard request failed: " + command });
            }
        }

        public void Close()
        {
            Serializer.AddLogEntry(MethodBase.GetCurrentMethod().Name + ": closing dashboard: :");
            if (client != null)
            {
                client.Close();
            }
        }
    }
}
