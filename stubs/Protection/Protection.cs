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

// The same runtime under the names that XwZhForm and Resource.Designer.cs call.
namespace btFy13pd5uf4WC4h18
{
    public static class kgbOBx7BanbFa22Hp9
    {
        public static string ol99ukmDA(int index)
        {
            return Protection.StringTable.Get(index);
        }
    }
}

namespace cJxwT5Abi5ieaPFhYb
{
    public static class VGBw0HDkD6ecRxNgrT
    {
        public static void hsAToHEzecbSD()
        {
            Protection.RuntimeGuard.Initialize();
        }
    }
}
