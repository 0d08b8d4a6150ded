using System;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// The protobuf model every message of the game is written and read with (NetPackSender,
/// SerializeUtil): it knows each [ProtoContract] class of this assembly.
/// </summary>
public class ArenaRoom20130903
{
    private readonly RuntimeTypeModel mModel = RuntimeTypeModel.Create();

    public ArenaRoom20130903()
    {
        foreach (Type type in typeof(ArenaRoom20130903).Assembly.GetTypes())
        {
            if (Attribute.IsDefined(type, typeof(ProtoContractAttribute), false))
            {
                mModel.Add(type, true);
            }
        }
    }

    public bool IsDefined(Type type)
    {
        return mModel.IsDefined(type);
    }

    public void Serialize(Stream dest, object value)
    {
        mModel.Serialize(dest, value);
    }

    /// <summary>
    /// Reads into value, or into a new instance of type when value is null.
    /// </summary>
    public object Deserialize(Stream source, object value, Type type)
    {
        return mModel.Deserialize(source, value, type);
    }
}
