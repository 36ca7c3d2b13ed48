/*
 * Downloads a byte range of a URL over HTTP using asynchronous callbacks, keeping one RequestState
 * per transfer. Request builds the state, starts BeginGetResponse and registers a thread-pool wait
 * that aborts the request if no response arrives within TIME_OUT. RespCallback parses
 * Content-Range. A 0-0 reply is treated as a size probe and reissued for the full length;
 * otherwise it starts a chain of BeginRead calls through ReadCallBack. ReadCallBack either passes
 * each chunk to the caller's read callback or appends it to requestData. Completion reports the
 * byte count and expected md5, or -1 on failure. Update must be called each frame to drive a
 * shared countdown that can fire ReadTimeOut for the latest request.
 */
using UnityEngine;
using System;
using System.Net;
using System.Threading;
using System.IO;
using System.Collections.Generic;

namespace ZalveFen
{
    public class GTFileDownloader
    {
        /// <summary>
        /// Size of each state's read buffer and the most bytes a single BeginRead can return.
        /// </summary>
        const int BUFFER_SIZE = 4096;
        /// <summary>
        /// Milliseconds (two minutes) that TimeoutCallback waits for the response before it aborts
        /// the request.
        /// </summary>
        const int TIME_OUT = 120000;

        /// <summary>
        /// Http响应的MD5码
        /// </summary>
        /// <param name="md5">MD5码</param>
        public delegate void OnDownloadComplete(RequestState state, int size, string md5);

        /// <summary>
        /// Invoked by ReadTimeOut after the request is aborted, the response is closed and the
        /// state is removed from the list; it is called without a null check.
        /// </summary>
        public delegate void OnReadTimeOut(RequestState state);

        /// <summary>
        /// bytesRead fresh bytes sit at the start of state.bufferRead, and the next BeginRead
        /// reuses that buffer after the callback returns, so the callee must copy what it needs.
        /// </summary>
        public delegate void OnResponseRead(RequestState state, int size);
        /// <summary>
        /// 请求状态
        /// </summary>
        public class RequestState
        {
            /// <summary>
            /// Filled only when no readCallback is set; its Count becomes the size reported on
            /// completion.
            /// </summary>
            public List<byte> requestData;
            /// <summary>
            /// Reused by every BeginRead on this transfer.
            /// </summary>
            public byte[] bufferRead; 
            /// <summary>
            /// Set to null once EndGetResponse succeeds, so a later ReadTimeOut skips Abort and
            /// only closes the response.
            /// </summary>
            public HttpWebRequest request;
            public HttpWebResponse response;
            public Stream streamResponse;
            public string url;
            /// <summary>
            /// Inclusive byte bounds sent with AddRange.
            /// </summary>
            public int                    rangeBegin;
            public int                    rangeEnd;
            public OnResponseRead readCallback;
            public OnDownloadComplete completeCallback;
            public OnReadTimeOut readTimeOutCallback;
            public string version;
            /// <summary>
            /// Set by ClearRequests or ReadTimeOut; ReadCallBack checks it after each chunk and,
            /// when it is set, ends the read chain and reports -1.
            /// </summary>
            public bool                   abort;
            public object info;
            /// <summary>
            /// Expected hash, handed unchanged to the completion callback on success.
            /// </summary>
            public string md5;
            public long size;

            public RequestState()
            {
                bufferRead = new byte[BUFFER_SIZE];
                requestData = new List<byte>();
                request = null;
                streamResponse = null;
                abort = false;
                md5 = string.Empty;
            }
        }

        /// <summary>
        /// Transfers in progress. A state is added once its request starts and removed on
        /// completion, failure, abort or timeout.
        /// </summary>
        static List<RequestState> requests = new List<RequestState>();

        /// <summary>
        /// The state most recently passed to Request; Update's countdown only ever times out this
        /// one.
        /// </summary>
        static RequestState m_RequestState = null; 
        /// <summary>
        /// While true, Update decrements m_CurrentTimeCount; ReadCallBack turns it on around
        /// EndRead and before each new BeginRead.
        /// </summary>
        static bool m_BeginCount = true; 
        /// <summary>
        /// Seconds without a completed read before Update fires ReadTimeOut.
        /// </summary>
        static float m_TimeOut = 30f;
        static float m_CurrentTimeCount = 30f;

        /// <summary>
        /// 中断连接
        /// </summary>
        public static void ClearRequests()
        {
            lock (requests)
            {
                // This only sets flags. Each transfer stops when its next ReadCallBack sees abort,
                // so a read already in flight still finishes first.
                foreach (RequestState rs in requests)
                {
                    rs.abort = true;
                    Helper.Log("abort " + rs.url);
                }

                requests.Clear();
            }
        }

