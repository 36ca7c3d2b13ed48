/*
 * Keeps two client-side clocks in step with the logic server and runs callbacks against them. Each
 * heartbeat sets a millisecond anchor (record with recordLocal), and now extrapolates from it
 * using Unity's real time. Rounds of three echoed probe packets give an averaged round-trip
 * latency, and the first finished round also asks the server for its time, which
 * GM_CLIENTTIME_REQUEST later answers. Separately, GM_CHECKTIME_RETURN sets a DateTime that
 * updateServerTime advances each frame, firing time-of-day callbacks as it passes them. Update
 * must run every frame, and packets are handled only after RegisterMessageHandler has run with a
 * logic client present.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PBMessage;
using ProtoBuf.Meta;
using System.IO;
using ZalveFen;

namespace FallenTitan
{
    public class FTServerTimer
    {
        /// <summary>
        /// Single shared instance returned by Instance(); it is built when the type is first used,
        /// so the constructor reads Unity time at that moment.
        /// </summary>
        private static FTServerTimer mInstance = new FTServerTimer();

        /// <summary>
        /// Server time in milliseconds from the last heartbeat; -1 until one arrives.
        /// </summary>
        private long record;
        /// <summary>
        /// Time.realtimeSinceStartup, in seconds, at the moment record was set.
        /// </summary>
        private float recordLocal;
        /// <summary>
        /// Round-trip samples of the round in progress, cleared after each average.
        /// </summary>
        private List<long> mLatencys;
        private static readonly int LatencyGetTimes = 3;
        /// <summary>
        /// Averaged round trip in milliseconds; nowServer adds half of it.
        /// </summary>
        public long latency;

        /// <summary>
        /// Invoked on every heartbeat, after the anchor has been updated.
        /// </summary>
        public onTimeFunction m_heart_fun;

        public FTServerTimer()
        {
            record = -1;
            recordLocal = -1f;
            mLatencys = new List<long>();
            latency = 0;

            m_ServerDateTime = DateTime.Now;
            m_lastServerTickCountOnce = Time.realtimeSinceStartup;

            m_registerTimeFun = new List<TimerFun>();

            m_registerColockFun = new List<timer>();
        }

        public long now
        {
            get
            {
                // Adds the local time elapsed since the heartbeat, converted to milliseconds, to
                // the server stamp. Example: record 1,000,000 set at local 5.0 s and read at 7.25
                // s gives 1,000,000 + 2,250 = 1,002,250.
                return this.record + (long)((realTime() - recordLocal) * 1000);
            }
        }

        public long nowServer
        {
            get
            {
                // Assumes the heartbeat spent half the round trip in transit: with latency 100,
                // the result is now + 50.
                return now + latency / 2;
            }
        }
        private float realTime()
        {
            return Time.realtimeSinceStartup;
        }

        public static FTServerTimer Instance()
        {
            return mInstance;
        }

        /// <summary>
        /// Commands routed to OnRecvMessage once RegisterMessageHandler runs; a case in the switch
        /// whose command is missing here is never reached.
        /// </summary>
        private static int[] COMMANDS =
{
	(int)GameMessage.GM_HEARTBEAT_MESSAGE,
	(int)GameMessage.GM_WEBTEST_MESSAGE,
    (int)GameMessage.GM_CHECKTIME_RETURN,
    (int)GameMessage.GM_SERVERTIMERETURN,
	(int)GameMessage.GM_NOTIFYOPERAERROR, // 连接超时，回到登录界面
    (int)GameMessage.GM_CLIENTTIME_REQUEST, // 客户端时间同步
};

        public void Update()
        {
            // Advances the server DateTime by real elapsed time, then passes the frame delta to
            // the clock entries.
            updateServerTime();
            updateColckFun();
        }

        public void RegisterMessageHandler()
        {
            FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
            // With no logic client, no handlers are registered, but the periodic check below is
            // still added; each call adds another requestServerDateTime entry.
            if (client != null)
            {
                client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
            }

            this.registerClockFun(10, requestServerDateTime); // 10秒钟检查一次
        }

        /// <summary>
        /// 请求服务器时间
        /// </summary>
        public void adjustServerTime()
        {
            FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
            if (client != null)
            {
                // Heartbeat with time_t set to 0; heartbeat packets that are received go through
                // the heartbeat case of OnRecvMessage, which resets the anchor.
                PBMessage.GM_ServerTime_t hbt = new PBMessage.GM_ServerTime_t();
                hbt.time_t = 0;
                client.SendProtoBuf((uint)GameMessage.GM_HEARTBEAT_MESSAGE, hbt);
            }
        }

        private void SendGetLatency()
        {
            FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
            if (client == null)
            {
                return;
            }

            GM_ServerTime_t hbt = new GM_ServerTime_t();
            // Stamps the probe with the local estimate; when the probe comes back, the WEBTEST
            // case subtracts this stamp from now to get the round trip.
            hbt.time_t = now;

            client.SendProtoBuf<GM_ServerTime_t>((uint)GameMessage.GM_WEBTEST_MESSAGE, hbt);
        }

        /// <summary>
        /// Answers a received probe: it re-stamps the packet's payload with now, serializes it by
        /// hand into a separate byte array, and sends it back to the packet's player and server ids
        /// through the raw SendMessage path.
        /// </summary>
        private void SendGetLatency(FTGameClient client, GTNetPacket packet)
        {
            PBMessage.GM_ServerTime_t hbt = FTGameClient.DeserializeProtoBuf<GM_ServerTime_t>(packet);
            
            hbt.time_t = now;
            using (MemoryStream stream = new MemoryStream())
            {
                PBMessageSerializer serializer = new PBMessageSerializer();
                serializer.Serialize(stream, hbt);
                byte[] data = stream.ToArray();
                byte[] dataCopy = new byte[data.Length];
                System.Buffer.BlockCopy(data, 0, dataCopy, 0, data.Length);

                client.SendMessage((uint)GameMessage.GM_WEBTEST_MESSAGE, dataCopy, packet.playerId, (uint)packet.serverId);
                
            }
        }

        void OnRecvMessage(FTGameClient client, GTNetPacket packet)
        {
            GameMessage msg = (GameMessage)packet.command;
            switch (msg)
            {
                case GameMessage.GM_HEARTBEAT_MESSAGE:
                    {
                        PBMessage.GM_ServerTime_t hbt = FTGameClient.DeserializeProtoBuf<PBMessage.GM_ServerTime_t>(packet);
                        // Both anchor values are set together, because now depends on the pair.
                        record = hbt.time_t; 
                        recordLocal = realTime();
                        if (m_heart_fun != null)
                        {
                            m_heart_fun();
                        }
                        // While fewer than three samples are stored, each heartbeat sends another
                        // probe. After a round's average clears the list, the next heartbeat
                        // starts a new round.
                        if (mLatencys.Count < LatencyGetTimes)
                        {
                            SendGetLatency();
                        }
                    }
                    break;
                case GameMessage.GM_WEBTEST_MESSAGE:
                    {
                        GM_ServerTime_t hbt = FTGameClient.DeserializeProtoBuf<PBMessage.GM_ServerTime_t>(packet);
                        mLatencys.Add(now - hbt.time_t);
                        // Probing continues one probe at a time until three samples exist.
                        if (mLatencys.Count < LatencyGetTimes)
                        {
                            SendGetLatency();
                            return;
                        }
                        long total = 0;
                        foreach (long one in mLatencys)
                        {
                            total += one;
                        }
                        // Integer average that truncates: samples 80, 100 and 121 give 301 / 3 =
                        // 100.
                        latency = total / mLatencys.Count;
                        mLatencys.Clear();
                        // GM_SERVERTIMEREQUEST is sent here only after the first completed round,
                        // so latency is already known; later requests come from the
                        // GM_CLIENTTIME_REQUEST case.
                        if (!m_HasGetTime)
                        {
                            FTGameClient logic_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
                            if (logic_client != null)
                            {
                                logic_client.SendMessageEmpty((uint)GameMessage.GM_SERVERTIMEREQUEST);
                            }
                            m_HasGetTime = true;
                        }
                    }
                    break;
                case GameMessage.GM_CHECKTIME_RETURN:
                    {
                        processCheckServerDataTime(packet);
                    }
                    break;
                case GameMessage.GM_SERVERTIMERETURN:
                    {
                        GM_ServerTimeReturn pStrc = FTGameClient.DeserializeProtoBuf<GM_ServerTimeReturn>(packet);
                        // Adds the full averaged latency to the reported time. The local
                        // millisecond stamp stored next lets that value be extrapolated later.
                        m_NowTime = pStrc.servertime + latency;
                        m_TimeWhenGetServerTime = (long)(Time.realtimeSinceStartup * 1000);
                    }
                    break;
                case GameMessage.GM_CLIENTTIME_REQUEST:
                    {
                        FTGameClient logic_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
                        if (logic_client != null)
                        {
                            if (m_HasGetTime)
                            {
                                GM_ClientTimeReturn pStrc = new GM_ClientTimeReturn();
                                // Extrapolates by adding the local milliseconds passed since
                                // m_NowTime was set. Example: 5,000,000 stored at local 12,000 ms
                                // and asked at 15,500 ms sends 5,003,500.
                                pStrc.clientTime = m_NowTime + ((long)(Time.realtimeSinceStartup * 1000) - m_TimeWhenGetServerTime);
                                pStrc.timedelay = (int)latency;
                                logic_client.SendProtoBuf((uint)GameMessage.GM_CLIENTTIME_RETURN, pStrc);
                            }
                            // The server time is requested again on every query, even before
                            // m_HasGetTime, so m_NowTime keeps being refreshed.
                            logic_client.SendMessageEmpty((uint)GameMessage.GM_SERVERTIMEREQUEST);
                        }
                    }
                    break;
                case GameMessage.GM_NOTIFYOPERAERROR:
                    {
                        GTDialogManager.DialogBox(Localization.Localize("timeoutactive"), goBackToLoginScene);
                    }
                    break;
                default:
                    break;
            }
        }

        protected void goBackToLoginScene(GTDialog dialog, GTDialog.Action action)
        {
            // Only OK logs out; the webview is closed whatever the choice.
            if (action == GTDialog.Action.OK)
            {
                GameApplicationInformation.getInstance().Logout();
            }
            GameApplicationInformation.getInstance().CloseWebview();
        }

        /// <summary>
        /// 请求服务器时间
        /// </summary>
        public void requestServerDateTime()
        {
            FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
            if (client == null)
            {
                return;
            }
            // The reply arrives as GM_CHECKTIME_RETURN and is applied by
            // processCheckServerDataTime.
            client.SendMessageEmpty((uint)GameMessage.GM_CHECKTIME_REQUEST);
        }

        protected void processCheckServerDataTime(GTNetPacket packet)
        {
            GM_CheckTime pStrc = FTGameClient.DeserializeProtoBuf<PBMessage.GM_CheckTime>(packet);
            if (pStrc == null)
            {
                return;
            }
            // timet counts seconds from 1970-01-01; that date is passed through
            // TimeZone.CurrentTimeZone.ToLocalTime before the seconds are added.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));

            // The old time of day and date are captured before being overwritten, so callbacks
            // lying between the old and new values can fire.
            TimeSpan last_time = m_ServerDateTime.TimeOfDay;
            DateTime last_date = m_ServerDateTime.Date;
            m_ServerDateTime = startTime.AddSeconds(pStrc.timet);
            // Resetting this stamp keeps updateServerTime from adding time that the server stamp
            // already covers; the Once stamp records when the server last answered.
            m_lastServerTickCount = Time.realtimeSinceStartup;
            m_lastServerTickCountOnce = m_lastServerTickCount;
            TimeSpan current_time = m_ServerDateTime.TimeOfDay;
            // A day change is decided by date, not by wrap-around. A jump from 08:00 one day to
            // 09:00 the next sets day_passed, and then every callback matches, since each time is
            // either at or after 08:00 or before 09:00.
            fireTimeFuns(last_time, current_time, m_ServerDateTime.Date > last_date);
        }

        public DateTime getServerDataTime()
        {
            return m_ServerDateTime;
        }

        private void updateServerTime()
        {
            // Seconds of real time since the last advance or server stamp.
            float interval = Time.realtimeSinceStartup - m_lastServerTickCount;
            m_lastServerTickCount = Time.realtimeSinceStartup;

            TimeSpan last_time = m_ServerDateTime.TimeOfDay;
            m_ServerDateTime = m_ServerDateTime.AddSeconds(interval);
            TimeSpan current_time = m_ServerDateTime.TimeOfDay;
            // A time of day that went backwards marks midnight: 23:59:59.9 plus 0.2 s gives
            // 00:00:00.1, which is smaller than the previous value.
            fireTimeFuns(last_time, current_time, current_time < last_time);
        }

        /// <summary>
        /// Fires the callbacks whose time lies in [last, current), or, once the day has rolled
        /// over, at or after last or before current.
        /// </summary>
        private void fireTimeFuns(TimeSpan last_time, TimeSpan current_time, bool day_passed)
        {
            for (int i = 0; i < m_registerTimeFun.Count; ++i)
            {
                TimerFun time_fun = m_registerTimeFun[i];
                if (time_fun == null)
                {
                    continue;
                }

                // Without a day change, a callback at 08:00 fires for last 07:59:59.9 and current
                // 08:00:00.1, but not in the next frame, because last has moved past it. With a
                // day change, a callback at 23:59:59.95 fires for last 23:59:59.9 and current
                // 00:00:00.1.
                if (day_passed ? (last_time <= time_fun.m_time || current_time > time_fun.m_time) : (last_time <= time_fun.m_time && current_time > time_fun.m_time))
                {
                    if (time_fun.m_fun != null)
                    {
                        time_fun.m_fun();
                    }
                }
            }
        }

        /// <summary>
        /// Duplicates are allowed; a delegate registered twice fires twice per crossing.
        /// </summary>
        public bool registerServerDateTimeFun(TimeSpan time, onTimeFunction fun)
        {
            if (fun == null)
            {
                return false;
            }

            TimerFun timerFun = new TimerFun(time, fun);
            m_registerTimeFun.Add(timerFun);
            return true;
        }
        public bool unregisterServerDateTime(onTimeFunction fun)
        {
            if (m_registerTimeFun == null)
            {
                return false;
            }

            for (int i = 0; i < m_registerTimeFun.Count; ++i)
            {
                TimerFun T_fun = m_registerTimeFun[i];
                if (T_fun == null)
                {
                    continue;
                }
                // Every entry with an equal delegate is removed, and i-- re-checks the index that
                // the next item shifts into.
                if (T_fun.m_fun == fun)
                {
                    T_fun.m_fun = null;
                    m_registerTimeFun.RemoveAt(i);
                    i--;
                }
            }
            return true;
        }

        public bool registerClockFun(int second, onTimeFunction fun)
        {
            if (fun == null)
            {
                return false;
            }
            // Entries stay in the list until unregisterClockFun removes them.
            m_registerColockFun.Add(new timer(second, fun));
            return true;
        }

        public void unregisterClockFun(onTimeFunction callback)
        {
            if (callback == null || m_registerColockFun == null)
            {
                return;
            }
            for (int i = 0; i < m_registerColockFun.Count; ++i)
            {
                timer time = m_registerColockFun[i];
                if (time == null)
                {
                    continue;
                }
                if (time.m_fun == callback)
                {
                    time.m_fun = null;
                    m_registerColockFun.RemoveAt(i);
                    i--;
                }
            }
        }

        private void updateColckFun()
        {
            // Time.deltaTime is scaled game time, whereas the DateTime clock advances by real
            // time.
            float interval = Time.deltaTime;

            for (int i = 0; i < m_registerColockFun.Count; ++i)
            {
                timer time = m_registerColockFun[i];
                if (time != null)
                {
                    time.addtime(interval);
                }

            }
        }

        /// <summary>
        /// Watchdog that only resets its stamp outside an FTSceneMain main scene or when there is
        /// no connected client. When 60 seconds of real time pass with neither a server time reply
        /// nor a reset, it logs, sets needClose on the logic client and starts a new window.
        /// </summary>
        private void checkHeartTime()
        {
            
            GTScene scene = FTSceneManager.GetManager().getMainScene();

            // 修正这个问题，现在独立使用Login存在问题，导致主界面为空的时候获取主场景为空，导致函数还在
            if (scene == null)
            {
                m_lastServerTickCountOnce = Time.realtimeSinceStartup;
                return;
            }

            if (scene.GetType() != typeof(FTSceneMain))
            {
                m_lastServerTickCountOnce = Time.realtimeSinceStartup;
                return;
            }
            if ((Time.realtimeSinceStartup - m_lastServerTickCountOnce) < 60.0f)
            {
                return;
            }

            FTGameClient logic_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
            if (logic_client == null || !logic_client.IsConnected())
            {
                m_lastServerTickCountOnce = Time.realtimeSinceStartup;
                return;
            }
            Helper.LogError("Time Out  Auto Disconnect");
            logic_client.needClose = true;
            m_lastServerTickCountOnce = Time.realtimeSinceStartup;

        }

        /// <summary>
        /// Set true when GM_SERVERTIMEREQUEST is first sent; the two fields after it are in
        /// milliseconds and are filled from GM_SERVERTIMERETURN.
        /// </summary>
        private bool m_HasGetTime = false;
        private long m_NowTime = 0;
        private long m_TimeWhenGetServerTime = 0;

        // ------------------------------------------------------
        // 获取机器时间并进行转化为当前的时间
        private DateTime m_ServerDateTime;
        /// <summary>
        /// Time-of-day callback entry checked by fireTimeFuns; clearing m_fun silences it.
        /// </summary>
        public class TimerFun
        {
            public System.TimeSpan m_time;
            public onTimeFunction m_fun;
            public TimerFun(System.TimeSpan time, onTimeFunction fun)
            {
                m_time = time;
                m_fun = fun;
            }
        }
        /// <summary>
        /// Real-time second of the last DateTime advance or server stamp.
        /// </summary>
        private float m_lastServerTickCount;
        /// <summary>
        /// Real-time second of the last server time reply, which checkHeartTime measures from.
        /// </summary>
        private float m_lastServerTickCountOnce;
        private List<TimerFun> m_registerTimeFun = null;
        private List<timer> m_registerColockFun = null;
    }
}
