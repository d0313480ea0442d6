namespace SOLROBEX.Norme {
    using System;
    using System.Collections.Generic;
    using Tools;

    public class Context {
        private IDictionary<string, string> _keys = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        public int MatchScore(IContextPattern pattern) {
            var k = new ContextPattern(pattern).Keys ;
            foreach(var item in k) {
                // A single key absent from the context or holding a different value
                // (case-insensitive) rejects the whole pattern, so any mismatch scores -1.
                if ( !_keys.ContainsKey(item.Key) || !string.Equals(_keys[item.Key] , item.Value , StringComparison.InvariantCultureIgnoreCase)) {
                    return -1;
                }
            }
            // The score is the number of keys matched: a pattern with no keys scores 0 and matches
            // everything, and a more specific one outranks it.
            return k.Count;
        }
        
        /// <summary>
        /// An empty or null value removes the key rather than storing it, so GetValue then returns
        /// an empty string.
        /// </summary>
        public void SetKey(string key, string value) {
            if (_keys.ContainsKey(key)) {
                _keys.Remove(key);
            }
            if (!string.IsNullOrEmpty(value)) {
                _keys.Add(key, value);
            }
        }
        public string GetValue(string key) {
            if (_keys.ContainsKey(key)) {
                return _keys[key];
            }
            return string.Empty;
        }
        public void CompleteWith(Context other) {
            foreach(var i in other._keys) { 
                // Keys already set here win; only keys missing from this context are copied from
                // the other.
                if (!_keys.ContainsKey(i.Key)) {
                    SetKey(i.Key, i.Value);
                }
            }
        }

        public bool Matches(IContextPattern pattern)
        {
            return MatchScore(pattern) >= 0;
        }
        
        /// <summary>
        /// Ties keep the first pattern seen, since only a strictly higher score replaces it;
        /// returns null for a null list, an empty list or no match.
        /// </summary>
        public IContextPattern GetClosestPattern(IEnumerable<IContextPattern> list) {
            if (list != null) {
                IContextPattern result = null;
                int best = -1;
                foreach(var i in list) {
                    var s = MatchScore(i);
                    if (s > best) {
                        result = i;
                        best = s;
                    }
                }
                return result;
            } else {
                return null;
            }
        }
    }
}
