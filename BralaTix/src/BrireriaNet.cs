/*
 * Keeps a TCP link between machines on a 192.168. network: the machine whose name matches the
 * server name listens, and every other machine connects to it. The constructor makes a first
 * attempt straight away, and a Windows Forms timer retries on each tick while IsConnected is
 * false. ConnectInProgress lets only one connect thread run at a time. Messages are comma-joined
 * parts encoded as UTF-16 and ended by MessageEnd; ReceiveCallback reassembles them and hands each
 * one to the caller's handler. On the server, accepted sockets live in BrireriaSocket's shared
 * list, which ServerSend broadcasts to.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace BralaTix
{
    public class BrireriaNet
    {
        /// <summary>
        /// Used as the port for both the listening endpoint and the connecting endpoint.
        /// </summary>
        private int PortNo;
        //--
        private int UserID;
        private string ServerName;
        private bool IsServer;
        private bool IsConnected;
        /// <summary>
        /// Holds 0 when idle and 1 while a connect thread runs. It is an int so that Interlocked
        /// can test and set it.
        /// </summary>
        private int ConnectInProgress;
        /// <summary>
        /// Sent as the first part of the message a client sends after connecting, with UserID as
        /// the second part.
        /// </summary>
        private int CodeForClientIntro;
        byte[] bytes = new Byte[1024];
        // Ends each message on the wire, so a message split between reads, or two arriving in
        // one read, reach the handler whole and one at a time.
        private const char MessageEnd = '\0';
        //--

        private System.Net.SocketPermission permission;
        private Socket sListener;
        /// <summary>
        /// Written by GetLocalIP as a side effect and read by Bind and Connect, so GetLocalIP must
        /// succeed before either call.
        /// </summary>
        private IPEndPoint ipEndPoint;
        private Socket senderSock;
        private System.Windows.Forms.Timer NetworkTimer;
        /// <summary>
        /// Receives the socket a message came from and the message text without MessageEnd. It runs
        /// on the socket callback thread, and its return value is ignored.
        /// </summary>
        private Func<Socket, string, bool> ProcessNetworkDataMethod;
        private Func<bool> AfterConnectMethod, AfterDisconnectMethod;

        /// <summary>
        /// The constructor starts the first connection attempt before it creates the timer, so that
        /// attempt does not wait a whole interval. IsServer is fixed here by a lowercase name
        /// comparison, so "Srv1" matches a machine named "SRV1".
        /// </summary>
        public BrireriaNet(int port_no, int user_id, string server_name, int timer_interval_second,
                        int code_for_client_intro,
                        Func<Socket, string, bool> process_network_data_method,
                        Func<bool> after_connect_method,
                        Func<bool> after_disconnect_method)
        {
            PortNo = port_no;
            UserID = user_id;
            ServerName = server_name;
            IsServer = (ServerName.ToLower() == Environment.MachineName.ToLower());
            CodeForClientIntro = code_for_client_intro;
            ProcessNetworkDataMethod = process_network_data_method;
            AfterConnectMethod = after_connect_method;
            AfterDisconnectMethod = after_disconnect_method;
            //--
            NetworkTimer_Tick(null, null);
            //--
            Initialize(timer_interval_second);
        }

        private void Initialize(int timer_interval_second)
        {
            try
            {
                NetworkTimer = new System.Windows.Forms.Timer();
                // Seconds are converted to milliseconds. A value of 0 or less makes the Interval
                // setter throw, the catch swallows it, and only the constructor's attempt ever
                // runs.
                NetworkTimer.Interval = timer_interval_second * 1000;
                NetworkTimer.Tick += new EventHandler(NetworkTimer_Tick);
                NetworkTimer.Start();
            }
            catch { }
        }

        private void NetworkTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Once connected, ticks do nothing until AfterDisconnect clears the flag.
                if (IsConnected) { return; }
                // The flag is set to 1 only if it was 0, so a tick that arrives while an attempt
                // is running returns here. The flag is cleared in ConnectToNetwork's finally
                // block, or in the catch below if the thread cannot start.
                if (Interlocked.CompareExchange(ref ConnectInProgress, 1, 0) != 0) { return; }
                // The attempt runs on its own thread because the DNS lookup and the client's
                // blocking Connect would otherwise stall the UI thread, where timer ticks run.
                Thread t = new Thread(ConnectToNetwork);
                t.Priority = ThreadPriority.Normal;
                t.Start();
            }
            catch { Interlocked.Exchange(ref ConnectInProgress, 0); }
        }

        private void ConnectToNetwork()
        {
            try
            {
                if (IsServer)
                {
                    ServerStart();
                }
                else
                {
                    ClientStart();
                }
            }
            catch { }
            finally { Interlocked.Exchange(ref ConnectInProgress, 0); }
        }

        /// <summary>
        /// Reports the flag that AfterConnect sets and AfterDisconnect clears.
        /// </summary>
        public bool Connected()
        {
            return IsConnected;
        }

        //--------------------------------

        private bool ServerStart()
        {
            try
            {
                permission = new SocketPermission(NetworkAccess.Accept, TransportType.Tcp, "", SocketPermission.AllPorts);
                sListener = null;
                permission.Demand();
                //--
                IPAddress ipAddr;
                // Looks up this host's own 192.168. address and sets ipEndPoint for Bind. On
                // failure the flag is cleared so that the next tick retries.
                if (!GetLocalIP(out ipAddr))
                {
                    AfterDisconnect();
                    return false;
                }
                //--
                sListener = new Socket(ipAddr.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                sListener.Bind(ipEndPoint);
                // Up to 10 pending connections can wait to be accepted.
                sListener.Listen(10);
                //--
                AsyncCallback aCallback = new AsyncCallback(AcceptCallback);
                // The listener is passed as the async state so that AcceptCallback can finish this
                // accept and queue the next one.
                sListener.BeginAccept(aCallback, sListener);
                //--
                AfterConnect();
                return true;
            }
            catch
            {
                AfterDisconnect();
                return false;
            }
        }

        private bool ClientStart()
        {
            try
            {
                SocketPermission permission = new SocketPermission(NetworkAccess.Connect, TransportType.Tcp, "", SocketPermission.AllPorts);
                permission.Demand();
                //--
                IPAddress ipAddr;
                // Resolves the server's name to its 192.168. address and sets ipEndPoint for
                // Connect.
                if (!GetLocalIP(ServerName, out ipAddr))
                {
                    AfterDisconnect();
                    return false;
                }
                //--
                senderSock = new Socket(ipAddr.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                senderSock.NoDelay = false;
                // Connect blocks this worker thread, and a refused connection throws into the
                // catch. Reading is queued before the "code,userID" intro is sent, so any reply
                // lands on a pending read.
                senderSock.Connect(ipEndPoint);
                //--
                byte[] bytes = new byte[1024];
                object[] obj = new object[4];
                obj[0] = bytes;
                obj[1] = senderSock;
                obj[2] = Encoding.Unicode.GetDecoder();
                obj[3] = "";
                // The buffer, the socket, its decoder and the text waiting for its message end
                // travel together as the async state so ReceiveCallback can read from the right
                // socket.
                senderSock.BeginReceive(bytes, 0, bytes.Length, 0, new AsyncCallback(ReceiveCallback), obj);
                //--
                ClientSend(new string[] { CodeForClientIntro.ToString(), UserID.ToString() });
                //--
                AfterConnect();
                return true;
            }
            catch
            {
                AfterDisconnect();
                return false;
            }
        }

        /// <summary>
        /// The server side looks up its own host name.
        /// </summary>
        private bool GetLocalIP(out IPAddress ipAddr)
        {
            return GetLocalIP(Dns.GetHostName(), out ipAddr);
        }

        private bool GetLocalIP(string servername, out IPAddress ipAddr)
        {
            ipAddr = null;
            try
            {
                //--
                foreach (IPAddress addr in Dns.GetHostAddresses(servername))
                {
                    if (addr.AddressFamily == AddressFamily.InterNetwork)
                    {
                        if (addr.ToString().StartsWith("192.168."))
                        {
                            ipEndPoint = new IPEndPoint(addr, PortNo);
                            ipAddr = addr;
                            return true;
                        }
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        private void AfterDisconnect()
        {
            try
            {
                // Clearing the flag lets the timer's next tick start a new attempt. Exceptions
                // from the caller's delegate are swallowed, here and in AfterConnect.
                IsConnected = false;
                AfterDisconnectMethod();
            }
            catch { }
        }

        private void AfterConnect()
        {
            try
            {
                IsConnected = true;
                AfterConnectMethod();
            }
            catch { }
        }

        /// <summary>
        /// Registers each accepted socket, starts reading from it, then queues the next accept. If
        /// anything throws, the next accept is still queued while the listener is open.
        /// </summary>
        private void AcceptCallback(IAsyncResult ar)
        {
            // Declared outside the try block so that the catch can still queue the next accept.
            Socket sListener = null;
            Socket handler = null;
            try
            {
                // Each connection gets its own buffer, decoder and pending text through obj, so
                // concurrent reads do not mix.
                byte[] bytes = new Byte[1024];
                sListener = (Socket)ar.AsyncState;
                //--
                handler = sListener.EndAccept(ar);
                // Registering first replaces any earlier socket from the same remote address.
                BrireriaSocket.AddToClientList(handler);
                handler.NoDelay = false;
                //--
                object[] obj = new object[4];
                obj[0] = bytes;
                obj[1] = handler;
                obj[2] = Encoding.Unicode.GetDecoder();
                obj[3] = "";
                handler.BeginReceive(bytes, 0, bytes.Length, 0, new AsyncCallback(ReceiveCallback), obj);
                //--
                AsyncCallback aCallback = new AsyncCallback(AcceptCallback);
                sListener.BeginAccept(aCallback, sListener);
            }
            catch
            {
                try
                {
                    if (sListener != null)
                    {
                        sListener.BeginAccept(new AsyncCallback(AcceptCallback), sListener);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Decodes each chunk as UTF-16, hands each whole message to the caller, then starts the
        /// next read. A zero-length read or a failed read counts as the peer having closed the
        /// connection.
        /// </summary>
        private void ReceiveCallback(IAsyncResult ar)
        {
            Socket handler = null;
            try
            {
                object[] obj = new object[2];
                // The layout is the same one built in ClientStart and AcceptCallback: buffer,
                // socket, decoder, pending text.
                obj = (object[])ar.AsyncState;

                byte[] buffer = (byte[])obj[0];
                handler = (Socket)obj[1];
                string content = String.Empty;
                int byteRec = 0;
                try
                {
                    // A failed EndReceive is treated like a zero-byte read.
                    byteRec = handler.EndReceive(ar);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    byteRec = 0;
                }

                if (byteRec == 0)
                {
                    // The server drops every listed socket from that address. A client clears
                    // IsConnected, so the timer reconnects.
                    if (IsServer)
                    {
                        BrireriaSocket.RemoveFromClientList(handler);
                    }
                    else
                    {
                        AfterDisconnect();
                    }
                    return;
                }

                // The connection's decoder keeps the half of a UTF-16 character that an odd byte
                // count leaves, and the text after the last message end waits for the next read.
                char[] chars = new char[byteRec];
                // Example: the pending text "C" followed by a read of "1\0D,2\0E" hands off "C1"
                // and "D,2" and keeps "E" for the next read.
                content = (string)obj[3] + new string(chars, 0, ((Decoder)obj[2]).GetChars(buffer, 0, byteRec, chars, 0));
                int end;
                while ((end = content.IndexOf(MessageEnd)) >= 0)
                {
                    // The handler runs on this callback thread before the next read is queued. If
                    // it throws, the outer catch ends reading on this socket.
                    ProcessNetworkDataMethod(handler, content.Substring(0, end));
                    content = content.Substring(end + 1);
                }
                obj[3] = content;

                // A new buffer is made for each read, while obj keeps carrying the same decoder
                // and the leftover text.
                byte[] bytes = new Byte[1024];
                obj[0] = bytes;
                obj[1] = handler;
                handler.BeginReceive(bytes, 0, bytes.Length, 0, new AsyncCallback(ReceiveCallback), obj);
            }
            catch { }
        }

        /// <summary>
        /// Shared with BrireriaSocket's broadcast sends. It completes the send and discards the
        /// byte count, and failures are swallowed.
        /// </summary>
        internal static void SendCallback(IAsyncResult ar)
        {
            Socket handler = null;
            try
            {
                handler = (Socket)ar.AsyncState;
                int d = handler.EndSend(ar);
            }
            catch { }
        }

        /// <summary>
        /// The table is keyed by the remote IP address, not by the socket object.
        /// </summary>
        private void SetUserID(Socket handler, int user_id)
        {
            BrireriaSocket.SetUserID(handler, user_id);
        }

        private bool GetUserID(Socket handler, out int sender_id)
        {
            sender_id = 0;
            return BrireriaSocket.GetUserID(handler, out sender_id);
        }

        /// <summary>
        /// Example: the parts {"A","B"} become "A,B" plus MessageEnd, which is 4 UTF-16 characters
        /// or 8 bytes. An empty array sends only the terminator. Each listed client is sent the
        /// data on its own thread, and errors are swallowed.
        /// </summary>
        public void ServerSend(string[] data)
        {
            try
            {
                string body = "";
                //--
                foreach (string s in data)
                {
                    if (body != "") { body += ","; }
                    body += s;
                }
                byte[] byteData = Encoding.Unicode.GetBytes(body + MessageEnd);
                //--
                BrireriaSocket.SendDataToClients(byteData);
                //--
            }
            catch { }
        }

        /// <summary>
        /// True means the send was queued, not delivered. Before a client connection exists,
        /// senderSock is null and the method returns false.
        /// </summary>
        public bool ClientSend(string[] data)
        {
            try
            {
                string body = "";
                //--
                foreach (string s in data)
                {
                    if (body != "") { body += ","; }
                    body += s;
                }
                byte[] byteData = Encoding.Unicode.GetBytes(body + MessageEnd);
                //--
                senderSock.BeginSend(byteData, 0, byteData.Length, 0, new AsyncCallback(SendCallback), senderSock);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Closes only the listening socket. Accepted sockets stay in BrireriaSocket's list.
        /// </summary>
        private void ServerDisconnect()
        {
            try
            {
                if (sListener.Connected)
                {
                    sListener.Shutdown(SocketShutdown.Both);
                }
                sListener.Close();
            }
            catch { }
        }

        private void ClientDisconnect()
        {
            try
            {
                if (senderSock.Connected)
                {
                    senderSock.Shutdown(SocketShutdown.Both);
                    senderSock.Disconnect(false);
                }
                senderSock.Close();
            }
            catch { }
        }

        /// <summary>
        /// Neither path stops NetworkTimer or clears IsConnected here.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                if (IsServer)
                {
                    ServerDisconnect();
                }
                else
                {
                    ClientDisconnect();
                }
            }
            catch { }
        }
    }
}
