/*
 * Packs recorded PCM into compressed frames for sending. PreperaProcessEncodeBuffer clears the
 * buffers and opens AddToBuffer, then StartProcessEncodeBuffer runs Encode on a worker thread.
 * UpdateEncodeProcesser is polled from outside and hands the finished frame list to USpeeker once
 * the worker raises bFinishedEncode. Encode cuts each buffered array into 640-sample pieces and
 * compresses them in order. USpeakFrameContainer gives each frame a length-prefixed byte layout
 * that DecodeProcesser reads back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;

public struct USpeakFrameContainer
{
    public ushort Samples;
    public byte[] encodedData;

    /// <summary>
    /// 克隆一个完整的数据包
    /// </summary>
    /// <param name="source"></param>
    public void LoadFrom(byte[] source)
    {
        // Bytes 0–3 hold the payload length, bytes 4–5 the sample count, and the payload starts at
        // byte 6; the source must hold at least 6 + length bytes.
        int dataLength = System.BitConverter.ToInt32(source, 0);

        Samples = System.BitConverter.ToUInt16(source, 4);

        encodedData = new byte[dataLength];
        System.Array.Copy(source, 6, encodedData, 0, dataLength);
    }

    public byte[] ToByteArray()
    {
        // Writes the header LoadFrom expects; BitConverter uses the machine's byte order, so both
        // ends must share it.
        byte[] data = new byte[6 + encodedData.Length];

        //数据长度
        byte[] datalen = System.BitConverter.GetBytes(encodedData.Length);
        datalen.CopyTo(data, 0);

        //采样大小
        byte[] samples = System.BitConverter.GetBytes(Samples);
        System.Array.Copy(samples, 0, data, 4, 2);

        //语音有效数据
        for (int i = 0; i < encodedData.Length; i++)
        {
            data[i + 6] = encodedData[i];
        }
        return data;
    }
}

/// <summary>
/// 语音编码处理
/// </summary>
class EncodeProcesser
{
    public static bool bStartProcess = false;
    public static bool bFinishedEncode = true;

    //用来缓存待序列化的语音数据
    public static List<float[]> sEncodeBuffer = new List<float[]>();
    static List<float[]> mPendingEncode = new List<float[]>();
    //用来存储待发送的语音数据
    public static List<USpeakFrameContainer> sSendBuffer = null;

    /// <summary>
    /// 将语音数据添加到缓存队列,不会被实时编码
    /// </summary>
    /// <param name="Data"></param>
    public static void AddToBuffer(float[] Data)
    {
        if (bStartProcess)
        {
            sEncodeBuffer.Add(Data);
        }
    }

    public static void PreperaProcessEncodeBuffer()
    {
        sEncodeBuffer.Clear();
        mPendingEncode.Clear();
        // Opening bStartProcess here lets AddToBuffer collect data before the encode thread
        // starts, and setting bFinishedEncode to false keeps UpdateEncodeProcesser from ending
        // early.
        bStartProcess = true;
        bFinishedEncode = false;
    }

    /// <summary>
    /// 开始编码语音数据,每次编码前，请确保保存上一次编码好的语音数据
    /// </summary>
    public static void StartProcessEncodeBuffer()
    {
        sSendBuffer = new List<USpeakFrameContainer>();
        Thread subThread = new Thread(new ThreadStart(Encode));
        subThread.Start();
    }

    public static void EndProcessEncodeBuffer()
    {
        // Clearing both flags stops the polling check from firing again and closes AddToBuffer
        // until the next prepare call.
        bFinishedEncode = false;
        bStartProcess = false;

        SendAudioBuffer();
    }

    public static void UpdateEncodeProcesser()
    {
        if (bStartProcess && bFinishedEncode)
        {
             EndProcessEncodeBuffer();
        }
    }

    static void SendAudioBuffer()
    {
        USpeeker.Instance().SetSendAudioDatas(sSendBuffer);
    }

    static void Encode()
    {
        for (int i = 0; i < sEncodeBuffer.Count; i++)
        {
            float[] pcmData = sEncodeBuffer[i];
            EncodeBuffers(pcmData);
        }

        ProcessPendingEncodeBuffer();

        bFinishedEncode = true;
    }

    static void EncodeBuffers(float[] pcmData)
    {
        // Example: a 1500-sample array becomes pieces of 640, 640 and 220; an empty array adds
        // nothing.
        int arrayLen = 640;

        List<float[]> pcmArray = SplitArray(pcmData, arrayLen);

        for (int i = 0; i < pcmArray.Count; i++)
        {
            float[] data = pcmArray[i];
            mPendingEncode.Add(data);
        }
    }

    static List<float[]> SplitArray(float[] array, int size)
    {
        List<float[]> result = new List<float[]>();

        int index = 0;
        while (index < array.Length)
        {
            float[] tmp = array.Skip(index).Take(size).ToArray();
            result.Add(tmp);
            // Advancing by the piece's actual length ends the loop after a short last piece.
            index += tmp.Length;
        }
        return result;
    }

    static void  ProcessPendingEncodeBuffer()
    {
        BandMode mode = USpeeker.Instance().mBandMode;

        while (mPendingEncode.Count > 0)
        {
            // Frames are taken from the front, so sSendBuffer keeps the recording order; the band
            // mode is read once for the whole batch.
            float[] encodeData = mPendingEncode[0];
            mPendingEncode.RemoveAt(0);

            int sample;
            byte[] encodeBytes = USpeakAudioClipCompressor.CompressAudioData(encodeData, 1, out sample, mode, 1f);

            USpeakFrameContainer dataFrame = new USpeakFrameContainer();
            dataFrame.Samples = (ushort)sample;
            dataFrame.encodedData = encodeBytes;

            sSendBuffer.Add(dataFrame);
        }
    }
}
