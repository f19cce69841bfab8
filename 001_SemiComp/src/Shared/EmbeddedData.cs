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
    }
}
