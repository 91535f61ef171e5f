// Stand-in for the string-hiding runtime that the client's code calls (the real one is not part of
// these files). It decodes nothing: every hidden string comes back as a placeholder that names its
// index and is never the text, so what depends on such a string stops there.
namespace Protection
{
    public static class StringTable
    {
        public static string Get(int index)
        {
            return "[hidden " + index + "]";
        }
    }

    public static class RuntimeGuard
    {
        public static void Initialize()
        {
        }
    }
}
