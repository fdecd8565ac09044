// Stand-in for the EnergySuite asset's manager (outside code that can't be had): values that come back one
// unit per interval of real time, also while the game is closed; amounts and times are kept in PlayerPrefs.
using System;
using System.Globalization;
using System.Collections.Generic;
using UnityEngine;

namespace EnergySuite
{
    public class TimeBasedValue
    {
        public TimeValue Type;
        public int MaxAmount;
        public TimeSpan Interval;

        public TimeBasedValue(TimeValue type, int maxAmount, TimeSpan interval)
        {
            Type = type;
            MaxAmount = maxAmount;
            Interval = interval;
        }
    }

    // Placed in each scene so that the countdowns tick.
    public class EnergySuiteManager : MonoBehaviour
    {
        public static event Action<int, TimeBasedValue> OnAmountChanged;
        public static event Action<TimeSpan, TimeBasedValue> OnTimeLeftChanged;
        readonly Dictionary<TimeValue, int> shownSecond = new Dictionary<TimeValue, int>();

        public static int GetAmount(TimeValue type) => Refill(EnergySuiteConfig.StoredInfo[type]);
        public static int GetMaxAmount(TimeValue type) => EnergySuiteConfig.StoredInfo[type].MaxAmount;

        // Not past the cap.
        public static void Add(TimeValue type, int amount)
        {
            var v = EnergySuiteConfig.StoredInfo[type];
            int now = Refill(v);
            Set(v, Math.Max(now, Math.Min(v.MaxAmount, now + amount)));
        }

        // Not below zero.
        public static void Use(TimeValue type, int amount)
        {
            var v = EnergySuiteConfig.StoredInfo[type];
            Set(v, Math.Max(0, Refill(v) - amount));
        }

        // Time left as a part of the interval, 0..1.
        public static float ConvertToSliderValue(TimeSpan timeLeft, TimeBasedValue v) =>
            Mathf.Clamp((float)(timeLeft.TotalSeconds / v.Interval.TotalSeconds), 0, 1);

        // Each second while below the cap, the time left to the next unit.
        void Update()
        {
            foreach (var v in EnergySuiteConfig.StoredInfo.Values)
            {
                if (Refill(v) >= v.MaxAmount) { shownSecond.Remove(v.Type); continue; }
                var left = v.Interval - (DateTime.Now - Since(v));
                int second = (int)left.TotalSeconds;
                if (shownSecond.TryGetValue(v.Type, out var shown) && shown == second) continue;
                shownSecond[v.Type] = second;
                OnTimeLeftChanged?.Invoke(left, v);
            }
        }

        static string Key(TimeValue type, string what) => "EnergySuite_" + type + "_" + what;

        // Starts full.
        static int Stored(TimeBasedValue v) => PlayerPrefs.GetInt(Key(v.Type, "amount"), v.MaxAmount);

        static DateTime Since(TimeBasedValue v)
        {
            var s = PlayerPrefs.GetString(Key(v.Type, "since"));
            return s == "" ? DateTime.Now : new DateTime(long.Parse(s, CultureInfo.InvariantCulture));
        }

        // Adds the units that came back since the last one, and returns the amount.
        static int Refill(TimeBasedValue v)
        {
            int amount = Stored(v);
            if (amount >= v.MaxAmount) return amount;
            var since = Since(v);
            long units = (DateTime.Now - since).Ticks / v.Interval.Ticks;
            if (units <= 0) return amount;
            PlayerPrefs.SetString(Key(v.Type, "since"), (since + TimeSpan.FromTicks(v.Interval.Ticks * units)).Ticks.ToString(CultureInfo.InvariantCulture));
            amount = (int)Math.Min(v.MaxAmount, amount + units);
            Set(v, amount);
            return amount;
        }

        static void Set(TimeBasedValue v, int amount)
        {
            if (Stored(v) >= v.MaxAmount && amount < v.MaxAmount)
                PlayerPrefs.SetString(Key(v.Type, "since"), DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture));
            PlayerPrefs.SetInt(Key(v.Type, "amount"), amount);
            OnAmountChanged?.Invoke(amount, v);
        }
    }
}
