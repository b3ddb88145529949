using System;
using System.Collections.Generic;

namespace Stock
{
    /// <summary>
    /// The POS hot keys (function name → key name), kept in global_Set.PosKey as "name=key;name=key" (written from its
    /// callers, the POS window and its settings dialog; no part defined it). The two callers use several names for the
    /// same operations: SetPro/LoadKeys/initDic read the text, GetPro/GetKey/getKey look a key up, setPosKey/addkey set
    /// one, getPosKey/getSaveStr give the text back; send_setPosKey/keyConver turn a pressed key into the name shown.
    /// </summary>
    public class POSGlobalKey
    {
        private readonly Dictionary<string, string> _keys = new Dictionary<string, string>();

        public void SetPro(string all)
        {
            _keys.Clear();
            foreach (string item in (all ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] p = item.Split('=');
                if (p.Length == 2) _keys[p[0]] = p[1];
            }
        }

        public void LoadKeys(string all) { SetPro(all); }
        public void initDic(string all) { SetPro(all); }

        public string GetPro(string name) { string k; return _keys.TryGetValue(name ?? "", out k) ? k : ""; }
        public string GetKey(string name) { return GetPro(name); }
        public string getKey(string name) { return GetPro(name); }

        public void setPosKey(string name, string key) { _keys[name] = key ?? ""; }
        public void addkey(string name, string key) { setPosKey(name, key); }

        public string getPosKey()
        {
            string s = "";
            foreach (KeyValuePair<string, string> p in _keys) s += p.Key + "=" + p.Value + ";";
            return s;
        }

        public string getSaveStr() { return getPosKey(); }

        /// <summary>A pressed key as shown and stored: "Control, A" style names become "Ctrl+A".</summary>
        public string send_setPosKey(string key) { return (key ?? "").Replace("Control", "Ctrl").Replace(", ", "+"); }

        public string keyConver(string key) { return send_setPosKey(key); }
    }
}
