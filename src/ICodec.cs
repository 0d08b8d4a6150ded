/// <summary>
/// Converts short sample arrays to bytes and back, in narrow or wide band mode.
/// </summary>
public enum BandMode
{
    Narrow = 0,
    Wide = 1,
}

public interface ICodec
{
    byte[] Encode(short[] data, BandMode bandMode);
    short[] Decode(byte[] data, BandMode bandMode);
}
