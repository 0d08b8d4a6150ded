using System;
using System.Collections.Generic;
using UnityEngine;
using TankUnity;

/// <summary>
/// 战场语音: records the microphone while the talk button is held, encodes it on a worker
/// (EncodeProcesser) and sends it to the arena server as one TCM_ARENA_VOICE; voices from
/// teammates are decoded on a worker (DecodeProcesser), one at a time in arrival order, and
/// played on this object's AudioSource while SpeekUI shows who speaks.
/// </summary>
public class USpeeker : MonoBehaviour
{
    public BandMode mBandMode = BandMode.Narrow;
    private static USpeeker sInstance = null;

    private bool mRecording = false;
    private AudioClip mRecordClip = null;
    private AudioSource mSource = null;
    private List<KeyValuePair<string, List<USpeakFrameContainer>>> mVoices = new List<KeyValuePair<string, List<USpeakFrameContainer>>>();
    private string mSpeaker = null;

    public static USpeeker Instance()
    {
        return sInstance;
    }

    /// <summary>
    /// The codec's sample rate: 8000 Hz narrow band, 16000 Hz wide band.
    /// </summary>
    public int Frequency
    {
        get { return mBandMode == BandMode.Wide ? 16000 : 8000; }
    }

    void Awake()
    {
        sInstance = this;
        mSource = gameObject.AddComponent<AudioSource>();
    }

    void OnDestroy()
    {
        if (sInstance == this)
        {
            sInstance = null;
        }
    }

    /// <summary>
    /// The voice is carried as base64 text in the arena messages.
    /// </summary>
    public static byte[] StringToBytes(string Voice)
    {
        return Convert.FromBase64String(Voice);
    }

    public static string BytesToString(byte[] Data)
    {
        return Convert.ToBase64String(Data);
    }

    /// <summary>
    /// Splits the frames written one after another by USpeakFrameContainer.ToByteArray.
    /// </summary>
    public static List<USpeakFrameContainer> BytesToFrames(byte[] Data)
    {
        List<USpeakFrameContainer> lFrames = new List<USpeakFrameContainer>();
        int lIndex = 0;
        while (lIndex + 6 <= Data.Length)
        {
            int lLength = BitConverter.ToInt32(Data, lIndex);
            if (lLength < 0 || lIndex + 6 + lLength > Data.Length)
            {
                break;
            }
            byte[] lChunk = new byte[lLength + 6];
            Array.Copy(Data, lIndex, lChunk, 0, lChunk.Length);
            USpeakFrameContainer lFrame = new USpeakFrameContainer();
            lFrame.LoadFrom(lChunk);
            lFrames.Add(lFrame);
            lIndex += lChunk.Length;
        }
        return lFrames;
    }

    /// <summary>
    /// The microphone records for at most the talk button's limit (SpeekUI.sMaxSpeekTime), plus a second.
    /// </summary>
    public void StartRecord()
    {
        EncodeProcesser.PreperaProcessEncodeBuffer();
        mRecordClip = Microphone.Start(null, false, (int)SpeekUI.sMaxSpeekTime + 1, Frequency);
        mRecording = true;
    }

    /// <summary>
    /// What the microphone recorded is encoded and then sent.
    /// </summary>
    public void EndRecord()
    {
        if (!mRecording)
        {
            return;
        }
        mRecording = false;
        int lCount = Microphone.GetPosition(null);
        Microphone.End(null);
        if (mRecordClip != null && lCount > 0)
        {
            float[] lSamples = new float[lCount];
            mRecordClip.GetData(lSamples, 0);
            EncodeProcesser.AddToBuffer(lSamples);
        }
        EncodeProcesser.StartProcessEncodeBuffer();
    }

    /// <summary>
    /// The encoded recording goes out as one voice message.
    /// </summary>
    public void SetSendAudioDatas(List<USpeakFrameContainer> Frames)
    {
        if (Frames == null || Frames.Count == 0)
        {
            return;
        }
        List<byte> lBytes = new List<byte>();
        for (int i = 0; i < Frames.Count; i++)
        {
            lBytes.AddRange(Frames[i].ToByteArray());
        }
        PROTO_ARENA_LOGIC.TCM_ARENA_VOICE lMsg = new PROTO_ARENA_LOGIC.TCM_ARENA_VOICE();
        lMsg.flag = (uint)mBandMode;
        lMsg.voice = BytesToString(lBytes.ToArray());
        GameManager.SendMessage(SendType.Send_Arena, new MessageObject(TankEnums.NetMsg_ArenaLogic, 60, lMsg));
    }

    /// <summary>
    /// A teammate's voice waits for the ones before it.
    /// </summary>
    public void PushVoiceData(string PlayerName, uint Flag, byte[] Data)
    {
        List<USpeakFrameContainer> lFrames = BytesToFrames(Data);
        if (lFrames.Count > 0)
        {
            mVoices.Add(new KeyValuePair<string, List<USpeakFrameContainer>>(PlayerName, lFrames));
        }
    }

    /// <summary>
    /// The decoded frames play one after another as one clip, with the speaker's name shown.
    /// </summary>
    public void SetPlayAudioDatas(string PlayerName, List<DecompressAudioData> Datas)
    {
        List<float> lSamples = new List<float>();
        for (int i = 0; i < Datas.Count; i++)
        {
            if (Datas[i] != null && Datas[i].mSampleData != null)
            {
                lSamples.AddRange(Datas[i].mSampleData);
            }
        }
        if (lSamples.Count == 0)
        {
            return;
        }
        AudioClip lClip = AudioClip.Create(PlayerName, lSamples.Count, 1, Frequency, false, false);
        lClip.SetData(lSamples.ToArray(), 0);
        mSource.clip = lClip;
        mSource.Play();
        mSpeaker = PlayerName;
        DepotMessage.SendGameMessage(ScriptEventEnum.SOCKETMSG_SHOWPLAYERSPEEK, PlayerName);
    }

    void Update()
    {
        EncodeProcesser.UpdateEncodeProcesser();
        DecodeProcesser.UpdateDecodeProcesser();

        if (mSpeaker != null)
        {
            if (mSource.isPlaying)
            {
                return;
            }
            mSpeaker = null;
            DepotMessage.SendGameMessage(ScriptEventEnum.SOCKETMSG_HIDPLAYERSPEEK);
        }
        if (mVoices.Count > 0 && DecodeProcesser.bCanProcess)
        {
            KeyValuePair<string, List<USpeakFrameContainer>> lVoice = mVoices[0];
            mVoices.RemoveAt(0);
            DecodeProcesser.AddToBuffer(lVoice.Key, lVoice.Value);
            DecodeProcesser.StartProcessDecodeBuffer();
        }
    }
}
