// Stand-in for the Java classes the game builds through AndroidJavaObject: java.lang.String,
// java.util.HashMap (the plug-ins' parameters) and java.util.Locale (the device's language).
using System.Collections.Generic;
using System.Globalization;

namespace java.lang
{
    public class String
    {
        readonly string mValue;

        public String(string value)
        {
            mValue = value;
        }

        public override string ToString()
        {
            return mValue;
        }
    }
}

namespace java.util
{
    public class HashMap
    {
        readonly Dictionary<string, string> mMap = new Dictionary<string, string>();

        // Keys and values are kept as their text.
        public object put(object key, object value)
        {
            string old = get(key.ToString());
            mMap[key.ToString()] = value == null ? null : value.ToString();
            return old;
        }

        public string get(string key)
        {
            string value;
            return mMap.TryGetValue(key, out value) ? value : null;
        }

        public override string ToString()
        {
            List<string> pairs = new List<string>();
            foreach (KeyValuePair<string, string> pair in mMap)
                pairs.Add(pair.Key + "=" + pair.Value);
            return "{" + string.Join(", ", pairs) + "}";
        }
    }

    public class Locale
    {
        readonly CultureInfo mCulture;

        Locale(CultureInfo culture)
        {
            mCulture = culture;
        }

        // The machine's language, e.g. "en_US"; empty for the invariant culture.
        public static Locale getDefault()
        {
            return new Locale(CultureInfo.CurrentCulture);
        }

        public override string ToString()
        {
            return mCulture.Name.Replace('-', '_');
        }

        public string toString()
        {
            return ToString();
        }
    }
}
