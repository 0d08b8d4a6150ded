// Stand-in for the Unity 4 engine: WWW, a real HTTP request made in the background, and Ping, a
// real ICMP echo. A coroutine may wait on a WWW (yield return www) until it is done.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IEngineWait
    {
        private static readonly HttpClient s_Client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
        private readonly Task m_Task;
        private byte[] m_Bytes = new byte[0];
        private string m_Error;

        public WWW(string url)
        {
            m_Task = Task.Run(() => Fetch(url));
        }

        private async Task Fetch(string address)
        {
            try
            {
                using (HttpResponseMessage response = await s_Client.GetAsync(address))
                {
                    m_Bytes = await response.Content.ReadAsByteArrayAsync();
                    if (!response.IsSuccessStatusCode)
                    {
                        m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                m_Error = e.InnerException != null ? e.InnerException.Message : e.Message;
            }
        }

        public bool isDone
        {
            get { return m_Task.IsCompleted; }
        }

        /// <summary>Null while the request runs or when it succeeded; else what went wrong.</summary>
        public string error
        {
            get { return isDone ? m_Error : null; }
        }

        public string text
        {
            get { return isDone ? System.Text.Encoding.UTF8.GetString(m_Bytes) : ""; }
        }

        bool IEngineWait.KeepWaiting
        {
            get { return !isDone; }
        }
    }

    /// <summary>An ICMP echo to the address; time is the round trip in milliseconds, -1 until (or unless) it answers.</summary>
    public sealed class Ping
    {
        private readonly Task<int> m_Task;

        public Ping(string address)
        {
            m_Task = Task.Run(() =>
            {
                try
                {
                    using (System.Net.NetworkInformation.Ping p = new System.Net.NetworkInformation.Ping())
                    {
                        System.Net.NetworkInformation.PingReply reply = p.Send(address, 4000);
                        return reply.Status == System.Net.NetworkInformation.IPStatus.Success ? (int)reply.RoundtripTime : -1;
                    }
                }
                catch (Exception)
                {
                    return -1;
                }
            });
        }

        public bool isDone
        {
            get { return m_Task.IsCompleted; }
        }

        public int time
        {
            get { return isDone ? m_Task.Result : -1; }
        }
    }
}