        /// <summary>
        /// 获取文件大小超时回调
        /// </summary>
        private static void TimeoutCallback(object state, bool timedOut)
        {
            Helper.Log("timeout call back");
            // timedOut is false when the response arrived in time; the wait was registered to run
            // once, so nothing more happens in that case.
            if (timedOut)
            {
                RequestState request = state as RequestState;
                if (request != null)
                {
                    Helper.LogError("load file timeout :" + request.url);
                    if (request.request != null)
                    {
                        // Abort makes the pending BeginGetResponse complete, so RespCallback runs,
                        // EndGetResponse throws and completion receives -1.
                        request.request.Abort();
                    }
                    requests.Remove(request);
                }
            }
        }
		/// <summary>
		/// 请求文件
		/// </summary>
		/// <param name="url">请求路径</param>
		/// <param name="begin">开始地址</param>
		/// <param name="end">结束地址</param>
		/// <param name="readCallback">接收数据回调</param>
		/// <param name="completeCallback">请求完成回调</param>
		/// <param name="readtimeoutCallback">读取超时回调</param>
		/// <param name="version">版本号</param>
		/// <param name="info">附加信息</param>
        public static void Request(string url, int begin, int end, OnResponseRead readCallback,
            OnDownloadComplete completeCallback, OnReadTimeOut readtimeoutCallback, string version, object info, string md5, long size)
        {
            Helper.LogError("Request url = " + url);
            Helper.LogError("begin="+begin);
            Helper.LogError("end="+end);
			// Created before the try so the catch can reach it. If Create or AddRange throws,
			// completeCallback is still unset, so no callback runs and the state is never added to
			// requests.
			RequestState state = new RequestState(); 
            try
            {

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                // Sends Range bytes=begin-end with both ends inclusive, so Request(url, 0, 0, ...)
                // asks for only the first byte, which RespCallback treats as a size probe.
                request.AddRange(begin,end);

                state.request = request;
                state.url = url;
                state.rangeBegin = begin;
                state.rangeEnd = end;
                state.readCallback = readCallback;
                state.completeCallback = completeCallback;
                state.readTimeOutCallback = readtimeoutCallback;
                state.version = version;
                state.info = info;
                state.md5 = md5;
                state.size = size;
                // Replaces the shared state that Update watches, so with several transfers only
                // the newest one is covered by that countdown.
                m_RequestState = state;

                // The wait handle completes with the response, so TimeoutCallback reports timedOut
                // true only if no response arrives within TIME_OUT.
                IAsyncResult result = request.BeginGetResponse(RespCallback, state);
                ThreadPool.RegisterWaitForSingleObject(
                    result.AsyncWaitHandle,
                    TimeoutCallback, state, 
                    TIME_OUT, true);
            }
            catch (Exception ex)
            {
                Helper.LogError("GTFileDownloader  Request error ...");
                Helper.LogError("Source :" + ex.Source + " Message :" + ex.ToString());
                if (state.completeCallback != null)
                {
                    state.completeCallback(state, -1, string.Empty);
                } 
                return;
            }
            // Reached only when the request started without an exception.
            requests.Add(state);
        }

