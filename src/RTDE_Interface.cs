/*
 * Streams selected robot telemetry over a TCP connection and turns each binary data packet into a
 * FlightrecordData record. FillRTDEConfig first reads the check boxes and combo boxes of a WPF
 * grid into the configuration list. Connect then opens the socket, and InitialConnection exchanges
 * version requests and sends that list as an output recipe. SendStart begins a chain of
 * asynchronous reads in which ReceiveAsync decodes each packet field by field in configuration
 * order, appends the record to a list, feeds an optional live chart and posts the next read.
 * Blocking callers are paired with the socket callbacks through shared ManualResetEvents, and
 * every wait has a timeout; SendPause stops the stream, and GetData or Close hand back the
 * records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Text;
using System.Windows.Controls;

namespace BelraRel
{
    /// <summary>
    /// Holds one socket and one configuration list per instance, but its wait handles, byte count
    /// and continuation flag are static, so all instances share them. Connect relies on
    /// FillRTDEConfig having filled the configuration first: the recipe is built from that list,
    /// and the version check may remove its entry at index 1. The calls are meant to run as
    /// FillRTDEConfig, Connect, SendStart, then SendPause and Close, with GetData and ResetData
    /// between runs.
    /// </summary>
    public class RTDE_Interface
    {
        // Declaration of Message Types
        private byte[] protocolVersionMessage = { 0x00, 0x05, RTDE_REQUEST_PROTOCOL_VERSION, 0x00, RTDE_ProtocollVers };     // Request Protocol Version
        /// <summary>
        /// Each fixed message starts with a 16-bit big-endian total length and then the type byte,
        /// the same layout SetMessageConf builds for the recipe. Here the length 3 covers only that
        /// header, while the version request above is 5 bytes because two more bytes follow its
        /// type. The consts used in these initializers are compile-time values, so declaring them
        /// further down is fine.
        /// </summary>
        private byte[] controllerVersionMessage = { 0x00, 0x03, RTDE_GET_URCONTROL_VERSION };     // Get Controller Version
        private byte[] startMessage = { 0x00, 0x03, RTDE_CONTROL_PACKAGE_START };                 // Start Sending Data
        private byte[] pauseMessage = { 0x00, 0x03, RTDE_CONTROL_PACKAGE_PAUSE };                 // Stop Sending Data

        /// <summary>
        /// ReceiveAsync routes every incoming packet by comparing its byte 2 with these codes. A
        /// packet whose type is not listed here falls into the final else branch there, which
        /// releases both pending waits.
        /// </summary>
        private const byte RTDE_REQUEST_PROTOCOL_VERSION    = 0x56;     // ‘V’
        private const byte RTDE_GET_URCONTROL_VERSION       = 0x76;     // ‘v’
        private const byte RTDE_CONTROL_PACKAGE_SETUP_OUTPUTS = 0x4F;   // ‘O’
        private const byte RTDE_CONTROL_PACKAGE_SETUP_INPUTS = 0x49;    // ‘I’
        private const byte RTDE_CONTROL_PACKAGE_START       = 0x53;     // ‘S’
        private const byte RTDE_CONTROL_PACKAGE_PAUSE       = 0x50;     // ‘P’
        private const byte RTDE_TEXT_MESSAGE                = 0x4D;     // ‘M’
        private const byte RTDE_DATA_PACKAGE                = 0x55;     // ‘U’
        /// <summary>
        /// Sent as the second byte of the two-byte version field in protocolVersionMessage. The
        /// reply to that request only releases the handshake wait in ReceiveAsync, and its content
        /// is not checked.
        /// </summary>
        private const byte RTDE_ProtocollVers = 2;
        const string RecipeOutName = "rob_out";
        /// <summary>
        /// In milliseconds, as WaitOne takes them. Every wait in this class uses this bound, so a
        /// silent peer stalls each handshake, start or pause step for at most five seconds before
        /// the step gives up.
        /// </summary>
        private const int SEND_RECEIVE_TIMEOUT = 5000;

        /// <summary>
        /// Ordered list of the fields requested from the robot. Its order is the order of names
        /// sent in SetMessageConf and also the order in which ReceiveAsync slices each data packet.
        /// Inserting, removing or reordering entries between the setup and the decoding would shift
        /// every later field onto the wrong bytes.
        /// </summary>
        List<DataTransmissionConfig> configuration = new List<DataTransmissionConfig>();
        /// <summary>
        /// Grows by one record for each decoded data packet, on the socket callback thread. GetData
        /// and Close return this same list object, and ResetData puts a new one in its place.
        /// </summary>
        List<FlightrecordData> flightrecordDataList = new List<FlightrecordData>();

        /// <summary>
        /// Static, so all instances share these three events. SendAsync sets sendDone after a
        /// completed write. ReceiveAsync sets receiveDone for every packet type except data
        /// packets, and sets DatareceiveDone once the stream has drained after a pause or an
        /// unrecognized packet arrives. Each waiting caller resets an event after its wait, so the
        /// next step starts from an unsignalled state.
        /// </summary>
        static ManualResetEvent sendDone = new ManualResetEvent(false);
        static ManualResetEvent receiveDone = new ManualResetEvent(false);
        static ManualResetEvent DatareceiveDone = new ManualResetEvent(false);
        /// <summary>
        /// True from the moment a read is posted for the rest of a split data packet until that
        /// read's callback runs. It makes the continuation callback skip the split test and go
        /// straight to decoding, even though its own read count is smaller than the packet length.
        /// </summary>
        static Boolean uncompleteFlag = false;

        /// <summary>
        /// Sum of the configured field lengths, recomputed by SetMessageConf. ReceiveAsync adds the
        /// 4 header bytes in front of the fields to size each data read. Example: with only
        /// timestamp (8) and script_control_line (4), dataBytes is 12 and each data read asks for
        /// 16 bytes.
        /// </summary>
        static int dataBytes = 0;
        /// <summary>
        /// Created anew by each Connect. Send, Receive, SendStart, SendPause and Close all act on
        /// whichever socket the latest Connect made.
        /// </summary>
        Socket clientSocket;
        /// <summary>
        /// Replaced by a new instance for every data packet, so records already added to the list
        /// are never written over by later packets.
        /// </summary>
        FlightrecordData flightrecordData;

        //////////////////////
        /// Interface to UIs

        ObservableCollection<StatusItem> _status { get; set; }
        /// <summary>
        /// Created only when Connect gets a non-negative joint index and stays null otherwise;
        /// ReceiveAsync skips chart updates while it is null.
        /// </summary>
        FlightrecordsJointUI LiveChart;
        /// <summary>
        /// Counts the data packets since the last chart update. ReceiveAsync compares it with
        /// _frequency / 25 to thin out chart refreshes.
        /// </summary>
        int viewScale;
        /// <summary>
        /// The sample rate given to Connect, kept so the receive callback can pace the live chart.
        /// </summary>
        double _frequency;

        /// <summary>
        /// Set from the controller version reply in ReceiveAsync and read once in
        /// InitialConnection. Both stay 0 until that reply arrives, and 0 matches neither branch of
        /// the version test.
        /// </summary>
        int MayorVersion;
        int MinorVersion;

        /// <summary>
        /// Returns the field itself, not a copy, so a caller that edits it changes what the next
        /// recipe sends and what the decoder expects.
        /// </summary>
        public List<DataTransmissionConfig> Configuration { get { return configuration; } }

        /// <summary>
        /// Opens the TCP connection on port 30004 and runs the handshake. LiveView is a joint
        /// index, and any negative value means no chart. Returns false, with the socket closed, if
        /// the connect or the handshake fails; false also if the socket ends up not connected.
        /// frequency is also used to pace the chart.
        /// </summary>
        public bool Connect(ObservableCollection<StatusItem> logViewer_StatusItem, IPAddress m_serverIpAddress, int LiveView, double frequency)
        {
            // Stored before connecting so the receive callbacks of this connection can pace the
            // chart with it.
            _frequency = frequency;
            // Every status line this class writes from here on, including those added from socket
            // callbacks, goes into this collection.
            _status = logViewer_StatusItem;

            // create new socket for client
            clientSocket = new Socket(m_serverIpAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

            // connect to server
            _status.Add(new StatusItem
            {
                Notification = String.Format("Attempting to connect to server: {0}", m_serverIpAddress),
            });

            try
            {
                // The blocking connect throws on failure. Each catch below logs the error, reports
                // it in the status list, closes the socket and returns false.
                clientSocket.Connect(m_serverIpAddress, 30004);
            }

            catch (ArgumentNullException e)
            {
                Serializer.AddLogEntry(String.Format("{0}: {1}:", MethodBase.GetCurrentMethod().Name, e));

                _status.Add(new StatusItem
                {
                    Notification = String.Format("Error! Connection failed: {0}", m_serverIpAddress),
                });

                clientSocket.Close();
                return false;
            }

            catch (SocketException e)
            {
                Serializer.AddLogEntry(String.Format("{0}: {1}:", MethodBase.GetCurrentMethod().Name, e));

                _status.Add(new StatusItem
                {
                    Notification = String.Format("Error! Connection failed: {0}", m_serverIpAddress),
                });

                clientSocket.Close();
                return false;
            }

            catch (Exception e)
            {
                Serializer.AddLogEntry(String.Format("{0}: {1}:", MethodBase.GetCurrentMethod().Name, e));
                _status.Add(new StatusItem
                {
                    Notification = String.Format("Error! Connection failed: {0}", m_serverIpAddress),
                });
                clientSocket.Close();
                return false;
            }

            // Reached only after a Connect that returned without throwing. The chart and the
            // handshake are only set up on a socket that reports itself connected.
            if (clientSocket.Connected)
            {
                _status.Add(new StatusItem
                {
                    Notification = String.Format("Successfully connected to server: {0}", clientSocket.RemoteEndPoint),
                });

                // The chart window is opened before the handshake, so it is already showing even
                // when InitialConnection then fails and this method returns false.
                if (LiveView >= 0)
                {
                    LiveChart = new FlightrecordsJointUI(String.Format("Flightrecord live view Joint {0}", LiveView), LiveView, null, null);
                    LiveChart.Show();
                }

                // The handshake result decides the return value. On failure the socket is closed
                // here, and the caller gets false just as for a failed connect.
                if (InitialConnection(frequency))
                {
                    return true;
                }
                clientSocket.Close();
            }

            return false;
        }

        /// <summary>
        /// Fixed handshake order: protocol version, then controller version, then output recipe.
        /// Each step waits for its send and its reply before the next, because the version reply
        /// decides the recipe content. A failed or closed receive signals nothing, so each wait is
        /// bounded by SEND_RECEIVE_TIMEOUT and a step that runs out returns false.
        /// </summary>
        bool InitialConnection(double frequency)
        {
            // Send only starts the write. The wait on sendDone covers the completion callback, and
            // Reset re-arms the event for the next step, because a still-set event would let the
            // next wait pass at once.
            Send(protocolVersionMessage);
            if (!sendDone.WaitOne(SEND_RECEIVE_TIMEOUT)) return false;
            sendDone.Reset();
            // The reply read is posted only after the write has completed, and it uses the full
            // buffer size. ReceiveAsync routes the reply by its type byte and sets receiveDone.
            Receive();
            if (!receiveDone.WaitOne(SEND_RECEIVE_TIMEOUT)) return false;
            receiveDone.Reset();


            // The controller version reply is the one that fills MayorVersion and MinorVersion, so
            // the test below only sees real values once this wait has succeeded.
            Send(controllerVersionMessage);
            if (!sendDone.WaitOne(SEND_RECEIVE_TIMEOUT)) return false;
            sendDone.Reset();
            Receive();
            if (!receiveDone.WaitOne(SEND_RECEIVE_TIMEOUT)) return false;
            receiveDone.Reset();

            // Removes the entry at index 1 for controllers below 5.9 in the 5 series or below 3.14
            // in the 3 series; any other major keeps it. Example: version 5.8 gives 5 == 5 and 8 <
            // 9, so the entry is removed, while 5.9 and 3.14 keep it. When FillRTDEConfig built
            // the list, index 1 is script_control_line. The list needs at least two entries here,
            // or RemoveAt throws.
            if ((MayorVersion == 5 && MinorVersion < 9) || (MayorVersion == 3 && MinorVersion < 14))
            {
                Configuration.RemoveAt(1);
            }
            // dataBytes and the decode order follow the list as it stands after the removal above,
            // so the removal has to happen before the recipe is built and sent.
            return SetMessageConf(RecipeOutName, RTDE_CONTROL_PACKAGE_SETUP_OUTPUTS, frequency);
        }

        // Send config to UR
        bool SetMessageConf(string recipeKey, byte messageType, double frequenz = 125)
        {
            // Builds the setup message as type byte, 8-byte frequency and then the field names,
            // with a 0x2C byte between names. The 2-byte length is put in front afterwards,
            // because the total is only known once all names are in. Example: frequency 125 with
            // timestamp and script_control_line gives 1 + 8 + 9 + 1 + 19 = 38 bytes, so the prefix
            // says 40 and dataBytes becomes 12.
            List<byte> data = new List<byte>();

            // Request package type
            data.Add(messageType);
            // Data transmission frequency
            data.AddRange(BitConverter.GetBytes(frequenz).Reverse());

            // Selected channels and format
            int n = 0;
            // Reset before summing, so a repeated setup does not add its lengths to those of an
            // earlier one.
            dataBytes = 0;

            foreach (DataTransmissionConfig config in Configuration)
            {
                // Each length must equal the byte size of that field in a data packet, because
                // ReceiveAsync moves through the packet by exactly these amounts.
                dataBytes += config.Lenght;

                data.AddRange(Encoding.ASCII.GetBytes(config.Name));

                n++;
                // The separator goes only between names. With three entries, n is 1 and then 2
                // after the first two names, so two separators are written and none after the last
                // name.
                if (Configuration.Count > n)
                {
                    data.Add(0x2C);
                }
            }

            // The length counts itself: data.Count is the body, plus 2 for these two bytes.
            // BitConverter gives host byte order, and Reverse turns it big-endian on a
            // little-endian host, the same treatment the frequency got above.
            data.InsertRange(0, BitConverter.GetBytes((short)(data.Count + 2)).Reverse());

            //Send Data
            Send(data.ToArray(), dataBytes);
            // Same send-then-reply pairing as the version steps. ReceiveAsync logs the setup reply
            // with its byte 3 and the ASCII text that follows.
            if (!sendDone.WaitOne(SEND_RECEIVE_TIMEOUT)) return false;
            sendDone.Reset();
            Receive();
            if (!receiveDone.WaitOne(SEND_RECEIVE_TIMEOUT)) return false;
            receiveDone.Reset();

            // True only means that both waits were signalled in time. The content of the setup
            // reply is logged but not inspected here.
            return true;
        }

        /// <summary>
        /// Starts an asynchronous write of the whole array and returns at once. True means only
        /// that starting the write did not throw; completion is reported through sendDone by
        /// SendAsync. dataLenght only appears in the log line.
        /// </summary>
        bool Send(byte[] msg, int dataLenght = 0)
        { 
            try
            {
                // msg[2] is the type byte for every message built in this class, since each starts
                // with two length bytes. An array shorter than three bytes would throw here and
                // land in the catch.
                Serializer.AddLogEntry(String.Format("{0}: Type {1}: Length {2}: {3}", MethodBase.GetCurrentMethod().Name, msg[2], msg.Length, dataLenght));

                clientSocket.BeginSend(msg, 0, msg.Length, 0, new AsyncCallback(SendAsync), clientSocket);
            }
            catch (Exception e)
            {
                Serializer.AddLogEntry(String.Format("{0}: {1}:", MethodBase.GetCurrentMethod().Name, e));

                _status.Add(new StatusItem
                {
                    Notification = "Sending Error"
                });
                // When the write cannot even be started, the socket is shut down in both
                // directions, and later sends and reads on it fail as well.
                clientSocket.Shutdown(SocketShutdown.Both);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Runs on a background thread when the write completes. The socket arrives through
        /// AsyncState, as Send passed it.
        /// </summary>
        void SendAsync(IAsyncResult ar)
        {
            try
            {
                Socket s = (Socket)ar.AsyncState;
                s.EndSend(ar);
                // Signalled only on success. If the send fails, sendDone stays unset, and the
                // caller's wait runs into its timeout.
                sendDone.Set();
            }
            catch (Exception e)
            {
                Serializer.AddLogEntry(String.Format("{0}: {1}:", MethodBase.GetCurrentMethod().Name, e));
                _status.Add(new StatusItem
                {
                    Notification = "Sending Error"
                });
                clientSocket.Shutdown(SocketShutdown.Both);
            }
        }

        /// <summary>
        /// The start reply is read with a 4-byte limit, which covers the 3-byte header and one more
        /// byte, so only that reply is taken from the socket. The data packets behind it are left
        /// for the read chain that ReceiveAsync starts once it has seen the start reply.
        /// </summary>
        public bool SendStart()
        {
            bool state = Send(startMessage);

            if (state == true)
            {
                // Both waits are bounded by SEND_RECEIVE_TIMEOUT, and a missing reply returns
                // false.
                sendDone.WaitOne(SEND_RECEIVE_TIMEOUT);
                // state carries the result of Send, then of Receive, then of the reply wait; the
                // outcome of the send wait itself does not enter it.
                sendDone.Reset();

                state = Receive(4);
                if (state == true)
                {
                    state = receiveDone.WaitOne(SEND_RECEIVE_TIMEOUT);
                    receiveDone.Reset();
                }
            }

            return state;
        }

        /// <summary>
        /// Sends the pause request without posting a read of its own. While streaming, the data
        /// chain always has a read pending, and the pause reply lands in that read's callback. That
        /// branch sets receiveDone, and also DatareceiveDone when no further bytes are waiting on
        /// the socket.
        /// </summary>
        public bool SendPause()
        {
            bool state = Send(pauseMessage);

            if (state == true)
            {
                sendDone.WaitOne(SEND_RECEIVE_TIMEOUT);
                sendDone.Reset();

                // Only this wait decides the result: true if a pause reply, or any other packet
                // that is not a data packet, arrived in time.
                state = receiveDone.WaitOne(SEND_RECEIVE_TIMEOUT);
                receiveDone.Reset();

                // Gives the read chain up to the timeout to drain, and its outcome does not change
                // the return value. If bytes were still waiting when the pause reply came, the
                // chain keeps reading, and this event is only set by a later pause or unrecognized
                // packet, so the wait can run its full length.
                DatareceiveDone.WaitOne(SEND_RECEIVE_TIMEOUT);
                DatareceiveDone.Reset();
            }
            return state;
        }

        /// <summary>
        /// Starts one asynchronous read of up to bytes bytes into a new StateObject buffer at
        /// offset 0. The default fills that buffer.
        /// </summary>
        bool Receive(int bytes = StateObject.BufferSize)
        {
            try
            {
                // A new StateObject per call, so a read posted here never shares its buffer with
                // an earlier one. The data chain in ReceiveAsync reuses the object it was handed
                // instead.
                StateObject so = new StateObject();
                so.workSocket = clientSocket;

                // bytes must not exceed the buffer size, or BeginReceive throws, and that lands in
                // the catch below.
                clientSocket.BeginReceive(so.buffer, 0, bytes, 0, new AsyncCallback(ReceiveAsync), so);
            }

            catch (Exception e)
            {
                Serializer.AddLogEntry(String.Format("{0}: {1}:", MethodBase.GetCurrentMethod().Name, e));
                _status.Add(new StatusItem
                {
                    Notification = "Receive Error"
                });
                clientSocket.Shutdown(SocketShutdown.Both);
                return false;
            }
            return true;
        }

        /// <summary>
        /// One callback for every reply and data packet. It reads the 16-bit length and the type
        /// byte from the start of the buffer. It then either signals the waiting caller or, for
        /// data, decodes a record and posts the next read with the same StateObject. The stream
        /// thus runs as a chain of callbacks until a packet ends it or a read fails.
        /// </summary>
        void ReceiveAsync(IAsyncResult ar)
        {
            StateObject so = (StateObject)ar.AsyncState;
            Socket s = so.workSocket;
            int read = 0;

            try
            {
                // If EndReceive throws, read stays 0 and none of the branches below runs: no event
                // is set and no next read is posted, so the data chain stops here. A read of 0
                // bytes ends it the same way.
                read = s.EndReceive(ar);
            }
            catch (Exception e)
            {
                Serializer.AddLogEntry(String.Format("{0}: {1}:", MethodBase.GetCurrentMethod().Name, e));
            }

            if (read > 0)
            {
                // Copies the whole buffer, not only the bytes just read, so every index below is
                // an absolute offset in the packet. Fields are flipped in this copy, and so.buffer
                // keeps the bytes in wire order.
                List<byte> bytes = so.buffer.ToList();
                // Swaps the first two bytes so the little-endian BitConverter reads the big-endian
                // length. Example: 0x00 0x10 becomes 0x10 0x00, which reads as 16.
                bytes.Reverse(0, 2);
                Int32 packetLength = BitConverter.ToUInt16(bytes.ToArray(), 0);


                if (bytes[2] == RTDE_CONTROL_PACKAGE_PAUSE)
                {
                    // Bytes still queued after the pause reply are read on as data, and the drain
                    // event is left for a later packet. With nothing queued, the stream counts as
                    // drained at once.
                    if (clientSocket.Available > 0)
                    {
                        s.BeginReceive(so.buffer, 0, dataBytes + 4, 0, new AsyncCallback(ReceiveAsync), so);
                    }
                    else
                    {
                        DatareceiveDone.Set();
                    }
                    receiveDone.Set();
                    return;
                }
                else if (bytes[2] == RTDE_CONTROL_PACKAGE_START)
                {
                    // The start reply hands over to the data chain: the next read asks for one
                    // packet of dataBytes + 4 bytes at offset 0, and only then is the caller in
                    // SendStart released.
                    s.BeginReceive(so.buffer, 0, dataBytes + 4, 0, new AsyncCallback(ReceiveAsync), so);
                    receiveDone.Set();
                    return;
                }
                else if (bytes[2] == RTDE_TEXT_MESSAGE)
                {
                    // Text messages are neither shown nor logged; they only release the current
                    // wait.
                    receiveDone.Set();
                    return;

                }
                else if (bytes[2] == RTDE_REQUEST_PROTOCOL_VERSION)
                {
                    // The acceptance value in this reply is not read; any reply of this type lets
                    // the handshake continue.
                    receiveDone.Set();
                    return;
                }
                else if (bytes[2] == RTDE_CONTROL_PACKAGE_SETUP_OUTPUTS)
                {
                    // Logs byte 3 of the reply and the text from byte 4 up to the end of the read.
                    // Math.Max keeps the range count from going negative when fewer than 4 bytes
                    // were read.
                    Serializer.AddLogEntry(String.Format("{0}: Type {1}: Length {2}: ID {3}: {4}:", MethodBase.GetCurrentMethod().Name, RTDE_CONTROL_PACKAGE_SETUP_OUTPUTS, read, bytes[3], Encoding.ASCII.GetString(bytes.GetRange(4, Math.Max(0, read - 4)).ToArray())));

                    receiveDone.Set();
                    return;
                }
                else if (bytes[2] == RTDE_CONTROL_PACKAGE_SETUP_INPUTS)
                {
                    // Only acknowledged: SetMessageConf is only called with the outputs type in
                    // this class, so this branch just releases a wait.
                    receiveDone.Set();
                    return;

                }
                else if (bytes[2] == RTDE_GET_URCONTROL_VERSION)
                {
                    // Takes single bytes at offsets 6 and 10 of the reply as the major and minor
                    // numbers that InitialConnection tests.
                    MayorVersion = bytes[6];
                    MinorVersion = bytes[10];
                    receiveDone.Set();
                    return;
                }
                else if (bytes[2] == RTDE_DATA_PACKAGE)
                {
                    // Continuation case: the read got fewer bytes than the length header states,
                    // and the whole packet fits in the buffer. The rest is then requested into the
                    // same buffer, right after the part already received. Example: with length 100
                    // and 60 bytes read, a read of 40 is posted at offset 60, and its callback
                    // decodes the full packet.
                    if (uncompleteFlag == false && read < packetLength && packetLength <= so.buffer.Length)
                    {
                        uncompleteFlag = true;
                        s.BeginReceive(so.buffer, read, (packetLength - read), 0, new AsyncCallback(ReceiveAsync), so);
                        return;
                    }
                    uncompleteFlag = false;
                    flightrecordData = new FlightrecordData();
                    // Fields start after the 4 header bytes, which are the two length bytes, the
                    // type byte and byte 3, and they follow in configuration order. n moves
                    // forward by each entry's length at the end of every pass.
                    int n = 4;
                    for (int i = 0; i < configuration.Count; i++)
                    {
                        switch (configuration[i].Name)
                        {
                            // Each case flips its field in place to host order before BitConverter
                            // reads it. timestamp also records the local receive time, and it
                            // flips a fixed 8 bytes instead of taking Lenght.
                            case "timestamp":
                                bytes.Reverse(n, 8);
                                flightrecordData.Timestamp = BitConverter.ToDouble(bytes.ToArray(), n);
                                flightrecordData.Timestamp_Realtime = DateTime.Now;
                                break;
                            case "script_control_line":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Script_control_line = BitConverter.ToUInt32(bytes.ToArray(), n);
                                break;
                            // Six-element vectors are split by Lenght / 6. For a 48-byte VECTOR6D
                            // that is 8 bytes per element, so with the field at n = 16 the
                            // elements sit at 16, 24, 32, 40, 48 and 56. Each element is flipped
                            // on its own, because flipping all 48 bytes at once would also reverse
                            // the element order.
                            case "target_q":
                                bytes.Reverse(n, configuration[i].Lenght / 6);
                                flightrecordData.Target_q_0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 6), configuration[i].Lenght / 6);
                                flightrecordData.Target_q_1 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6));
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 2), configuration[i].Lenght / 6);
                                flightrecordData.Target_q_2 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 2);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 3), configuration[i].Lenght / 6);
                                flightrecordData.Target_q_3 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 3);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 4), configuration[i].Lenght / 6);
                                flightrecordData.Target_q_4 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 4);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 5), configuration[i].Lenght / 6);
                                flightrecordData.Target_q_5 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 5);
                                break;
                            case "target_qd":
                                bytes.Reverse(n, configuration[i].Lenght / 6);
                                flightrecordData.Target_qd_0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 6), configuration[i].Lenght / 6);
                                flightrecordData.Target_qd_1 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6));
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 2), configuration[i].Lenght / 6);
                                flightrecordData.Target_qd_2 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 2);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 3), configuration[i].Lenght / 6);
                                flightrecordData.Target_qd_3 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 3);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 4), configuration[i].Lenght / 6);
                                flightrecordData.Target_qd_4 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 4);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 5), configuration[i].Lenght / 6);
                                flightrecordData.Target_qd_5 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 5);
                                break;
                            case "target_qdd":
                                bytes.Reverse(n, configuration[i].Lenght / 6);
                                flightrecordData.Target_qdd_0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 6), configuration[i].Lenght / 6);
                                flightrecordData.Target_qdd_1 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6));
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 2), configuration[i].Lenght / 6);
                                flightrecordData.Target_qdd_2 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 2);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 3), configuration[i].Lenght / 6);
                                flightrecordData.Target_qdd_3 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 3);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 4), configuration[i].Lenght / 6);
                                flightrecordData.Target_qdd_4 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 4);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 5), configuration[i].Lenght / 6);
                                flightrecordData.Target_qdd_5 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 5);
                                break;
                            case "target_current":
                                bytes.Reverse(n, configuration[i].Lenght / 6);
                                flightrecordData.Target_current_0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 6), configuration[i].Lenght / 6);
                                flightrecordData.Target_current_1 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6));
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 2), configuration[i].Lenght / 6);
                                flightrecordData.Target_current_2 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 2);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 3), configuration[i].Lenght / 6);
                                flightrecordData.Target_current_3 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 3);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 4), configuration[i].Lenght / 6);
                                flightrecordData.Target_current_4 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 4);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 5), configuration[i].Lenght / 6);
                                flightrecordData.Target_current_5 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 5);
                                break;
                            case "target_moment":
                                bytes.Reverse(n, configuration[i].Lenght / 6);
                                flightrecordData.Target_moment_0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 6), configuration[i].Lenght / 6);
                                flightrecordData.Target_moment_1 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6));
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 2), configuration[i].Lenght / 6);
                                flightrecordData.Target_moment_2 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 2);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 3), configuration[i].Lenght / 6);
                                flightrecordData.Target_moment_3 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 3);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 4), configuration[i].Lenght / 6);
                                flightrecordData.Target_moment_4 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 4);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 5), configuration[i].Lenght / 6);
                                flightrecordData.Target_moment_5 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 5);
                                break;
                            case "actual_q":
                                bytes.Reverse(n, configuration[i].Lenght / 6);
                                flightrecordData.Actual_q_0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 6), configuration[i].Lenght / 6);
                                flightrecordData.Actual_q_1 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6));
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 2), configuration[i].Lenght / 6);
                                flightrecordData.Actual_q_2 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 2);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 3), configuration[i].Lenght / 6);
                                flightrecordData.Actual_q_3 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 3);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 4), configuration[i].Lenght / 6);
                                flightrecordData.Actual_q_4 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 4);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 5), configuration[i].Lenght / 6);
                                flightrecordData.Actual_q_5 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 5);
                                break;
                            case "actual_qd":
                                bytes.Reverse(n, configuration[i].Lenght / 6);
                                flightrecordData.Actual_qd_0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 6), configuration[i].Lenght / 6);
                                flightrecordData.Actual_qd_1 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6));
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 2), configuration[i].Lenght / 6);
                                flightrecordData.Actual_qd_2 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 2);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 3), configuration[i].Lenght / 6);
                                flightrecordData.Actual_qd_3 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 3);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 4), configuration[i].Lenght / 6);
                                flightrecordData.Actual_qd_4 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 4);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 5), configuration[i].Lenght / 6);
                                flightrecordData.Actual_qd_5 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 5);
                                break;
                            case "actual_current":
                                bytes.Reverse(n, configuration[i].Lenght / 6);
                                flightrecordData.Actual_current_0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 6), configuration[i].Lenght / 6);
                                flightrecordData.Actual_current_1 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6));
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 2), configuration[i].Lenght / 6);
                                flightrecordData.Actual_current_2 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 2);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 3), configuration[i].Lenght / 6);
                                flightrecordData.Actual_current_3 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 3);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 4), configuration[i].Lenght / 6);
                                flightrecordData.Actual_current_4 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 4);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 5), configuration[i].Lenght / 6);
                                flightrecordData.Actual_current_5 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 5);
                                break;
                            case "joint_control_output":
                                bytes.Reverse(n, configuration[i].Lenght / 6);
                                flightrecordData.Joint_control_output_0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 6), configuration[i].Lenght / 6);
                                flightrecordData.Joint_control_output_1 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6));
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 2), configuration[i].Lenght / 6);
                                flightrecordData.Joint_control_output_2 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 2);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 3), configuration[i].Lenght / 6);
                                flightrecordData.Joint_control_output_3 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 3);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 4), configuration[i].Lenght / 6);
                                flightrecordData.Joint_control_output_4 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 4);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 5), configuration[i].Lenght / 6);
                                flightrecordData.Joint_control_output_5 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 5);
                                break;
                            case "actual_TCP_pose":
                                bytes.Reverse(n, configuration[i].Lenght / 6);
                                flightrecordData.Actual_TCP_pose_0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 6), configuration[i].Lenght / 6);
                                flightrecordData.Actual_TCP_pose_1 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6));
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 2), configuration[i].Lenght / 6);
                                flightrecordData.Actual_TCP_pose_2 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 2);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 3), configuration[i].Lenght / 6);
                                flightrecordData.Actual_TCP_pose_3 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 3);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 4), configuration[i].Lenght / 6);
                                flightrecordData.Actual_TCP_pose_4 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 4);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 5), configuration[i].Lenght / 6);
                                flightrecordData.Actual_TCP_pose_5 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 5);
                                break;
                            case "actual_TCP_speed":
                                bytes.Reverse(n, configuration[i].Lenght / 6);
                                flightrecordData.Actual_TCP_speed_0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 6), configuration[i].Lenght / 6);
                                flightrecordData.Actual_TCP_speed_1 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6));
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 2), configuration[i].Lenght / 6);
                                flightrecordData.Actual_TCP_speed_2 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 2);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 3), configuration[i].Lenght / 6);
                                flightrecordData.Actual_TCP_speed_3 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 3);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 4), configuration[i].Lenght / 6);
                                flightrecordData.Actual_TCP_speed_4 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 4);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 5), configuration[i].Lenght / 6);
                                flightrecordData.Actual_TCP_speed_5 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 5);
                                break;
                            case "actual_TCP_force":
                                bytes.Reverse(n, configuration[i].Lenght / 6);
                                flightrecordData.Actual_TCP_force_0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 6), configuration[i].Lenght / 6);
                                flightrecordData.Actual_TCP_force_1 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6));
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 2), configuration[i].Lenght / 6);
                                flightrecordData.Actual_TCP_force_2 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 2);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 3), configuration[i].Lenght / 6);
                                flightrecordData.Actual_TCP_force_3 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 3);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 4), configuration[i].Lenght / 6);
                                flightrecordData.Actual_TCP_force_4 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 4);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 5), configuration[i].Lenght / 6);
                                flightrecordData.Actual_TCP_force_5 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 5);
                                break;
                            case "ft_raw_wrench":
                                bytes.Reverse(n, configuration[i].Lenght / 6);
                                flightrecordData.FT_raw_wrench_0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 6), configuration[i].Lenght / 6);
                                flightrecordData.FT_raw_wrench_1 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6));
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 2), configuration[i].Lenght / 6);
                                flightrecordData.FT_raw_wrench_2 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 2);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 3), configuration[i].Lenght / 6);
                                flightrecordData.FT_raw_wrench_3 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 3);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 4), configuration[i].Lenght / 6);
                                flightrecordData.FT_raw_wrench_4 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 4);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 5), configuration[i].Lenght / 6);
                                flightrecordData.FT_raw_wrench_5 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 5);
                                break;
                            case "target_TCP_pose":
                                bytes.Reverse(n, configuration[i].Lenght / 6);
                                flightrecordData.Target_TCP_pose_0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 6), configuration[i].Lenght / 6);
                                flightrecordData.Target_TCP_pose_1 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6));
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 2), configuration[i].Lenght / 6);
                                flightrecordData.Target_TCP_pose_2 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 2);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 3), configuration[i].Lenght / 6);
                                flightrecordData.Target_TCP_pose_3 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 3);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 4), configuration[i].Lenght / 6);
                                flightrecordData.Target_TCP_pose_4 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 4);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 5), configuration[i].Lenght / 6);
                                flightrecordData.Target_TCP_pose_5 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 5);
                                break;
                            case "target_TCP_speed":
                                bytes.Reverse(n, configuration[i].Lenght / 6);
                                flightrecordData.Target_TCP_speed_0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 6), configuration[i].Lenght / 6);
                                flightrecordData.Target_TCP_speed_1 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6));
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 2), configuration[i].Lenght / 6);
                                flightrecordData.Target_TCP_speed_2 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 2);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 3), configuration[i].Lenght / 6);
                                flightrecordData.Target_TCP_speed_3 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 3);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 4), configuration[i].Lenght / 6);
                                flightrecordData.Target_TCP_speed_4 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 4);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 5), configuration[i].Lenght / 6);
                                flightrecordData.Target_TCP_speed_5 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 5);
                                break;
                            // A 64-bit bit field is flipped as one 8-byte block, since it is a
                            // single value and not a vector.
                            case "actual_digital_input_bits":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Actual_digital_input_bits = BitConverter.ToUInt64(bytes.ToArray(), n);
                                break;
                            case "joint_temperatures":
                                bytes.Reverse(n, configuration[i].Lenght / 6);
                                flightrecordData.Joint_temperatures_0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 6), configuration[i].Lenght / 6);
                                flightrecordData.Joint_temperatures_1 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6));
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 2), configuration[i].Lenght / 6);
                                flightrecordData.Joint_temperatures_2 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 2);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 3), configuration[i].Lenght / 6);
                                flightrecordData.Joint_temperatures_3 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 3);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 4), configuration[i].Lenght / 6);
                                flightrecordData.Joint_temperatures_4 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 4);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 5), configuration[i].Lenght / 6);
                                flightrecordData.Joint_temperatures_5 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 5);
                                break;
                            case "actual_execution_time":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Actual_execution_time = BitConverter.ToDouble(bytes.ToArray(), n);
                                break;
                            case "target_execution_time":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Target_execution_time = BitConverter.ToDouble(bytes.ToArray(), n);
                                break;
                            case "robot_mode":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Robot_mode = BitConverter.ToInt32(bytes.ToArray(), n);
                                break;
                            // VECTOR6INT32 entries are 24 bytes, so Lenght / 6 gives 4-byte
                            // elements read with ToInt32. Flipping 8 bytes here would mix
                            // neighbouring joints.
                            case "joint_mode":
                                bytes.Reverse(n, configuration[i].Lenght / 6);
                                flightrecordData.Joint_mode_0 = BitConverter.ToInt32(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 6), configuration[i].Lenght / 6);
                                flightrecordData.Joint_mode_1 = BitConverter.ToInt32(bytes.ToArray(), n + (configuration[i].Lenght / 6));
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 2), configuration[i].Lenght / 6);
                                flightrecordData.Joint_mode_2 = BitConverter.ToInt32(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 2);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 3), configuration[i].Lenght / 6);
                                flightrecordData.Joint_mode_3 = BitConverter.ToInt32(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 3);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 4), configuration[i].Lenght / 6);
                                flightrecordData.Joint_mode_4 = BitConverter.ToInt32(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 4);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 5), configuration[i].Lenght / 6);
                                flightrecordData.Joint_mode_5 = BitConverter.ToInt32(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 5);
                                break;
                            case "safety_mode":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Safety_mode = BitConverter.ToInt32(bytes.ToArray(), n);
                                break;
                            case "actual_current_window":
                                bytes.Reverse(n, configuration[i].Lenght / 6);
                                flightrecordData.Actual_current_window_0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 6), configuration[i].Lenght / 6);
                                flightrecordData.Actual_current_window_1 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6));
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 2), configuration[i].Lenght / 6);
                                flightrecordData.Actual_current_window_2 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 2);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 3), configuration[i].Lenght / 6);
                                flightrecordData.Actual_current_window_3 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 3);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 4), configuration[i].Lenght / 6);
                                flightrecordData.Actual_current_window_4 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 4);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 5), configuration[i].Lenght / 6);
                                flightrecordData.Actual_current_window_5 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 5);
                                break;
                            // Three-element vectors divide by 3: 24 / 3 gives three doubles at n,
                            // n + 8 and n + 16.
                            case "actual_tool_accelerometer":
                                bytes.Reverse(n, configuration[i].Lenght / 3);
                                flightrecordData.Actual_tool_accelerometer_0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 3), configuration[i].Lenght / 3);
                                flightrecordData.Actual_tool_accelerometer_1 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 3));
                                bytes.Reverse(n + (configuration[i].Lenght / 3 * 2), configuration[i].Lenght / 3);
                                flightrecordData.Actual_tool_accelerometer_2 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 3) * 2);
                                break;
                            case "actual_motor_commutation_position":
                                bytes.Reverse(n, configuration[i].Lenght / 6);
                                flightrecordData.Actual_motor_commutation_position_0 = BitConverter.ToInt32(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 6), configuration[i].Lenght / 6);
                                flightrecordData.Actual_motor_commutation_position_1 = BitConverter.ToInt32(bytes.ToArray(), n + (configuration[i].Lenght / 6));
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 2), configuration[i].Lenght / 6);
                                flightrecordData.Actual_motor_commutation_position_2 = BitConverter.ToInt32(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 2);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 3), configuration[i].Lenght / 6);
                                flightrecordData.Actual_motor_commutation_position_3 = BitConverter.ToInt32(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 3);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 4), configuration[i].Lenght / 6);
                                flightrecordData.Actual_motor_commutation_position_4 = BitConverter.ToInt32(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 4);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 5), configuration[i].Lenght / 6);
                                flightrecordData.Actual_motor_commutation_position_5 = BitConverter.ToInt32(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 5);
                                break;
                            case "speed_scaling":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Speed_scaling = BitConverter.ToDouble(bytes.ToArray(), n);
                                break;
                            case "target_speed_fraction":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Target_speed_fraction = BitConverter.ToDouble(bytes.ToArray(), n);
                                break;
                            case "actual_momentum":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Actual_momentum = BitConverter.ToDouble(bytes.ToArray(), n);
                                break;
                            case "motor_command":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Motor_command = BitConverter.ToUInt32(bytes.ToArray(), n);
                                break;
                            case "actual_main_voltage":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Actual_main_voltage = BitConverter.ToDouble(bytes.ToArray(), n);
                                break;
                            case "actual_robot_voltage":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Actual_robot_voltage = BitConverter.ToDouble(bytes.ToArray(), n);
                                break;
                            case "actual_robot_current":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Actual_robot_current = BitConverter.ToDouble(bytes.ToArray(), n);
                                break;
                            case "actual_joint_voltage":
                                bytes.Reverse(n, configuration[i].Lenght / 6);
                                flightrecordData.Actual_joint_voltage_0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 6), configuration[i].Lenght / 6);
                                flightrecordData.Actual_joint_voltage_1 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6));
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 2), configuration[i].Lenght / 6);
                                flightrecordData.Actual_joint_voltage_2 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 2);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 3), configuration[i].Lenght / 6);
                                flightrecordData.Actual_joint_voltage_3 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 3);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 4), configuration[i].Lenght / 6);
                                flightrecordData.Actual_joint_voltage_4 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 4);
                                bytes.Reverse(n + (configuration[i].Lenght / 6 * 5), configuration[i].Lenght / 6);
                                flightrecordData.Actual_joint_voltage_5 = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 6) * 5);
                                break;
                            case "actual_digital_output_bits":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Actual_digital_output_bits = BitConverter.ToUInt64(bytes.ToArray(), n);
                                break;
                            case "runtime_state":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Runtime_state = BitConverter.ToUInt32(bytes.ToArray(), n);
                                break;
                            // Same three-way split as the accelerometer, mapped to x, y and z in
                            // that order.
                            case "elbow_position":
                                bytes.Reverse(n, configuration[i].Lenght / 3);
                                flightrecordData.Elbow_position_x = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 3), configuration[i].Lenght / 3);
                                flightrecordData.Elbow_position_y = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 3));
                                bytes.Reverse(n + (configuration[i].Lenght / 3 * 2), configuration[i].Lenght / 3);
                                flightrecordData.Elbow_position_z = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 3) * 2);
                                break;
                            case "elbow_velocity":
                                bytes.Reverse(n, configuration[i].Lenght / 3);
                                flightrecordData.Elbow_velocity_x = BitConverter.ToDouble(bytes.ToArray(), n);
                                bytes.Reverse(n + (configuration[i].Lenght / 3), configuration[i].Lenght / 3);
                                flightrecordData.Elbow_velocity_y = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 3));
                                bytes.Reverse(n + (configuration[i].Lenght / 3 * 2), configuration[i].Lenght / 3);
                                flightrecordData.Elbow_velocity_z = BitConverter.ToDouble(bytes.ToArray(), n + (configuration[i].Lenght / 3) * 2);
                                break;
                            case "robot_status_bits":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Robot_status_bits = BitConverter.ToUInt32(bytes.ToArray(), n);
                                break;
                            case "safety_status_bits":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Safety_status_bits = BitConverter.ToUInt32(bytes.ToArray(), n);
                                break;
                            case "analog_io_types":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Analog_io_types = BitConverter.ToUInt32(bytes.ToArray(), n);
                                break;
                            case "standard_analog_input0":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Standard_analog_input0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                break;
                            case "standard_analog_input1":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Standard_analog_input1 = BitConverter.ToDouble(bytes.ToArray(), n);
                                break;
                            case "standard_analog_output0":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Standard_analog_output0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                break;
                            case "standard_analog_output1":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Standard_analog_output1 = BitConverter.ToDouble(bytes.ToArray(), n);
                                break;
                            case "io_current":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Io_current = BitConverter.ToDouble(bytes.ToArray(), n);
                                break;
                            case "tool_mode":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Tool_mode = BitConverter.ToUInt32(bytes.ToArray(), n);
                                break;
                            case "tool_analog_input_types":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Tool_analog_input_types = BitConverter.ToUInt32(bytes.ToArray(), n);
                                break;
                            case "tool_analog_input0":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Tool_analog_input0 = BitConverter.ToDouble(bytes.ToArray(), n);
                                break;
                            case "tool_analog_input1":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Tool_analog_input1 = BitConverter.ToDouble(bytes.ToArray(), n);
                                break;
                            case "tool_output_voltage":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Tool_output_voltage = BitConverter.ToInt32(bytes.ToArray(), n);
                                break;
                            case "tool_output_current":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Tool_output_current = BitConverter.ToDouble(bytes.ToArray(), n);
                                break;
                            case "tool_temperature":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Tool_temperature = BitConverter.ToDouble(bytes.ToArray(), n);
                                break;
                            case "tcp_force_scalar":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Tcp_force_scalar = BitConverter.ToDouble(bytes.ToArray(), n);
                                break;
                            // For a one-byte field the flip changes nothing, and the byte is taken
                            // directly as the value.
                            case "tool_output_mode":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Tool_output_mode = bytes[n];
                                break;
                            case "tool_digital_output0_mode":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Tool_digital_output0_mode = bytes[n];
                                break;
                            case "tool_digital_output1_mode":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Tool_digital_output1_mode = bytes[n];
                                break;
                            case "SCB_command":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.SCB_command = BitConverter.ToUInt32(bytes.ToArray(), n);
                                break;
                            case "output_bit_registers0_to_31":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Output_bit_registers0_to_31 = BitConverter.ToUInt32(bytes.ToArray(), n);
                                break;
                            case "output_bit_registers32_to_63":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Output_bit_registers32_to_63 = BitConverter.ToUInt32(bytes.ToArray(), n);
                                break;
                            case "input_bit_registers0_to_31":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Input_bit_registers0_to_31 = BitConverter.ToUInt32(bytes.ToArray(), n);
                                break;
                            case "input_bit_registers32_to_63":
                                bytes.Reverse(n, configuration[i].Lenght);
                                flightrecordData.Input_bit_registers32_to_63 = BitConverter.ToUInt32(bytes.ToArray(), n);
                                break;
                        }

                        // Register names carry a number, so they match none of the cases above and
                        // are caught by prefix here. Each kind has a single target property, and
                        // FillRTDEConfig adds at most one register of each kind. A name that
                        // matches neither a case nor a prefix is not decoded, but n still moves
                        // past its bytes below.
                        if (configuration[i].Name.StartsWith("output_int_register_"))
                        {
                            bytes.Reverse(n, configuration[i].Lenght);
                            flightrecordData.Output_int_register_X = BitConverter.ToInt32(bytes.ToArray(), n);
                        }
                        if (configuration[i].Name.StartsWith("input_int_register_"))
                        {
                            bytes.Reverse(n, configuration[i].Lenght);
                            flightrecordData.Input_int_register_X = BitConverter.ToInt32(bytes.ToArray(), n);
                        }
                        if (configuration[i].Name.StartsWith("output_double_register_"))
                        {
                            bytes.Reverse(n, configuration[i].Lenght);
                            flightrecordData.Output_double_register_X = BitConverter.ToDouble(bytes.ToArray(), n);
                        }
                        if (configuration[i].Name.StartsWith("input_double_register_"))
                        {
                            bytes.Reverse(n, configuration[i].Lenght);
                            flightrecordData.Input_double_register_X = BitConverter.ToDouble(bytes.ToArray(), n);
                        }

                        // Advancing by Lenght after every entry, decoded or not, keeps the later
                        // offsets right as long as the lengths match the recipe that was sent.
                        n += configuration[i].Lenght;
                    }

                    if (LiveChart != null)
                    {
                        // Updates the chart on one packet out of every few. Example: at 125 Hz the
                        // threshold is 5; the counter climbs from 0 to 5 over five packets, and
                        // the sixth packet updates the chart and resets the counter, so about 21
                        // updates per second. Below 25 Hz the threshold is under 1, so every
                        // second packet updates the chart.
                        if (viewScale >= (_frequency / 25))
                        {
                            LiveChart.UpdateLiveView(flightrecordData);
                            viewScale = 0;
                        }
                        else viewScale++;
                    }
                    // Appended on the callback thread, one record per packet in arrival order. The
                    // list returned by GetData is this same object, so it keeps growing while the
                    // chain runs.
                    flightrecordDataList.Add(flightrecordData);

                    // The next packet is read from offset 0 into the same buffer, sized for
                    // exactly one packet of the current recipe.
                    s.BeginReceive(so.buffer, 0, dataBytes + 4, 0, new AsyncCallback(ReceiveAsync), so);
                    return;
                }
                else
                {
                    // Any other type releases both waits, so a pause caller waiting on the drain
                    // event is not held until the timeout.
                    DatareceiveDone.Set();
                    receiveDone.Set();

                }
            }
        }

        /// <summary>
        /// Returns the live list, not a snapshot; while streaming, records keep being added to it
        /// from the receive callback.
        /// </summary>
        public List<FlightrecordData> GetData()
        {
            return flightrecordDataList;
        }

        /// <summary>
        /// Replaces the list instead of clearing it, so a list handed out earlier by GetData or
        /// Close keeps its records while new ones go into the new list.
        /// </summary>
        public void ResetData()
        {
            flightrecordDataList = new List<FlightrecordData>();
        }

        /// <summary>
        /// Shuts down both directions before closing, then returns the collected records. A
        /// SocketException is logged, and the records are returned in that case as well.
        /// </summary>
        public List<FlightrecordData> Close()
        {
            Serializer.AddLogEntry(MethodBase.GetCurrentMethod().Name + ": closing: :");
            try
            {
                clientSocket.Shutdown(SocketShutdown.Both);
                clientSocket.Close();
            }
            catch (SocketException e)
            {
                Serializer.AddLogEntry(MethodBase.GetCurrentMethod().Name + ": closing excepion: " + e.Message + ":");
            }
            return flightrecordDataList;
        }

        /// <summary>
        /// Appends entries for the grid's selections to configuration without clearing it first, so
        /// a second call lists every field twice. The grid must hold 46 CheckBoxes at children 0 to
        /// 45, in the order tested below, and then four ComboBoxes at 46 to 49. A child of another
        /// type throws InvalidCastException, and a ComboBox with no selection throws on ToString.
        /// </summary>
        public void FillRTDEConfig(Grid grid)
        {
            Serializer.AddLogEntry(MethodBase.GetCurrentMethod().Name + ": : :");
            DataTransmissionConfig d;

            // timestamp and script_control_line are always the first two entries, and the version
            // test in InitialConnection relies on script_control_line being at index 1.
            d = new DataTransmissionConfig();
            d.Name = "timestamp";
            d.Type = "DOUBLE";
            d.Lenght = 8;
            configuration.Add(d);

            d = new DataTransmissionConfig();
            d.Name = "script_control_line";
            d.Type = "UINT32";
            d.Lenght = 4;
            configuration.Add(d);

            // n walks the grid children in step with the check boxes. One box can add several
            // fields, as this first one adds both target_q and actual_q.
            int n = 0;
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "target_q";
                d.Type = "VECTOR6D";
                // A VECTOR6D entry is 48 bytes, six 8-byte doubles, which matches the Lenght / 6
                // split in ReceiveAsync.
                d.Lenght = 48;
                configuration.Add(d);

                d = new DataTransmissionConfig();
                d.Name = "actual_q";
                d.Type = "VECTOR6D";
                d.Lenght = 48;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "target_qd";
                d.Type = "VECTOR6D";
                d.Lenght = 48;
                configuration.Add(d);

                d = new DataTransmissionConfig();
                d.Name = "actual_qd";
                d.Type = "VECTOR6D";
                d.Lenght = 48;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "target_qdd";
                d.Type = "VECTOR6D";
                d.Lenght = 48;
                configuration.Add(d);
            }
            // This box adds four 48-byte vectors, 192 bytes more per packet, which shows up in
            // dataBytes and in every data read.
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "target_current";
                d.Type = "VECTOR6D";
                d.Lenght = 48;
                configuration.Add(d);

                d = new DataTransmissionConfig();
                d.Name = "actual_current";
                d.Type = "VECTOR6D";
                d.Lenght = 48;
                configuration.Add(d);

                d = new DataTransmissionConfig();
                d.Name = "actual_current_window";
                d.Type = "VECTOR6D";
                d.Lenght = 48;
                configuration.Add(d);

                d = new DataTransmissionConfig();
                d.Name = "joint_control_output";
                d.Type = "VECTOR6D";
                d.Lenght = 48;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "target_moment";
                d.Type = "VECTOR6D";
                d.Lenght = 48;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "target_TCP_pose";
                d.Type = "VECTOR6D";
                d.Lenght = 48;
                configuration.Add(d);

                d = new DataTransmissionConfig();
                d.Name = "actual_TCP_pose";
                d.Type = "VECTOR6D";
                d.Lenght = 48;
                configuration.Add(d);


            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "target_TCP_speed";
                d.Type = "VECTOR6D";
                d.Lenght = 48;
                configuration.Add(d);

                d = new DataTransmissionConfig();
                d.Name = "actual_TCP_speed";
                d.Type = "VECTOR6D";
                d.Lenght = 48;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "actual_TCP_force";
                d.Type = "VECTOR6D";
                d.Lenght = 48;
                configuration.Add(d);

                d = new DataTransmissionConfig();
                d.Name = "ft_raw_wrench";
                d.Type = "VECTOR6D";
                d.Lenght = 48;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "tcp_force_scalar";
                d.Type = "DOUBLE";
                d.Lenght = 8;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "joint_temperatures";
                d.Type = "VECTOR6D";
                d.Lenght = 48;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "actual_execution_time";
                d.Type = "DOUBLE";
                d.Lenght = 8;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "robot_mode";
                d.Type = "INT32";
                d.Lenght = 4;
                configuration.Add(d);

                d = new DataTransmissionConfig();
                d.Name = "runtime_state";
                d.Type = "UINT32";
                d.Lenght = 4;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "joint_mode";
                // A VECTOR6INT32 entry is 24 bytes, six 4-byte integers.
                d.Type = "VECTOR6INT32";
                d.Lenght = 24;
                configuration.Add(d);

                d = new DataTransmissionConfig();
                d.Name = "motor_command";
                d.Type = "UINT32";
                d.Lenght = 4;
                configuration.Add(d);

                d = new DataTransmissionConfig();
                d.Name = "actual_motor_commutation_position";
                d.Type = "VECTOR6INT32";
                d.Lenght = 24;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "safety_mode";
                d.Type = "INT32";
                d.Lenght = 4;
                configuration.Add(d);

                d = new DataTransmissionConfig();
                d.Name = "SCB_command";
                d.Type = "UINT32";
                d.Lenght = 4;
                configuration.Add(d);

            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "actual_tool_accelerometer";
                // A VECTOR3D entry is 24 bytes, three doubles, split by Lenght / 3 when decoded.
                d.Type = "VECTOR3D";
                d.Lenght = 24;
                configuration.Add(d);

            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "speed_scaling";
                d.Type = "DOUBLE";
                d.Lenght = 8;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "target_speed_fraction";
                d.Type = "DOUBLE";
                d.Lenght = 8;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "actual_momentum";
                d.Type = "DOUBLE";
                d.Lenght = 8;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "actual_main_voltage";
                d.Type = "DOUBLE";
                d.Lenght = 8;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "actual_robot_voltage";
                d.Type = "DOUBLE";
                d.Lenght = 8;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "actual_robot_current";
                d.Type = "DOUBLE";
                d.Lenght = 8;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "actual_joint_voltage";
                d.Type = "VECTOR6D";
                d.Lenght = 48;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "elbow_position";
                d.Type = "VECTOR3D";
                d.Lenght = 24;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "elbow_velocity";
                d.Type = "VECTOR3D";
                d.Lenght = 24;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "tool_temperature";
                d.Type = "DOUBLE";
                d.Lenght = 8;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "tool_output_mode";
                // A UINT8 field takes one byte, so n advances by only 1 past it when decoding.
                d.Type = "UINT8";
                d.Lenght = 1;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "tool_digital_output0_mode";
                d.Type = "UINT8";
                d.Lenght = 1;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "tool_digital_output1_mode";
                d.Type = "UINT8";
                d.Lenght = 1;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "tool_output_current";
                d.Type = "DOUBLE";
                d.Lenght = 8;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "tool_mode";
                d.Type = "UINT32";
                d.Lenght = 4;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "tool_analog_input_types";
                d.Type = "UINT32";
                d.Lenght = 4;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "tool_analog_input0";
                d.Type = "DOUBLE";
                d.Lenght = 8;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "tool_analog_input1";
                d.Type = "DOUBLE";
                d.Lenght = 8;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "tool_output_voltage";
                d.Type = "INT32";
                d.Lenght = 4;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "io_current";
                d.Type = "DOUBLE";
                d.Lenght = 8;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "analog_io_types";
                d.Type = "UINT32";
                d.Lenght = 4;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "standard_analog_input0";
                d.Type = "DOUBLE";
                d.Lenght = 8;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "standard_analog_input1";
                d.Type = "DOUBLE";
                d.Lenght = 8;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "standard_analog_output0";
                d.Type = "DOUBLE";
                d.Lenght = 8;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "standard_analog_output1";
                d.Type = "DOUBLE";
                d.Lenght = 8;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "actual_digital_input_bits";
                // A UINT64 bit field takes 8 bytes and is decoded as one value.
                d.Type = "UINT64";
                d.Lenght = 8;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "actual_digital_output_bits";
                d.Type = "UINT64";
                d.Lenght = 8;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "output_bit_registers0_to_31";
                d.Type = "UINT32";
                d.Lenght = 4;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "output_bit_registers32_to_63";
                d.Type = "UINT32";
                d.Lenght = 4;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "input_bit_registers0_to_31";
                d.Type = "UINT32";
                d.Lenght = 4;
                configuration.Add(d);
            }
            if (((CheckBox)grid.Children[n++]).IsChecked == true)
            {
                d = new DataTransmissionConfig();
                d.Name = "input_bit_registers32_to_63";
                d.Type = "UINT32";
                d.Lenght = 4;
                configuration.Add(d);
            }

            // The item text output_int_register_X stands for no register chosen, and nothing is
            // added then. Any other selected item's ToString becomes the field name: it is sent in
            // the recipe and later matched by its prefix in ReceiveAsync.
            if (((ComboBox)grid.Children[n]).SelectedItem.ToString() != "output_int_register_X")
            {
                d = new DataTransmissionConfig();
                d.Name = ((ComboBox)grid.Children[n]).SelectedItem.ToString();
                d.Type = "INT32";
                d.Lenght = 4;
                configuration.Add(d);
            }
            // n advances after each combo box whether or not it added an entry, so the next combo
            // box is always read from the next child.
            n++;
            if (((ComboBox)grid.Children[n]).SelectedItem.ToString() != "input_int_register_X")
            {
                d = new DataTransmissionConfig();
                d.Name = ((ComboBox)grid.Children[n]).SelectedItem.ToString();
                d.Type = "INT32";
                d.Lenght = 4;
                configuration.Add(d);
            }
            n++;
            // Mind the order: the third combo box is the input double register, and the fourth is
            // the output double register.
            if (((ComboBox)grid.Children[n]).SelectedItem.ToString() != "input_double_register_X")
            {
                d = new DataTransmissionConfig();
                d.Name = ((ComboBox)grid.Children[n]).SelectedItem.ToString();
                d.Type = "DOUBLE";
                d.Lenght = 8;
                configuration.Add(d);
            }
            n++;
            // A double register takes 8 bytes, against 4 for the int registers above, which
            // changes dataBytes by the same amount.
            if (((ComboBox)grid.Children[n]).SelectedItem.ToString() != "output_double_register_X")
            {
                d = new DataTransmissionConfig();
                d.Name = ((ComboBox)grid.Children[n]).SelectedItem.ToString();
                d.Type = "DOUBLE";
                d.Lenght = 8;
                configuration.Add(d);
            }
        }
    }
}
