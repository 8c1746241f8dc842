// Stands in for the platform's billing server: the order URL that the client's pay calls post an
// order request to (PlatformConfigs.GetPayOrderUrl, payserverip + "getexchangeorder.php" in the
// client's server-list setting), on 127.0.0.1 at Port. A request is the client's JSON (strUserID,
// strMoney, nServerID, lTime, roleId, strPlatform, strMD5 = md5 of the signing key and those fields);
// the answer is ServerGetOrderData, the new order's number in strExchangeOrder, or a refusal holding
// '-': -1 a signature that does not match, -2 no money. Orders are kept in memory and none is ever
// paid: the pay SDK answers every payment unpaid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using AldaRix.GameFramework;
using AldaRix.SDKManagement;
using Server.Tools;

namespace GameServer
{
    public class Order
    {
        public string Number;
        public string UserID;
        public string RoleID;
        public string ServerID;
        public int Money;
    }

    public class Billing : IDisposable
    {
        /// <summary>
        /// The port of payserverip in the client's server-list setting.
        /// </summary>
        public const int Port = 4403;

        /// <summary>
        /// The key the client signs its order requests with.
        /// </summary>
        const string SignKey = "SECRET_KEY_PLACEHOLDER";

        public readonly List<Order> Orders = new List<Order>();
        private readonly HttpListener mListener = new HttpListener();

        public Billing(int port)
        {
            mListener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            try
            {
                mListener.Start();
            }
            catch (HttpListenerException e)
            {
                World.Log("billing: cannot listen on 127.0.0.1:" + port + ": " + e.Message);
                return;
            }
            World.Log("billing: listening on 127.0.0.1:" + port);
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            mListener.Close();
        }

        private void Serve()
        {
            while (mListener.IsListening)
            {
                HttpListenerContext context;
                try { context = mListener.GetContext(); }
                catch (Exception) { return; }
                string answer = null;
                if (context.Request.Url.AbsolutePath.EndsWith("/getexchangeorder.php"))
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        answer = LitJson.JsonMapper.ToJson(new ServerGetOrderData { strExchangeOrder = TakeOrder(reader.ReadToEnd()) });
                else
                    World.Log("billing: " + context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " is not known, not answered");
                context.Response.StatusCode = answer == null ? 404 : 200;
                byte[] body = Encoding.UTF8.GetBytes(answer ?? "");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// The new order's number for a request, or a refusal holding '-'.
        /// </summary>
        private string TakeOrder(string json)
        {
            var request = MUJson.jsonDecode(json) as Hashtable ?? new Hashtable();
            Func<string, string> field = key => request[key] == null ? "" : Convert.ToString(request[key]);
            string sign = MD5Helper.get_md5_string(SignKey + field("strPlatform") + field("strUserID") + field("strMoney")
                + field("nServerID") + field("lTime")).ToLower();
            int.TryParse(field("strMoney"), out int money);
            string number = sign != field("strMD5") ? "-1" : money <= 0 ? "-2" : null;
            if (number == null)
                lock (Orders)
                {
                    number = DateTime.Now.ToString("yyyyMMddHHmmss") + (Orders.Count + 1).ToString("D4");
                    Orders.Add(new Order { Number = number, UserID = field("strUserID"), RoleID = field("roleId"), ServerID = field("nServerID"), Money = money });
                }
            World.Log("billing: order request of " + field("strMoney") + " for role " + field("roleId") + " of account " + field("strUserID")
                + " on server " + field("nServerID") + " answered " + number + (number.Contains("-") ? "" : ", unpaid"));
            return number;
        }
    }
}
