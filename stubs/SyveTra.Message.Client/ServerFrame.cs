// Replacement for the wire format between the maker's message clients and its server: the frames
// that LCTServerMessageProxy and LCTServerNetProxy (through LCTServerClientBase) exchange with the
// server stand-in stubs/MarsServerProvider over TCP.
//
// A frame is a 4-byte little-endian length followed by that many bytes of UTF-8 JSON: one object
// whose "Cmd" names the message. "Id" pairs a request with its answer.
//
//   client -> server                            server -> client
//   Register {Id}                               Reply {Id, Version, ProcessId, Equipment}
//   ConnectController {Id}                      Reply {Id, Result}, then to every registered client
//                                               Equipment {Equipment}, ConnectEquipment {PortName}
//                                               for each port, ConnectAllController {}
//   Request {Id, Type, Package}                 Begin {Id}, then Complete {Id, Type, Package};
//                                               to the other registered clients Broadcast {Type, Package}
//   StartSpecial / EndSpecial {Id, ID, TimeOut} Reply {Id, Ok, Result}
//   Handshake {}                                Handshake {}
//
// Package is a request package (its public properties, without the handlers) and Type its class
// name in SyveTra.Message.Client; Equipment maps a port name to {EquipTypeCount, ModuleID}.
// Closing the connection ends the registration. File requests carry the file's path: the server
// runs on the same machine.
using System;
using System.IO;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace SyveTra.Message.Client
{
    /// <summary>
    /// 客户端与服务之间的报文
    /// </summary>
    public static class ServerFrame
    {
        #region Fields

        private static readonly JsonSerializer _serializer = JsonSerializer.Create(new JsonSerializerSettings { ContractResolver = new PackageContractResolver() });

        #endregion

        #region Methods

        /// <summary>
        /// 写一帧
        /// </summary>
        public static void Write(Stream stream, JObject message)
        {
            byte[] body = Encoding.UTF8.GetBytes(message.ToString(Formatting.None));
            byte[] frame = new byte[4 + body.Length];
            BitConverter.GetBytes(body.Length).CopyTo(frame, 0);
            body.CopyTo(frame, 4);
            stream.Write(frame, 0, frame.Length);
        }

        /// <summary>
        /// 读一帧；连接关闭时返回 null
        /// </summary>
        public static JObject Read(Stream stream)
        {
            byte[] length = ReadExactly(stream, 4);
            byte[] body = length == null ? null : ReadExactly(stream, BitConverter.ToInt32(length, 0));
            return body == null ? null : JObject.Parse(Encoding.UTF8.GetString(body));
        }

        /// <summary>
        /// 生成带封包的报文
        /// </summary>
        public static JObject PackageMessage(string cmd, PackageBase pack)
        {
            JObject message = new JObject();
            message["Cmd"] = cmd;
            message["Type"] = pack.GetType().Name;
            message["Package"] = JObject.FromObject(pack, _serializer);
            return message;
        }

        /// <summary>
        /// 取出报文中的封包
        /// </summary>
        public static PackageBase GetPackage(JObject message)
        {
            Type type = typeof(PackageBase).Assembly.GetType(typeof(PackageBase).Namespace + "." + (string)message["Type"]);
            return (PackageBase)message["Package"].ToObject(type, _serializer);
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0, n; read < count; read += n)
            {
                n = stream.Read(buffer, read, count - read);
                if (n == 0)
                {
                    return null;
                }
            }
            return buffer;
        }

        #endregion

        /// <summary>
        /// 封包的处理函数（委托）不随报文传送
        /// </summary>
        private class PackageContractResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                property.Ignored |= typeof(Delegate).IsAssignableFrom(property.PropertyType);
                return property;
            }
        }
    }
}
