namespace SyroRex
{
    using cJxwT5Abi5ieaPFhYb;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resource
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Resource()
        {
            VGBw0HDkD6ecRxNgrT.hsAToHEzecbSD();
        }

        internal static string Area
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(0x664a), resourceCulture);
            }
        }

        internal static string Area2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(0x6656), resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return resourceCulture;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                resourceCulture = value;
            }
        }

        internal static string json
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(0x6664), resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("SyroRex.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
