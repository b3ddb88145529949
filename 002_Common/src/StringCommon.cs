// Common's lookup of strings by number (PLAN.md "Hidden strings"): it returns the number as text and
// decodes nothing.
namespace Common
{
    public static class StringCommon
    {
        public static string GetString(int n) => n.ToString();

        public static string GetString(string s) => s;
    }
}
