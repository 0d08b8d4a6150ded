/*
 * Carries a decompressed sample array with its band mode, channel count, frequency and gain.
 */
using UnityEngine;

public class DecompressAudioData
{
    public float[] mSampleData;
    public BandMode mMode;
    public int mChannels = 1;
    public int mFrequency = 4000;
    public float mGain = 1f;
}
