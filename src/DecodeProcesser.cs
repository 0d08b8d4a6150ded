/*
 * Turns one player's received voice frames back into audio on a worker thread. AddToBuffer stores
 * the player name and the frame list, and StartProcessDecodeBuffer resets the flags and starts
 * Decode. UpdateDecodeProcesser is polled from outside; once it sees the finished flag, it calls
 * EndProcessDecodeBuffer to hand the decoded chunks to USpeeker. The static flags are the only
 * link between the worker and the polling side, so AddToBuffer must run before each start.
 */
using System.Collections.Generic;
using System.Threading;

/// <summary>
/// 语音解释码
/// </summary>
class DecodeProcesser
{
    public static bool bCanProcess = true;
    public static bool bStartProcess = false;
    public static bool bFinishProcess = true;

    public static List<USpeakFrameContainer> sAudioBuffer = null;
    public static List<DecompressAudioData> sAudioDatas = null;

    static string sPlayerName = string.Empty;

    //正在接收的语音数据
    static List<byte> mTempSendBytes = new List<byte>();

    public static void AddToBuffer(string PlayerName, List<USpeakFrameContainer> Buffers)
    {
        sPlayerName = PlayerName;
        sAudioBuffer = Buffers;
    }

    public static void StartProcessDecodeBuffer()
    {
        bCanProcess = false;
        bStartProcess = true;
        // With bStartProcess true and bFinishProcess false, UpdateDecodeProcesser cannot end the
        // round until Decode sets the flag back.
        bFinishProcess = false;
        sAudioDatas = new List<DecompressAudioData>();

        Thread subThread = new Thread(new ThreadStart(Decode));
        subThread.Start();
    }

    public static void EndProcessDecodeBuffer()
    {
        bStartProcess = false;
        bFinishProcess = true;
        bCanProcess = true;

        TankUnity.GameUtil.LogError("DecodeProcesser.EndProcessDecodeBuffer----------" + sAudioDatas.Count, true);

        USpeeker.Instance().SetPlayAudioDatas(sPlayerName, sAudioDatas);
       
    }

    public static void UpdateDecodeProcesser()
    {
        if (bStartProcess && bFinishProcess)
        {
            EndProcessDecodeBuffer();
        }
    }

    static void Decode()
    {
        // Flattens every frame into one byte stream in the 6-byte-header layout that ToByteArray
        // writes, then empties the caller's list, which is the same list object AddToBuffer
        // stored.
        mTempSendBytes.Clear();
        for (int i = 0; i < sAudioBuffer.Count; i++)
        {
            USpeakFrameContainer audioFrame = sAudioBuffer[i];
            mTempSendBytes.AddRange(audioFrame.ToByteArray());
        }

        sAudioBuffer.Clear();
        
        try
        {
            DecodeBuffer(mTempSendBytes.ToArray());
        }
        catch (System.Exception)
        {
        }

        // Any exception in DecodeBuffer is swallowed, so this flag is still raised and chunks
        // decoded before the failure are still delivered.
        bFinishProcess = true;
    }

    static void DecodeBuffer(byte[] data)
    {
        BandMode mode = USpeeker.Instance().mBandMode;

        int arrayIndex = 0;
        while (arrayIndex < data.Length)
        {
            // Each frame is a 4-byte length, a 2-byte sample count, then that many encoded bytes;
            // a 10-byte payload makes a 16-byte frame, so arrayIndex moves by 16.
            int datalen = System.BitConverter.ToInt32(data, arrayIndex);

            byte[] dataArray = new byte[datalen + 6];
          
            System.Array.Copy(data, arrayIndex, dataArray, 0, dataArray.Length);
            USpeakFrameContainer audioframe = new USpeakFrameContainer();
            
            audioframe.LoadFrom(dataArray);
            sAudioDatas.Add(USpeakAudioClipCompressor.DecompressAudioData(audioframe.encodedData, audioframe.Samples, 1, false, mode, 1f));
            
            arrayIndex += dataArray.Length;
        }
    }
}
