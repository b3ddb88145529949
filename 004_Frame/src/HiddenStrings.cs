// The shop program's string lookups by number and the runtime hooks its code calls (PLAN.md
// "Hidden strings"), kept in Frame because it is the lowest part their callers reference.
// A lookup returns the number as text, the hooks do nothing. Nothing here decodes anything.

namespace btFy13pd5uf4WC4h18
{
    public class kgbOBx7BanbFa22Hp9
    {
        public static string ol99ukmDA(int n) { return n.ToString(); }
    }
}

namespace cJxwT5Abi5ieaPFhYb
{
    public class VGBw0HDkD6ecRxNgrT
    {
        public static void ENqc6RFzPLkRp() { }
        public static void OZeqM2mzP48gc() { }
        public static void PD7pN2Mz7YEdO() { }
        public static void jnSRsHSz202RL() { }
        public static void lt4apfEzQHGnm() { }
        public static void nOAxeTjz0uvuv() { }
    }
}

/// <summary>String lookup by number (global namespace: its callers in Frame, Parameters and Stock all see it).</summary>
public static class StringTable
{
    public static string Get(int n) { return n.ToString(); }
}
