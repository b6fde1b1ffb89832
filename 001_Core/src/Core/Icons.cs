/*
 * Maps short lowercase, hyphenated names to one-character strings whose code points run from
 * U+F100 to U+F17E in the Unicode Private Use Area. A private static dictionary holds the table
 * and is filled once by the type initializer. GetIcon is the only way in: it rewrites dots in the
 * requested name as hyphens, looks the result up, and returns the mapped string or an empty
 * string. The code points overlap the FontAwesome class, where F100 is AngleDoubleLeft but here is
 * "airplane", so a returned string cannot tell which table it came from.
 */
using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// Exposes its table only through the static GetIcon. The constructor below gives nothing an
    /// instance could use.
    /// </summary>
    public class Icons
    {

        public Icons()
        {
        }
        /// <summary>
        /// Uses the default ordinal comparer, so lookups are case-sensitive and "Rain" finds
        /// nothing. A duplicate key in this initializer would make Add throw during type
        /// initialization, failing the first use of Icons. Values are not in key order: delete,
        /// email-open, guestbook, map, map-marker, rain-cloud, share, sms and snowflake take F176
        /// to F17E after wrench's F175. Two pairs share a value: partly-cloudy and
        /// partly-cloudy-day hold F147, and sunny and clear-day hold F163.
        /// </summary>
        static Dictionary<String, String> IconDictionary = new Dictionary<String, String>(){ { "airplane", "\uF100" },
                {"alcohol", "\uF101"},
                {"ambulance", "\uF102"},
                {"antiquing", "\uF103"},
                {"archery", "\uF104"},
                {"asian-food", "\uF105"},
                { "baby", "\uF106"},
                {"baker", "\uF107"},
                {"beach", "\uF108"},
                {"beer", "\uF109"},
                { "bike", "\uF10A"},
                {"billiards", "\uF10B"},
                {"binoculars", "\uF10C"},
                {"bird", "\uF10D"},
                { "books", "\uF10E"},
                {"bus", "\uF10F"},
                {"business", "\uF110"},
                {"ca", "\uF111"},
                {"cake", "\uF112"},
                { "calendar", "\uF113"},
                {"camera", "\uF114"},
                {"camping", "\uF115"},
                {"car", "\uF116"},
                {"church", "\uF117"},
                {"clear-night", "\uF118"},
                {"clothes", "\uF119"},
                {"clou", "\uF11A"},
                {"clouds", "\uF11B"},
                {"cloudy", "\uF11C"},
                {"coffee", "\uF11D"},
                {"concierge", "\uF11E"},
                {"creditcard", "\uF11F"},
                {"cruise", "\uF120"},
                {"dark-sun", "\uF121"},
                {"delete", "\uF176"},
                {"dentist", "\uF122"},
                {"door", "\uF123"},
                {"education", "\uF124"},
                {"email-open", "\uF177"},
                {"facebook", "\uF125"},
                {"fast-food", "\uF126"},
                {"fish", "\uF127"},
                {"flower", "\uF128"},
                {"fog", "\uF129"},
                {"fork", "\uF12A"},
                {"fruit", "\uF12B"},
                {"gamble", "\uF12C"},
                {"gaming", "\uF12D"},
                {"gate", "\uF12E"},
                {"gift", "\uF12F"},
                {"golf", "\uF130"},
                {"grill", "\uF131"},
                {"guestbook", "\uF178"},
                {"gym", "\uF132"},
                {"haircut", "\uF133"},
                {"handicap", "\uF134"},
                {"hiking", "\uF135"},
                {"horse", "\uF136"},
                {"hospital", "\uF137"},
                {"hotel", "\uF138"},
                {"housekeeping", "\uF139"},
                {"ice-cream", "\uF13A"},
                {"judge", "\uF13B"},
                {"kayak", "\uF13C"},
                {"key", "\uF13D"},
                {"makeup", "\uF13E"},
                {"map", "\uF179"},
                {"map-marker", "\uF17A"},
                {"meat", "\uF13F"},
                {"milk", "\uF140"},
                {"money", "\uF141"},
                {"motorcycle", "\uF142"},
                {"mountain", "\uF143"},
                {"music", "\uF144"},
                {"painting", "\uF145"},
                {"pancakes", "\uF146"},
                {"partly-cloudy", "\uF147"},
                {"partly-cloudy-day", "\uF147"},
                {"partly-cloudy-night", "\uF148"},
                {"people", "\uF149"},
                {"performance", "\uF14A"},
                {"pets", "\uF14B"},
                {"phone", "\uF14C"},
                {"picnic", "\uF14D"},
                {"pizza", "\uF14E"},
                {"police", "\uF14F"},
                {"rain", "\uF150"},
                {"rain-cloud", "\uF17B"},
                {"running", "\uF151"},
                {"rv", "\uF152"},
                {"sailing", "\uF153"},
                {"school", "\uF154"},
                {"share", "\uF17C"},
                {"shark", "\uF155"},
                {"shopping-bag", "\uF156"},
                {"shopping-cart", "\uF157"},
                {"sign", "\uF158"},
                {"skier", "\uF159"},
                {"sleet", "\uF15A"},
                {"smoking", "\uF15B"},
                {"sms", "\uF17D"},
                {"snorkel", "\uF15C"},
                {"snow", "\uF15D"},
                {"snowboard", "\uF15E"},
                {"snowflake", "\uF17E"},
                {"soda", "\uF15F"},
                {"sports", "\uF160"},
                {"steak", "\uF161"},
                {"sun", "\uF162"},
                {"sunny", "\uF163"},
                {"clear-day", "\uF163"},
                {"surfing", "\uF164"},
                {"swimming", "\uF165"},
                {"swimming-pool", "\uF166"},
                {"tag", "\uF167"},
                {"tennis", "\uF168"},
                {"ticket", "\uF169"},
                {"train", "\uF16A"},
                {"trash", "\uF16B"},
                {"truck", "\uF16C"},
                {"tv", "\uF16D"},
                {"video", "\uF16E"},
                {"warning", "\uF16F"},
                {"web", "\uF170"},
                {"wifi", "\uF171"},
                {"wind", "\uF172"},
                {"windy", "\uF173"},
                {"wine", "\uF174"},
                {"wrench", "\uF175"}};
        /// <summary>
        /// Returns the mapped one-character string for a key, or String.Empty when none matches.
        /// For example, "clear.day" becomes "clear-day" and returns F163, the same as "sunny". A
        /// null key throws at Replace.
        /// </summary>
        public static String GetIcon(String key)
        {
            // Makes dotted names match the hyphenated keys, so "partly.cloudy.day" finds
            // "partly-cloudy-day". No other separator or case is normalised.
            key = key.Replace(".", "-");
            if (IconDictionary.ContainsKey(key))
            {
                return IconDictionary[key];
            }

            // The empty-string result lets callers insert the value straight into text without a
            // null check.
            return String.Empty;

        }
    }
}
