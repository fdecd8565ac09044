using System;
using System.Collections.Generic;
using UnityEngine;

namespace EnergySuite
{
    /// <summary>
    /// The energy asset's settings for this game: each value's cap and the time one unit takes to
    /// come back. Both start full.
    /// </summary>
    public static class EnergySuiteConfig
    {
        public static Dictionary<TimeValue, TimeBasedValue> StoredInfo;

        // Built when the game starts; a diamond cap raised by elmas_sistemi.genislet is read back
        // from "max_elmas".
        [RuntimeInitializeOnLoadMethod]
        static void ayarlari_yukle()
        {
            int max_elmas = ZPlayerPrefs.GetInt("max_elmas");
            StoredInfo = new Dictionary<TimeValue, TimeBasedValue>
            {
                { TimeValue.Life, new TimeBasedValue(TimeValue.Life, 10, TimeSpan.FromMinutes(10)) },
                { TimeValue.elmas, new TimeBasedValue(TimeValue.elmas, max_elmas != 0 ? max_elmas : 10, TimeSpan.FromHours(6)) }
            };
        }
    }
}
