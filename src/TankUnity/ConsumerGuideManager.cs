/*
 * Keeps the current spending-guide step in one static field shared by all callers.
 * GetCurConsumerGuideStep reports that step back only when it is one of the twelve listed step
 * members. Any other value maps to ConsumerGuideStepClose, so callers can treat the guide as
 * closed.
 */
using UnityEngine;
using System.Timers;


namespace TankUnity
{
    public class ConsumerGuideManager
    {
        /// <summary>
        /// The field starts at the enum's zero value. Whatever code assigns this field decides what
        /// GetCurConsumerGuideStep returns.
        /// </summary>
        public static ConsumerGuideType m_CurConsumerGuideType = default(ConsumerGuideType);

        public static ConsumerGuideType GetCurConsumerGuideStep()
        {

            // Each case returns its own value unchanged, so the switch acts as a filter rather
            // than a translation.
            switch (m_CurConsumerGuideType)
            {
                case ConsumerGuideType.ConsumerGuideStep1:
                    return ConsumerGuideType.ConsumerGuideStep1;
                case ConsumerGuideType.ConsumerGuideStep2:
                    return ConsumerGuideType.ConsumerGuideStep2;
                case ConsumerGuideType.ConsumerGuideStep2_1:
                    return ConsumerGuideType.ConsumerGuideStep2_1;
                case ConsumerGuideType.ConsumerGuideStep3:
                    return ConsumerGuideType.ConsumerGuideStep3;
                case ConsumerGuideType.ConsumerGuideStep4:
                    return ConsumerGuideType.ConsumerGuideStep4;
                case ConsumerGuideType.ConsumerGuideStep5:
                    return ConsumerGuideType.ConsumerGuideStep5;
                case ConsumerGuideType.ConsumerGuideStep5_1:
                    return ConsumerGuideType.ConsumerGuideStep5_1;
                case ConsumerGuideType.ConsumerGuideStep6:
                    return ConsumerGuideType.ConsumerGuideStep6;
                case ConsumerGuideType.ConsumerGuideStep7:
                    return ConsumerGuideType.ConsumerGuideStep7;
                case ConsumerGuideType.ConsumerGuideStep8:
                    return ConsumerGuideType.ConsumerGuideStep8;
                case ConsumerGuideType.ConsumerGuideStep9:
                    return ConsumerGuideType.ConsumerGuideStep9;
                case ConsumerGuideType.ConsumerGuideStep10:
                    return ConsumerGuideType.ConsumerGuideStep10;
            }
            // Reached for any member not listed above, including ConsumerGuideStepClose itself, so
            // the result is always one of the twelve steps or Close.
            return ConsumerGuideType.ConsumerGuideStepClose;
        }

    }
}
