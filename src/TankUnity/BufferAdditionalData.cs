using System;

namespace TankUnity
{
    /// <summary>
    /// The sound and effect a buff plays when it starts, read from one table row:
    /// Id, BufferSoundFilePath, EffectName, EffectFilePath (tab-separated).
    /// </summary>
    public class BufferAdditionalData
    {
        public int Id;
        public string BufferSoundFilePath = string.Empty;
        public string EffectName = string.Empty;
        public string EffectFilePath = string.Empty;

        //Id    BufferSoundFilePath    EffectName    EffectFilePath
        public BufferAdditionalData(string sData)
        {
            if (string.IsNullOrEmpty(sData))
            {
                return;
            }
            string[] strs = sData.Split('\t');
            // Rows with fewer than four columns keep default values.
            if (strs.Length < 4)
            {
                return;
            }
            Int32.TryParse(strs[0], out Id);
            BufferSoundFilePath = strs[1];
            EffectName = strs[2];
            EffectFilePath = strs[3];
        }
    }
}
