namespace Shared {
    internal partial class ResourceLoader {
        /// <summary>The bytes of a resource stream; a resource that isn't shipped has no stream and no bytes.</summary>
        internal static byte[] ReadAllBytes(System.IO.Stream aStream) {
            if (aStream == null) {
                return null;
            }
            using (System.IO.MemoryStream bytes = new System.IO.MemoryStream()) {
                aStream.CopyTo(bytes);
                return bytes.ToArray();
            }
        }
    }
}
