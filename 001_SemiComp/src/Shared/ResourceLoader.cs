namespace Shared {
    internal partial class ResourceLoader {
    }
}
