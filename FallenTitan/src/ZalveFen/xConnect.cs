/*
 * Runs a TCP client connection that resolves a host, connects asynchronously and, once connected,
 * runs one background thread that receives packets and one that sends them. sendMessage puts
 * outgoing packets on a locked queue and signals a manual-reset event that wakes the send thread.
 * The receive thread reads a fixed-size head, then a body whose length comes from that head, and
 * queues each complete packet for getReceivePack or getAllReceivePack to drain. When the async
 * connect finishes, its outcome goes into the needCallConnected/needCallDisConnected flags, while
 * failures inside connect call the disconnect handler directly. Either worker setting m_needClose
 * ends both loops, and close() shuts the socket and signals the send event.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;
using System.Threading;

using PBMessage;

namespace ZalveFen
{
    public class Log
    {
        /// <summary>
        /// Static wrapper that connect uses to write messages through Helper.Log.
        /// </summary>
        public static void log(string message)
        {
            ZalveFen.Helper.Log(message);
        }
    }


    /// <summary>
    /// Owns one socket at a time; a connect while already connected closes the old socket first,
    /// and each successful connect starts a fresh pair of worker threads and fresh queues.
    /// </summary>
    public class xConnect
    {
        private Socket m_Socket;
        private string m_RemoteIP;
        private int m_PortNumber;
        /// <summary>
        /// Set true only by handConnected after a successful connect; connect, close and a failed
        /// connect set it false, and the send loop exits once it is false.
        /// </summary>
        private bool m_isConnect;
        /// <summary>
        /// Head buffer of PACK_HEAD_SIZE bytes, allocated by the receive thread and reused for
        /// every packet; readPackBody takes the message id and total length from it.
        /// </summary>
        private byte[] m_ReceiveHead;
        /// <summary>
        /// Set true by either worker thread on a read or send failure, which ends the receive loop
        /// and the send loop on their next check; close resets it to false.
        /// </summary>
        public bool m_needClose;

        /// <summary>
        /// Outgoing queue, its lock object and its wake-up event; all three are null until
        /// initNetWorkThread runs after the first successful connect.
        /// </summary>
        private LinkedList<GTNetPacket> m_SendPackList;
        private System.Object m_SendObject;
        private ManualResetEvent m_SendEvent;

        /// <summary>
        /// Incoming queue and its lock; the getters check m_ReceiveObject for null because both
        /// stay null until a connection has succeeded.
        /// </summary>
        private LinkedList<GTNetPacket> m_ReceivePackList;
        private System.Object m_ReceiveObject;
        HandConnectFunction m_NetConnectFun;
        HandConnectFunction m_NetDisConnectFun;
        /// <summary>
        /// Pending-notification flags: handConnected sets one of them when the async connect
        /// finishes, and close marks a disconnect; callers read and reset them through the
        /// properties below.
        /// </summary>
        private bool m_needCallConnected;
        private bool m_needCallDisConnect;




        public xConnect()
        {

            ZalveFen.Helper.Log("new xConnect()");
            m_isConnect = false;
            m_needClose = false;

        }

        public HandConnectFunction ConnectHandle
        {
            set
            {
                m_NetConnectFun = value;
            }
            get
            {
                return m_NetConnectFun;
            }
        }

        public HandConnectFunction DisctioConnectHandle
        {
            set
            {
                m_NetDisConnectFun = value;
            }
            get
            {
                return m_NetDisConnectFun;
            }
        }
        public bool needCallConnected
        {
            set
            {
                m_needCallConnected = value;
            }
            get
            {
                return m_needCallConnected;
            }
        }
        
        public bool needCallDisConnected
        {
            
            set
            {
                m_needCallDisConnect = value;
            }
            get
            {
                return m_needCallDisConnect;
            }
        }

        ~xConnect()
        {
        }

        public bool	isConnect()
        {
            return this.m_isConnect;

        }


        /// <summary>
        /// Resets m_needClose, shuts down both directions and closes the socket, logging rather
        /// than rethrowing any exception. Afterwards the socket is null and m_isConnect is false
        /// even if the shutdown threw.
        /// </summary>
        public void close()
        {
            m_needClose = false;

            if (m_Socket != null)
            {
                try
                {
                    // The disconnect flag is raised only when a socket existed, so calling close
                    // with no socket reports nothing.
                    m_needCallDisConnect = true;
                    m_Socket.Shutdown(SocketShutdown.Both);

                    m_Socket.Close();

                    ZalveFen.Helper.Log("close socket");

                }catch(System.Exception er)
                {
                    ZalveFen.Helper.LogError("closet socket eror:" + er.ToString());
                }

               
            }
            m_Socket = null;
            m_isConnect = false;
            // Wakes a send thread blocked in WaitOne; its loop condition then sees m_isConnect
            // false and the thread exits.
            if (m_SendEvent != null)
            {
                m_SendEvent.Set();
            }

        }

        /// <summary>
        /// 重新重连接
        /// </summary>
        public bool reconnect()
        {

            // Reuses the host and port stored by the last connect call; before any connect they
            // are null and 0.
            return connect(m_RemoteIP, m_PortNumber);
        }

        /// <summary>
        /// 链接server
        /// </summary>
        public bool connect(string ip, int portnumber)
        {

            // Closing first means an existing connection is torn down before the endpoint is
            // replaced.
            if (m_isConnect)
            {
                close();
            }

            this.m_RemoteIP = ip;
            this.m_PortNumber = portnumber;

            // Clears the flags so that notifications left over from an earlier connection are not
            // seen as belonging to this one.
            m_needCallConnected = false;
            m_needCallDisConnect = false;
            IPAddress[] ipAddress = null ;
            try
            {
                // Dns.GetHostAddresses accepts either a host name or an IP address literal, so
                // both forms of ip work here.
                ipAddress = Dns.GetHostAddresses(ip);
            }
            catch (System.Exception er)
            {
                Log.log("DNS Error:" + er.ToString());
                // Resolution failure invokes the disconnect handler synchronously on the caller's
                // thread and returns false without creating a socket.
                if (DisctioConnectHandle != null)
                {
                    DisctioConnectHandle();
                }
                return false;
            }

            if (ipAddress == null||ipAddress.Length==0)
            {
                if (DisctioConnectHandle != null)
                {
                    DisctioConnectHandle();
                }
                return false;
            }
            // Only the first resolved address is tried, and its address family decides whether an
            // IPv4 or IPv6 socket is created.
            IPEndPoint endPoint = new IPEndPoint(ipAddress[0], portnumber);
            m_Socket = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                Log.log("begin connect to server:" + ip + " port:" + portnumber);
                m_isConnect = false;
                // A true return only means the attempt has started; the outcome arrives later in
                // handConnected, which runs as an async callback with the socket passed as its
                // state.
                m_Socket.BeginConnect(endPoint, new AsyncCallback(this.handConnected), m_Socket);
            }
            catch (System.Exception er)
            {
                if (DisctioConnectHandle != null)
                {
                    DisctioConnectHandle();
                }
                Log.log(er.ToString());
                return false;
            }

            return true;



        }

        private void update()
        {
            
        }


        /// <summary>
        /// handle Online eevent
        /// </summary>
        private void handConnected(IAsyncResult ar)
        {
            // The outcome is judged by socket.Connected on the socket carried in AsyncState, not
            // by the current m_Socket field.
            Socket socket = (Socket)ar.AsyncState;

            if (socket.Connected)
            {
                ZalveFen.Helper.Log("handle conect to server success");
                m_isConnect = true;
                m_needCallConnected = true;
                m_needCallDisConnect = false;
                // The worker threads and queues exist only from this point on, so sendMessage must
                // not be called before a connect has succeeded, because it locks m_SendObject.
                initNetWorkThread();
            }
            else
            {
                ZalveFen.Helper.LogError("handle conect to server Failed");
                m_isConnect = false;
                m_needCallDisConnect = true;
                m_needCallConnected = false;
            }
        }



        /// <summary>
        /// 初始化收发线程
        /// </summary>
        private bool initNetWorkThread()
        {

            // Each successful connect replaces both queues, so packets still queued from a
            // previous connection are dropped.
            m_SendPackList = new LinkedList<GTNetPacket>();

            m_SendObject = new object();
            m_SendEvent = new ManualResetEvent(false);

            m_ReceivePackList = new LinkedList<GTNetPacket>();
            m_ReceiveObject = new object();

            Thread receiveThread = new Thread(new ThreadStart(this.rectiveThreadFun));
            // Both threads are background threads, so they do not keep the process alive on exit.
            receiveThread.IsBackground = true;

            receiveThread.Start();

            Thread SendThread = new Thread(new ThreadStart(this.SendPackThreadFun));
            SendThread.IsBackground = true;
            SendThread.Start();

            return true;

        }

        /// <summary>
        /// 收包线程
        /// </summary>
        private void rectiveThreadFun()
        {
            m_ReceiveHead=new byte[GTNetPacket.PACK_HEAD_SIZE];

            // Each pass reads one head and then its body; any failure sets m_needClose and leaves
            // the loop, which also stops the send thread on its next check.
            while ((m_Socket!= null) && (!m_needClose))
            {
                bool result = readPackHead();
                if (!result)
                {
                    ZalveFen.Helper.LogError("read packhead error will close connect");
                    m_needClose = true;
                    break;

                }
                result = readPackBody();
                if (!result)
                {
                    ZalveFen.Helper.LogError("read packbody error will close connect");
                    m_needClose = true;
                    break;
                }
            }

          
        }

        /// <summary>
        /// 读包头
        /// </summary>
        private bool readPackHead()
        {
            if (m_Socket == null || m_Socket.Connected == false)
            {
                ZalveFen.Helper.LogError("socket is null or connecd =false ");
                return false;
            }

            try
            {
                // The head buffer is zeroed before each read so that no bytes from the previous
                // packet remain in it.
                for (int i = 0; i < m_ReceiveHead.Length; ++i)
                {
                    m_ReceiveHead[i] = 0;

                }
                // Receive may return fewer bytes than requested, and a result of 0 means the peer
                // closed the connection.
                int count = m_Socket.Receive(m_ReceiveHead, GTNetPacket.PACK_HEAD_SIZE, SocketFlags.None);
                if (count == 0)
                {
                    ZalveFen.Helper.LogError("read pack head 0 data ,will close connect");
                    return false;
                }
                // Keeps reading until the head is full: if the head is H bytes and the first
                // Receive returns 5, the next call asks for H-5 bytes at offset 5.
                while (count < GTNetPacket.PACK_HEAD_SIZE)
                {

                    if (m_Socket == null || m_Socket.Connected == false)
                    {
                        ZalveFen.Helper.LogError("socket is null or connecd =false 111 ");
                        return false;
                    }
                    int countsub = m_Socket.Receive(m_ReceiveHead, count, GTNetPacket.PACK_HEAD_SIZE - count, SocketFlags.None);
                    if (countsub == 0)
                    {
                        ZalveFen.Helper.LogError("read pack receive 0 data,will close connect");
                        return false;

                    }
                    count += countsub;
                }


                // A full head is accepted only if GTNetPacket.isPackHead recognizes it; otherwise
                // the connection loop ends.
                if (GTNetPacket.isPackHead(m_ReceiveHead) == false)
                {
                    ZalveFen.Helper.LogError("receive data is not packhead");
                    return false;
                }
                return true;
            }
            catch (System.Exception er)
            {

                ZalveFen.Helper.LogError("readPackHead Socket  receive error: " + er.ToString());
                return false;
            }


        }

        /// <summary>
        /// Builds a packet and queues it for the send thread, returning true once queued rather
        /// than once sent. When CodeMessageSet marks the id as needing a code, CheckAndGetCodeNum's
        /// uint is appended after the data as 4 bytes, so 10 bytes of data become a 14-byte body.
        /// In that case data must not be null.
        /// </summary>
        public bool sendMessage(int messageid, int userdata1, int userdata2, byte[] data)
        {
            
            bool isCode = CodeMessageSet.bNeedCode(messageid);
            int datasize = 0;
            if (data != null)
            {
                datasize = data.Length;
            }
            byte[] codeArray = data;
            if (isCode)
            {
                uint temp = CodeMessageSet.CheckAndGetCodeNum(data);
                byte[] codeBytes = BitConverter.GetBytes(temp);
                datasize += codeBytes.Length;
                codeArray = new byte[datasize];
                System.Array.Copy(data, 0, codeArray, 0, data.Length);
                System.Array.Copy(codeBytes, 0, codeArray, data.Length, codeBytes.Length);

            }
            
            GTNetPacket packet = new GTNetPacket(messageid, datasize, isCode);

            // A false result from setUserData1 aborts the call without queuing anything.
            bool result = packet.setUserData1(userdata1);
            if (result == false)
            {
                return false;
            }

            packet.setUserData2(userdata2);
            if (result == false)
            {
                return false;
            }
            packet.setData(codeArray);
            // The event is set while the lock is held, so the send thread is woken only after the
            // packet is already in the queue.
            lock (m_SendObject)
            {
                m_SendPackList.AddLast(packet);
                m_SendEvent.Set();
            }

            return true;

        }

        /// <summary>
        /// 读包处理
        /// </summary>
        private bool readPackBody()
        {
            if (m_ReceiveHead == null)
            {
                ZalveFen.Helper.LogError("m_ReceiveHead is null  ");
                return false;
            }

            // Both fields are read with BitConverter, so they use the machine's byte order.
            // TotalLen includes the head, so with a head of H bytes a TotalLen of H+20 gives a
            // 20-byte body, and any TotalLen below H is rejected.
            int messageID=BitConverter.ToInt32(m_ReceiveHead,GTNetPacket.PACK_MESSSAGEID_OFFSET);
            int TotalLen= BitConverter.ToInt32(m_ReceiveHead, GTNetPacket.PACK_LENGTH_OFFSET);
            int datalen = TotalLen- GTNetPacket.PACK_HEAD_SIZE;
            if (TotalLen < GTNetPacket.PACK_HEAD_SIZE || datalen < 0)
            {
                ZalveFen.Helper.LogError("receive invalid pack length:" + TotalLen + " message id:" + messageID);
                return false;
            }
            // Head-only packets are logged and not queued, and true is returned so the receive
            // loop keeps going.
            if (datalen == 0)
            {
                ZalveFen.Helper.LogWarning("receive empty pack message id:" + messageID);
                return true;
            }
            // The packet buffer holds the head followed by the body: setPackHead copies the head
            // in, and the body is received into the buffer starting at offset PACK_HEAD_SIZE.
            GTNetPacket packet = new GTNetPacket(messageID, datalen);

            if (packet.setPackHead(m_ReceiveHead) == false)
            {
                ZalveFen.Helper.LogError(" receive headis error ");
                return false;
            }
            byte[] dataArray = packet.getBuffer();
            try
            {
                if (m_Socket == null || m_Socket.Connected == false)
                {
                    ZalveFen.Helper.LogError("m_Socket==null|| m_Socket.Connected==falsewww ");
                    return false;
                }
                int count = m_Socket.Receive(dataArray, GTNetPacket.PACK_HEAD_SIZE, datalen, SocketFlags.None);
                if (count == 0)
                {
                    ZalveFen.Helper.LogError(" readPackBody read 0 data will close  connect" );
                    return false;
                }
                while (count < datalen)
                {
                    if (m_Socket == null || m_Socket.Connected == false)
                    {
                        ZalveFen.Helper.LogError("m_Socket==null|| m_Socket.Connected==falsewww eeee");
                        return false;
                    }
                    // Each partial read continues at the head size plus the bytes already read,
                    // asking only for the rest of the body.
                    int readcount = m_Socket.Receive(dataArray, count + GTNetPacket.PACK_HEAD_SIZE, datalen - count, SocketFlags.None);
                    if (readcount == 0)
                    {
                        ZalveFen.Helper.LogError(" readPackBody read 0 data will close  connect");
                        return false;
                    }

                    count += readcount;
                }

                // A packet becomes visible to the consumer only after its whole body has arrived.
                lock (m_ReceiveObject)
                {
                    m_ReceivePackList.AddLast(packet);

                }

                return true;


            }
            catch (System.Exception er)
            {

                ZalveFen.Helper.LogError("readPackBody Socket  receive error: " + er.ToString());
                // Unlike readPackHead, an exception here closes the socket directly; close resets
                // m_needClose, but the null m_Socket still ends the receive loop.
                close();
                return false;
            }
        }



        /// <summary>
        /// Clears the caller's list and moves every queued packet into it, oldest first, emptying
        /// the queue in one locked step; if no connection has ever succeeded, the list is simply
        /// left empty.
        /// </summary>
        public void getAllReceivePack(List<GTNetPacket> packList)
        {
            packList.Clear();
            if (m_ReceiveObject!=null)
            {
                lock (m_ReceiveObject)
                {


                    if (m_ReceivePackList.Count == 0)
                    {
                        return;
                    }



                    foreach (GTNetPacket xx in m_ReceivePackList)
                    {
                        packList.Add(xx);
                    }
                    m_ReceivePackList.Clear();

                }
            }
         
        }

        /// <summary>
        /// Removes and returns the oldest queued packet, or null when the queue is empty or no
        /// connection has succeeded yet.
        /// </summary>
        public GTNetPacket getReceivePack()
        {
            if (m_ReceiveObject == null)
            {
                return null;
            }
            else
            {
                lock (m_ReceiveObject)
                {


                    if (m_ReceivePackList.Count == 0)
                    {
                        return null;
                    }

                    GTNetPacket newPacket = m_ReceivePackList.First.Value;
                    m_ReceivePackList.RemoveFirst();

                    return newPacket;
                }
            }
        }

        private void SendPackThreadFun()
        {
            // Runs while connected and no close is requested; each pass takes at most one packet
            // from the front of the queue under the lock and sends it outside the lock, so
            // sendMessage is not blocked while Send runs.
            while (m_needClose == false && m_isConnect == true && m_Socket != null)
            {
                GTNetPacket sendPacket = null;
                lock (m_SendObject)
                {
                    if (m_SendPackList.Count != 0)
                    {
                        sendPacket = m_SendPackList.First.Value;
                        m_SendPackList.RemoveFirst();
                    }
                }

                if (sendPacket != null)
                {
                    try
                    {
                        byte[] buf = sendPacket.getBuffer();
                        int sendcount = buf.Length;
                        int resultCount = m_Socket.Send(buf, 0, sendcount, SocketFlags.None);
                        // A short send is treated as a failure and ends the loop with m_needClose
                        // set.
                        if (resultCount != sendcount)
                        {
                            ZalveFen.Helper.LogError("send buffer size error:");
                            m_needClose = true;
                            break;
                        }
                    }
                    catch (System.Exception er)
                    {
                        ZalveFen.Helper.LogError("send buffer size error:" + er.ToString());
                        m_needClose = true;
                        break;
                    }
                }
                else
                {
                    // With nothing queued, the thread blocks until sendMessage or close sets the
                    // event, then resets it and checks the queue and loop condition again.
                    m_SendEvent.WaitOne();
                    m_SendEvent.Reset();
                }


            }
            ZalveFen.Helper.Log("send message thread is exit...");

        }








    }

}
