/*
 * Keeps the server's table of connected client sockets in one static list shared by all callers,
 * each socket with a user ID. Entries are matched by remote IP address rather than by socket.
 * AddToClientList therefore keeps at most one entry per address, and SetUserID and GetUserID find
 * entries the same way. BrireriaNet adds sockets on accept, removes them when a read ends, and
 * broadcasts through SendDataToClients.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Collections.Generic;
using System.Threading;


namespace BralaTix
{
    class BrireriaSocket
    {
        /// <summary>
        /// This list is changed from socket callback threads; every access locks on the list itself.
        /// </summary>
        private static List<BrireriaSocket> ClientList = new List<BrireriaSocket>();
        private Socket MyHandler;
        private int UserID;

        /// <summary>
        /// Creating an instance registers it in the list. UserID stays 0 until SetUserID runs.
        /// </summary>
        public BrireriaSocket(Socket handler)
        {
            MyHandler = handler;
            UserID = 0;
            //--
            lock (ClientList) ClientList.Add(this);
        }

        /// <summary>
        /// Monitor locks can be re-entered, so the nested locks in RemoveFromClientList and the
        /// constructor do not deadlock, and other threads see the remove-and-add as one step.
        /// </summary>
        internal static void AddToClientList(Socket handler)
        {
            lock (ClientList)
            {
                RemoveFromClientList(handler);
                new BrireriaSocket(handler);
            }
        }

        /// <summary>
        /// Closes and drops every entry from the same address. The loop runs backwards so that
        /// RemoveAt does not skip the entry after a removed one.
        /// </summary>
        internal static void RemoveFromClientList(Socket handler)
        {
            string ip = ((IPEndPoint)handler.RemoteEndPoint).Address.ToString();
            lock (ClientList)
            for (int i = ClientList.Count - 1; i >= 0; i--)
            {
                if (((IPEndPoint)ClientList[i].MyHandler.RemoteEndPoint).Address.ToString() == ip)
                {
                    ClientList[i].MyHandler.Close();
                    ClientList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Starts one thread per client, all sharing the same byte array. The threads are started
        /// while the lock is held, but each one calls BeginSend on its own schedule.
        /// </summary>
        internal static void SendDataToClients(byte[] byteData)
        {
            lock (ClientList)
            foreach (BrireriaSocket client in ClientList)
            {
                object[] obj = new object[2];
                obj[0] = client.MyHandler;
                obj[1] = byteData;

                // The method group binds to the object overload, because ParameterizedThreadStart
                // needs an object parameter.
                Thread t = new Thread(SendDataToClients);
                t.Priority = ThreadPriority.Normal;
                t.Start(obj);
            }
        }
        /// <summary>
        /// Each client's errors are swallowed, so one failed send does not stop the others.
        /// </summary>
        private static void SendDataToClients(object param)
        {
            try
            {
                object[] obj = (object[])param;
                Socket client = (Socket)obj[0];
                byte[] byteData = (byte[])obj[1];
                client.BeginSend(byteData, 0, byteData.Length, 0, new AsyncCallback(BrireriaNet.SendCallback), client);
            }
            catch { }
        }
        internal static void SetUserID(Socket handler, int user_id)
        {
            string ip = ((IPEndPoint)handler.RemoteEndPoint).Address.ToString();
            lock (ClientList)
            foreach (BrireriaSocket client in ClientList)
            {
                if (((IPEndPoint)client.MyHandler.RemoteEndPoint).Address.ToString() == ip)
                {
                    client.UserID = user_id;
                }
            }
        }

        /// <summary>
        /// Returns the first entry matching the address. With no match it returns false and
        /// sender_id is 0.
        /// </summary>
        internal static bool GetUserID(Socket handler, out int sender_id)
        {
            sender_id = 0;
            string ip = ((IPEndPoint)handler.RemoteEndPoint).Address.ToString();
            lock (ClientList)
            foreach (BrireriaSocket client in ClientList)
            {
                if (((IPEndPoint)client.MyHandler.RemoteEndPoint).Address.ToString() == ip)
                {
                    sender_id = client.UserID;
                    return true;
                }
            }
            return false;
        }

    }
}
