// Stands in for the GToken sign-in and shop SDK: it records each call and answers unpaid; it passes no purchase.
using System.Collections.Generic;
using UnityEngine;

namespace GToken
{
    public class GTokenController
    {
        private static GTokenController s_Instance;

        public static GTokenController GetInstance()
        {
            if (s_Instance == null)
            {
                s_Instance = new GTokenController();
            }
            return s_Instance;
        }

        public readonly List<string> calls = new List<string>();

        public void Initialize(string playUrl, string gameId)
        {
            Record("Initialize " + playUrl + " " + gameId);
        }

        public void GoPlaySDK_SendLogin(string account, string password)
        {
            Record("GoPlaySDK_SendLogin " + account);
        }

        public void GoShop()
        {
            Record("GoShop");
        }

        public void TimeCheckExchange()
        {
            Record("TimeCheckExchange");
        }

        public void SendunFulfillExchange()
        {
            Record("SendunFulfillExchange");
        }

        /// <summary>
        /// Unlike the SDK, every call here is only added to calls and logged: no sign-in, shop or
        /// exchange request goes out.
        /// </summary>
        private void Record(string call)
        {
            calls.Add(call);
            Debug.Log("GToken: " + call + " (no sign-in or shop service; unpaid)");
        }
    }
}
