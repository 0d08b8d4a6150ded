// Stand-in for USpeak's USpeakAudioClipCompressor, the voice chat plugin's compressor. Like the
// plugin's scripts it is built into the game's assembly (it uses the game's ICodec, BandMode and
// DecompressAudioData). Samples are compressed with the G.711 mu-law codec, one byte a sample;
// narrow band is 8000 Hz, wide band 16000 Hz.
using UnityEngine;

public static class USpeakAudioClipCompressor
{
    private static readonly ICodec sCodec = new MuLawCodec();

    /// <summary>The samples (times gain) compressed; sample is how many there were.</summary>
    public static byte[] CompressAudioData(float[] samples, int channels, out int sample, BandMode mode, float gain)
    {
        short[] data = new short[samples.Length];
        for (int i = 0; i < samples.Length; i++)
        {
            data[i] = (short)Mathf.Clamp(samples[i] * gain * 32767f, -32768f, 32767f);
        }
        sample = samples.Length;
        return sCodec.Encode(data, mode);
    }

    public static DecompressAudioData DecompressAudioData(byte[] data, int samples, int channels, bool threeD, BandMode mode, float gain)
    {
        short[] decoded = sCodec.Decode(data, mode);
        int count = Mathf.Min(samples, decoded.Length);
        DecompressAudioData result = new DecompressAudioData();
        result.mSampleData = new float[count];
        for (int i = 0; i < count; i++)
        {
            result.mSampleData[i] = decoded[i] / 32768f * gain;
        }
        result.mMode = mode;
        result.mChannels = channels;
        result.mFrequency = mode == BandMode.Wide ? 16000 : 8000;
        result.mGain = gain;
        return result;
    }

    private sealed class MuLawCodec : ICodec
    {
        private const int Bias = 0x84;
        private const int Clip = 32635;

        public byte[] Encode(short[] data, BandMode bandMode)
        {
            byte[] result = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                int s = data[i];
                int sign = s < 0 ? 0x80 : 0;
                if (s < 0)
                {
                    s = -s;
                }
                s = Mathf.Min(s, Clip) + Bias;
                int exponent = 7;
                for (int mask = 0x4000; (s & mask) == 0 && exponent > 0; mask >>= 1)
                {
                    exponent--;
                }
                int mantissa = (s >> (exponent + 3)) & 0x0F;
                result[i] = (byte)~(sign | (exponent << 4) | mantissa);
            }
            return result;
        }

        public short[] Decode(byte[] data, BandMode bandMode)
        {
            short[] result = new short[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                int u = ~data[i] & 0xFF;
                int s = ((((u & 0x0F) << 3) + Bias) << ((u >> 4) & 7)) - Bias;
                result[i] = (short)((u & 0x80) != 0 ? -s : s);
            }
            return result;
        }
    }
}
