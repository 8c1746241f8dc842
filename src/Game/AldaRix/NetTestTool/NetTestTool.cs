/*
 * Turns a test command description into a TCP packet and sends it through the game client.
 * SendMessage builds the payload from the settings in TCPSocketDataParm. It can convert a JSON
 * struct with JsonMessageHelper when the command is handled in ILRuntime, send an empty body for
 * the literal "NULL", or deserialize a JSON struct with LitJson into a type resolved by name.
 * Otherwise it joins the parameter values into one string. PrarseProtoDataType resolves type names
 * and hands List and Dictionary names to PrarseContainerProtoDataType, which searches assemblies
 * and builds the closed generic type.
 */
using HotfixGame.UIModule;
using HotfixGame.UIModule.NetTestTool;
using GameInstance = AldaRix.GameFramework.GameInstance;
using AldaRix.Network;
using LitJson;
using ProtoBuf.Serializers;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Reflection;
using ZalbeRia;
using Server.Tools;

namespace Game.AldaRix.NetTestTool
{
    public class NetTestTool
    {
        private static NetTestTool mInstance = null;
        public static NetTestTool Instance
        {
            get
            {
                // Created lazily on the first read of Instance, then reused.
                if (mInstance == null)
                {
                    mInstance = new NetTestTool();
                }
                return mInstance;

            }
        }//单例实例
        /// <summary>
        /// 解析传入的通信结构体的类型
        /// </summary>
        /// <param name="value">属性 字段  这个是参数 下面的解析是结构体里的属性类型</param>
        /// <returns>返回根据参数解析出的类型 一般情况下就是结构体  也可能是List 或者 Dictionary等容器类型</returns>
        private Type PrarseProtoDataType(string value)
        {
            if (string.IsNullOrEmpty(value)) return null;

            Type protoArgType = null;
            // "&" stands for the comma between generic arguments, e.g.
            // "Dictionary<System.Int32&System.String>" becomes
            // "Dictionary<System.Int32,System.String>".
            string valueStr = value.Replace("&", ",");
            bool isContainerProto = value.Contains("<");
            //是容器类型
            if (isContainerProto)
            {
                protoArgType = PrarseContainerProtoDataType(valueStr);
            }
            else
            {
                // Plain names are tried in the Game assembly first. Type.GetType then searches the
                // calling assembly and mscorlib, and returns null if neither has the type.
                Assembly assemblys = Assembly.Load("Game");
                protoArgType = assemblys.GetType(valueStr);
                if (protoArgType == null)
                    protoArgType = Type.GetType(valueStr);

            }
            return protoArgType;
        }
        public void SendMessage(TCPSocketDataParm data)
        {
            Debug.Log(" Game | SendMessage | 0 ");
            // The struct branch sends one serialized object; the other branch sends the parameter
            // list as text.
            if (data.IsSendPararAsStruct)
            {
                Debug.Log(" Game | SendMessage | 1 ");
                //直接发送数据才能用这个方式 Proto类型的数据的 传递的参数只有一个结构体实例
                if (data.IsCmdInILRuntime)
                {
                    object message = JsonMessageHelper.GetMessageFromJson(data.SendStructPararValue, data.SendStructPararType, "");
                    byte[] val = DataHelper.ObjectToBytes(message);

                    GameInstance.Game.GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, val, 0, val.Length, data.Cmd));
                }
                else
                {
                    Debug.Log(" Game | SendMessage | 2 ");
                    // The literal "NULL" sends only the command with a zero-length body.
                    if (data.SendStructPararValue == "NULL")
                    {
                        byte[] val = new byte[0];
                        GameInstance.Game.GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, val, 0, val.Length, data.Cmd));
                    }
                    else
                    {
                        Type arg0Type = PrarseProtoDataType(data.SendStructPararType);
                        JsonReader reader2 = new JsonReader(data.SendStructPararValue);
                        Debug.Log(" Game | SendMessage | 3 ");
                        // The JSON text becomes an instance of the resolved type; a null result
                        // sends nothing.
                        object inObj2 = JsonMapper.ToObject(data.SendStructPararValue, arg0Type);
                        Debug.Log(" Game | SendMessage | 4 |"+ inObj2);
                        if (inObj2 != null)
                        {
                            // A public method named toBytes on the type is used for serialization
                            // and invoked with no arguments. Types without one fall back to
                            // DataHelper.ObjectToBytes.
                            System.Reflection.MethodInfo met0 = arg0Type.GetMethod("toBytes");
                            byte[] val2 = null;
                            if (met0 != null)
                            {
                                val2 = (byte[])met0.Invoke(inObj2, null);
                            }
                            else
                            {
                                val2 = DataHelper.ObjectToBytes(inObj2);
                            }

                        Debug.Log(" bData.Length | " + val2.Length);
                            GameInstance.Game.GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, val2, 0, val2.Length, data.Cmd));
                        }
                    }
                }


            }
            else
            {
                string paraArr = "";
                // Values are joined with ':' and the trailing colon is removed, e.g. "1" and "abc"
                // give "1:abc"; an empty list sends an empty string.
                for (int i = 0; i < data.lstInfo.Count; i++)
                {
                    paraArr += data.lstInfo[i].ParameyerValue + ":";
                }
                if (data.lstInfo.Count > 0)
                {
                    paraArr = paraArr.Substring(0, paraArr.Length - 1);
                }

                GameInstance.Game.GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, paraArr, data.Cmd));
            }


        }
        /// <summary>
        /// 解析容器类型的变量类型
        /// </summary>
        /// <param name="valueStr"></param>
        /// <returns></returns>
        private Type PrarseContainerProtoDataType(string valueStr)
        {
            // Takes the text between the first '<' and the last '>', e.g. "List<Item>" gives start
            // 5, end 9, length 4 and "Item".
            int structStart = valueStr.IndexOf("<") + 1;
            int structEnd = valueStr.LastIndexOf(">");
            int length = structEnd - structStart;
            string zStructList = valueStr.Substring(structStart, length);
            Assembly asm = Assembly.Load("Game");
            Assembly asmSys = Assembly.Load("mscorlib");
            Assembly asmCShap = Assembly.Load("Assembly-CSharp");
            List<Type> argsType = new List<Type>();
            string[] fs = zStructList.Split(',');




            // Each comma-separated piece is looked up as written in Game, then mscorlib, then
            // Assembly-CSharp, and the first hit wins. A piece found in none is logged and
            // dropped, so fewer arguments than written can remain.
            foreach (string f in fs)
            {
                Type t = asm.GetType(f);
                if (t != null)
                {
                    argsType.Add(t);
                }
                else
                {
                    t = asmSys.GetType(f);
                    if (t != null)
                    {
                        argsType.Add(t);
                    }
                    else
                    {
                        t = asmCShap.GetType(f);
                        if (t != null)
                        {
                            argsType.Add(t);
                        }
                        else
                        {
                            Debug.LogError("这是个什么类型啊！无能为力了：" + f);
                        }
                    }
                }
            }
            // The text before '<' picks the generic definition. Because Contains is used,
            // "System.Collections.Generic.List" also matches, and List is checked before
            // Dictionary.
            string listStr = valueStr.Substring(0, structStart - 1);
            Type listType = null;
            if (listStr.Contains("List"))
            {
                listType = typeof(List<>);
            }
            else if (listStr.Contains("Dictionary"))
            {
                listType = typeof(Dictionary<,>);
            }
            Type argsTypeList = null;
            if (listType != null && argsType.Count > 0)
            {
                // MakeGenericType throws ArgumentException when the resolved count differs from
                // the definition's arity, e.g. a Dictionary with only one argument found.
                argsTypeList = listType.MakeGenericType(argsType.ToArray());
            }
            // Null when the prefix is neither List nor Dictionary, or when no argument resolved.
            return argsTypeList;
        }
    }
}
