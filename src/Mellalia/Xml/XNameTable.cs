using System.Collections.Generic;

namespace Mellalia.Xml
{
    /// <summary>
    /// Keeps one shared instance of each name string the parser meets.
    /// </summary>
    internal class XNameTable
    {
        private Dictionary<string, string> _table = new Dictionary<string, string>();

        /// <summary>
        /// The shared instance of key.Substring(start, len), or null when it was never added.
        /// </summary>
        public string Get(string key, int start, int len)
        {
            string value;
            _table.TryGetValue(key.Substring(start, len), out value);
            return value;
        }

        public string Add(string key, int start, int len)
        {
            return Add(key.Substring(start, len));
        }

        public string Add(string key)
        {
            string value;
            if (!_table.TryGetValue(key, out value))
            {
                value = key;
                _table.Add(key, value);
            }
            return value;
        }
    }
}
