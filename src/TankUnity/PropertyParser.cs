using System.Collections.Generic;
using PROTO_ARENA_FIGHTPROP;

namespace TankUnity
{
    /// <summary>
    /// Reads one fight property or flag out of the lists the server sends. The value is written
    /// only when the id is in the list, so a caller's default stays when it is absent.
    /// </summary>
    public static class PropertyParser
    {
        public static bool ParseProperty(int PropID, List<TFightProp> Props, ref float Value)
        {
            if (Props == null)
            {
                return false;
            }
            for (int i = 0; i < Props.Count; i++)
            {
                if (Props[i] != null && Props[i].PropID == PropID)
                {
                    Value = Props[i].Value;
                    return true;
                }
            }
            return false;
        }

        public static bool ParseFlag(int FlagID, List<TFightFlag> Flags, ref bool Value)
        {
            if (Flags == null)
            {
                return false;
            }
            for (int i = 0; i < Flags.Count; i++)
            {
                if (Flags[i] != null && Flags[i].FlagID == FlagID)
                {
                    Value = Flags[i].Value;
                    return true;
                }
            }
            return false;
        }
    }
}
