namespace SyroRex
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resource
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        internal Resource()
        {
            Protection.RuntimeGuard.Initialize();
        }

        internal static string Area
        {
            get
            {
                return ResourceManager.GetString(Protection.StringTable.Get(0x664a), resourceCulture);
            }
        }

        internal static string Area2
        {
            get
            {
                return ResourceManager.GetString(Protection.StringTable.Get(0x6656), resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string json
        {
            get
            {
                return ResourceManager.GetString(Protection.StringTable.Get(0x6664), resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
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
