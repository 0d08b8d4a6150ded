// Stand-in for the game's servers (see ServerStandIn.cs): messages to and from JSON, and the
// server message a run names.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;
using ProtoBuf;
using TankUnity.Net;

namespace GameServer
{
    public static class MessageText
    {
        private static readonly JsonSerializerOptions sOptions = new JsonSerializerOptions
        {
            IncludeFields = true,
            PropertyNameCaseInsensitive = true,
            // Lists of the messages have no setter: their items are added.
            PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate,
            Converters = { new JsonStringEnumConverter() },
        };

        public static object FromJson(string json, Type type)
        {
            return JsonSerializer.Deserialize(string.IsNullOrWhiteSpace(json) ? "{}" : json, type, sOptions);
        }

        public static string ToJson(object message)
        {
            return JsonSerializer.Serialize(message, message.GetType(), sOptions);
        }

        /// <summary>
        /// The class name with its PROTO_ namespace.
        /// </summary>
        public static string Name(Type type)
        {
            return type.FullName.Replace('+', '.');
        }

        /// <summary>
        /// The class and pair of the server message named NAME (class name, namespace optional;
        /// CLASS:CMD names the command of a class the protocol table gives several, CLASS@TYPE:CMD
        /// its pair), or the pair TYPE:CMD with no class.
        /// </summary>
        public static Type FindServerMessage(string name, out int type, out int cmd)
        {
            int at = name.IndexOf('@');
            if (at > 0)
            {
                Type message = FindServerMessage(name.Substring(0, at), out type, out cmd);
                FindServerMessage(name.Substring(at + 1), out type, out cmd);
                return message;
            }
            string[] pair = name.Split(':');
            int number;
            if (pair.Length == 2 && !int.TryParse(pair[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                Type protocol = FindServerMessage(pair[0], out type, out cmd);
                cmd = int.Parse(pair[1], CultureInfo.InvariantCulture);
                if (TankNetProtocolManager.INSTANCE.GetProtocolType(type, cmd) != protocol)
                {
                    throw new ArgumentException(pair[0] + " is not the server message " + type + ":" + cmd);
                }
                return protocol;
            }
            if (pair.Length == 2)
            {
                type = int.Parse(pair[0], CultureInfo.InvariantCulture);
                cmd = int.Parse(pair[1], CultureInfo.InvariantCulture);
                return null;
            }
            List<Type> found = new List<Type>();
            foreach (Type t in typeof(ArenaRoom20130903).Assembly.GetTypes())
            {
                if (Attribute.IsDefined(t, typeof(ProtoContractAttribute), false)
                    && (t.Name == name || Name(t) == name || Name(t).EndsWith("." + name, StringComparison.Ordinal))
                    && TankNetProtocolManager.INSTANCE.GetProtocolCommand(t, out type, out cmd))
                {
                    found.Add(t);
                }
            }
            if (found.Count != 1)
            {
                throw new ArgumentException(found.Count == 0 ? "no server message " + name : name + " is ambiguous: name its namespace");
            }
            TankNetProtocolManager.INSTANCE.GetProtocolCommand(found[0], out type, out cmd);
            return found[0];
        }
    }
}
