namespace Shared {
    using System.IO;
    using System.Reflection;

    internal partial class EmbeddedData {
        internal static readonly byte[] EmbeddedBytes;

        static EmbeddedData() {
            if (EmbeddedBytes == null) {
                Assembly assembly = Assembly.GetExecutingAssembly();
                // The resource name is the assembly name written twice in a row. The static
                // constructor reads it once per AppDomain.
                Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + assembly.GetName().Name);
                EmbeddedBytes = ResourceLoader.ReadAllBytes(stream);
            }
        }

        /// <summary>
        /// The string hidden under number N. The resource that holds them isn't shipped, so this is
        /// the placeholder "#N"; the workbook data names its ranges by these placeholders.
        /// </summary>
        internal static string GetString(int aNumber) {
            return "#" + aNumber;
        }

        internal static string ad(int aNumber) {
            return GetString(aNumber);
        }
    }
}
