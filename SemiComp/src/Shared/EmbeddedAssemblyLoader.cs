/*
 * Loads a second assembly from a manifest resource of the running assembly, once per application
 * domain, when EmbeddedAssemblyLoader is first touched.
 */
namespace Shared {
    using System.IO;
    using System.Reflection;

    internal class EmbeddedAssemblyLoader {
        private static readonly Assembly loadedAssembly;

        static EmbeddedAssemblyLoader() {
            if (loadedAssembly != null) {
                return;
            }
            Assembly assembly = Assembly.GetExecutingAssembly();
            string assemblyName = assembly.GetName().Name;
            string[] resourceNames = assembly.GetManifestResourceNames();
            for (int index = 0; index < resourceNames.Length; index++) {
                // Only a resource named exactly like the assembly's simple name qualifies; with no
                // match the loop ends and loadedAssembly stays null.
                if (assemblyName == resourceNames[index]) {
                    Stream stream = assembly.GetManifestResourceStream(assemblyName);
                    byte[] bytes = ResourceLoader.ReadAllBytes(stream);
                    loadedAssembly = Assembly.Load(bytes);
                    return;
                }
            }
        }
    }
}