        /// <summary>
        /// 对应请求后输出响应
        /// </summary>
        private static void RespCallback(IAsyncResult asynchronousResult)
        {
            RequestState myRequestState = (RequestState)asynchronousResult.AsyncState;
            Helper.Log("RespCallback");
            try
            {
                Helper.Log("RespCallback 0"); 
                HttpWebRequest request = myRequestState.request; 
                // Throws on network errors and on HTTP error statuses; the catch below then
                // reports -1.
                myRequestState.response = (HttpWebResponse)request.EndGetResponse(asynchronousResult); 
                myRequestState.request = null; 
                Helper.Log("RespCallback 1"); 
                System.String contentRange = myRequestState.response.Headers.Get("Content-Range");
                Helper.Log("RespCallback 1-1 contentRange = " + contentRange);
                // Without a Content-Range starting with "bytes", nothing is read and the response
                // is closed below and completion reports size -1.
                if (!string.IsNullOrEmpty(contentRange) && contentRange.StartsWith("bytes"))
                {
                    Helper.Log("RespCallback 2");
                    int posSpace = contentRange.IndexOf(' ');
                    int posDash = contentRange.IndexOf('-');
                    int posSlash = contentRange.IndexOf('/');
                    // If any of the three separators is missing, control falls through to the -1
                    // completion after the try.
                    if (posSpace >= 0 && posDash >= 0 && posSlash >= 0)
                    {
                        Helper.Log("RespCallback 3");
                        // For "bytes 100-4195/10000", posSpace is 5, posDash 9 and posSlash 14,
                        // which gives begin "100", end "4195" and total "10000".
                        System.String rangeBegin = contentRange.Substring(posSpace + 1, posDash - posSpace - 1);
                        System.String rangeEnd = contentRange.Substring(posDash + 1, posSlash - posDash - 1);
                        System.String totalLength = contentRange.Substring(posSlash + 1);

                        // A non-numeric part such as a total of "*", or a value beyond Int32,
                        // throws here and ends in the -1 completion.
                        Int32 rangeBeginNum = Convert.ToInt32(rangeBegin);
                        Int32 rangeEndNum = Convert.ToInt32(rangeEnd);
                        Int32 totalSize = Convert.ToInt32(totalLength);
                        Helper.Log("RespCallback 4");
                        // A 0-0 range means the reply holds only the first byte, so it is taken as
                        // a size probe. For example, "bytes 0-0/5000" reissues Request(url, 0,
                        // 5000, ...) with the same callbacks and data, and the probe state is
                        // closed and dropped without any completion call.
                        if (rangeBeginNum == 0 && rangeEndNum == 0)
                        {
                            Helper.Log("RespCallback 5");
                            int lenght = totalSize;
                            Request(myRequestState.url, 0, lenght, myRequestState.readCallback, myRequestState.completeCallback,
                                   myRequestState.readTimeOutCallback, myRequestState.version, myRequestState.info, myRequestState.md5, myRequestState.size);
                            myRequestState.response.Close();
                            RemoveRequest(myRequestState);
                            return;
                        }
                        else
                        {
                            Helper.Log("RespCallback 6");
							// The response stays open here; ReadCallBack closes it when the stream
							// ends.
							Stream responseStream = myRequestState.response.GetResponseStream();
							myRequestState.streamResponse = responseStream;
                            // 开始读取数据                        
                            IAsyncResult resultRead = responseStream.BeginRead(
                                                myRequestState.bufferRead,
                                                0, BUFFER_SIZE,
                                                ReadCallBack, myRequestState);
                            // A separate 30-second wait covers only this first read; later reads
                            // in the chain are watched only by Update's countdown.
                            ThreadPool.RegisterWaitForSingleObject(resultRead.AsyncWaitHandle, ReadTimeOut, myRequestState, 30 * 1000, true);
                            // Returning here keeps the response open for the read chain; the probe
                            // branch closes its own response and returns.
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.Log("RespCallback 7 " + ex.ToString()); 
                // response is still null when EndGetResponse itself threw, and in that case the
                // state is not removed from requests here.
                if (myRequestState.response != null)
                {
                    myRequestState.response.Close();
                    RemoveRequest(myRequestState);
                }
              
                Helper.LogError("RespCallback Exception raised:" + ex.ToString()); 
                if (myRequestState.completeCallback != null)
                {
                    myRequestState.completeCallback(myRequestState, -1, string.Empty);
                }
                return;
            }
            // Reached when Content-Range is missing, is not a bytes range or lacks a separator.
            // The response is released and completion receives -1.
            if (myRequestState.response != null)
            {
                Helper.Log("RespCallback 8");
                Helper.Log("myRequestState.response.Close()");
                myRequestState.response.Close();
                RemoveRequest(myRequestState);
            }
            if (myRequestState.completeCallback != null)
            {
                myRequestState.completeCallback(myRequestState, -1, string.Empty);
            }
   
        }
        /// <summary>
        /// 读数据超时
        /// </summary>
        static void ReadTimeOut(object obj, bool timeout)
        {
            Helper.Log("timeout=" + timeout);
            // Called by the first read's thread-pool wait, with timeout false if that read
            // finished in time, and by Update with true.
            if (timeout)
            {
                Helper.Log("ReadTimeOut 0");
                RequestState request = obj as RequestState;
                if (request != null)
                {
                    Helper.Log("ReadTimeOut 1");
                    if (request.request != null)
                    {
                        Helper.Log("ReadTimeOut 2");
                        request.request.Abort();
                    }
                    // The flag stops ReadCallBack from chaining another read if a pending read
                    // still completes.
                    request.abort = true;
                    if (request.response != null)
                    {
                        request.response.Close();
                    }
                    Helper.Log("ReadTimeOut 3");
                    requests.Remove(request);
                    Helper.Log("ReadTimeOut 4");
                    // From Update this runs on the main thread; from the registered wait it runs
                    // on a thread-pool thread.
                    request.readTimeOutCallback(request);
                    Helper.Log("ReadTimeOut 5");
                }
            }
        }

        /// <summary>
        /// 读异步数据回调
        /// </summary>
        private static void ReadCallBack(IAsyncResult asyncResult)
        {
            Helper.Log("ReadCallBack 0");
            // The counters are static, so every transfer shares one countdown; the first callback
            // of any transfer starts it.
            if (m_BeginCount)
            {
                m_BeginCount = false;
                m_CurrentTimeCount = m_TimeOut;
            }
			RequestState myRequestState = (RequestState)asyncResult.AsyncState;
            

            try
            {
				Helper.Log ("ReadCallBack 1");

				Stream responseStream = myRequestState.streamResponse;
                Helper.Log("ReadCallBack 1-1");
                Int32 bytesRead = 0;
                try { 
                    Helper.Log("ReadCallBack 1-1-1");
                    // Counting stays on while EndRead runs, then restarts from the full m_TimeOut
                    // once data arrives.
                    m_BeginCount = true;
                    bytesRead = responseStream.EndRead(asyncResult);
                    Helper.Log("ReadCallBack 1-2 ");
                    m_BeginCount = false;
                    m_CurrentTimeCount = m_TimeOut;
                }
                catch (Exception ex)//断网了  
                {
                    // Returns without closing the stream, removing the state or calling
                    // completion. m_BeginCount is still true, so Update's countdown keeps running
                    // and can fire ReadTimeOut for m_RequestState.
                    Helper.LogError("ReadCallBack 1-3 exp=" + ex);
                    return;
                }
				Helper.Log ("ReadCallBack 2");

                // Zero bytes marks the end of the stream.
                if (bytesRead > 0)
                {
                    if (myRequestState.readCallback != null)
                    {
						Helper.Log("ReadCallBack 3");
						myRequestState.readCallback(myRequestState, bytesRead);
                    }
                    else
                    {
                        //拷贝下数据
                        if (bytesRead < BUFFER_SIZE)
                        {
                            byte[] datatemp = new byte[bytesRead];
                            Array.Copy(myRequestState.bufferRead, datatemp, bytesRead);
                            myRequestState.requestData.AddRange(datatemp);
                        }
                        else
                        {
                            myRequestState.requestData.AddRange(myRequestState.bufferRead);
                        }
                    }

                    // abort can be set between reads by ClearRequests or ReadTimeOut on another
                    // thread.
                    if (!myRequestState.abort)
                    {
                        Helper.Log("ReadCallBack 4");
                        m_CurrentTimeCount = m_TimeOut;
                        m_BeginCount = true; 
                        // The result of this chained read is not registered with a wait handle;
                        // only Update's countdown covers it.
                        responseStream.BeginRead(myRequestState.bufferRead, 0, BUFFER_SIZE, ReadCallBack, myRequestState);
                    }
					else
					{
						Helper.Log("ReadCallBack 5");
						Helper.Log("ReadCallBack,responseStream.Close()");
						responseStream.Close();
						RemoveRequest(myRequestState);
						if(myRequestState.completeCallback != null)
						{
							myRequestState.completeCallback(myRequestState, -1, string.Empty);
						}
					}
					return;
                }
				else
				{
					Helper.Log("ReadCallBack 6");
					Helper.Log("ReadCallBack,RemoveRequest");
					RemoveRequest(myRequestState);
					responseStream.Close();

					if(myRequestState.completeCallback != null)
					{
                        // Count is 0 when a readCallback consumed the chunks, because requestData
                        // is then never filled.
                        myRequestState .completeCallback(myRequestState, myRequestState.requestData.Count, myRequestState.md5);
					}
				}
            }
            catch (Exception ex)
            {
				Helper.Log ("ReadCallBack 7");
				Helper.LogError("ReadCallBack Exception raised:" + ex.ToString()); 
                if (myRequestState.response != null)
                {
                    myRequestState.response.Close();
                    RemoveRequest(myRequestState);
                }
                if (myRequestState.completeCallback != null)
                {
                    myRequestState.completeCallback(myRequestState, -1, string.Empty);
                }
				return;
            } 
            // Reached only after the end-of-stream branch, so the response is closed after
            // completion has been reported, and this second removal finds nothing.
            myRequestState.response.Close();
            RemoveRequest(myRequestState);

        }

        /// <summary>
        /// Uses the same lock as ClearRequests; removing a state that is not in the list does
        /// nothing.
        /// </summary>
        static void RemoveRequest(RequestState state)
        {
            lock (requests)
            {
                requests.Remove(state);
            }
        }

        /// <summary>
        /// Reads Time.deltaTime, so it must run on the main thread once per frame. It fires
        /// ReadTimeOut once when the countdown drops below zero, then stays idle until ReadCallBack
        /// resets the count. At 60 fps with m_TimeOut at 30, that is about 1800 frames without a
        /// completed read.
        /// </summary>
        public static void Update()
        {
            if (m_BeginCount && m_CurrentTimeCount > 0)
            {
                m_CurrentTimeCount -= Time.deltaTime;
                if (m_CurrentTimeCount < 0)
                {
                    // If Request was never called, m_RequestState is null, the cast inside
                    // ReadTimeOut yields null and nothing happens.
                    ReadTimeOut(m_RequestState, true);
                }
            }
        }
    }
}
