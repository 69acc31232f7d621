// Namespaces the callers import that hold no type they use.
namespace Licensing { internal static class NamespaceMarker { } }
namespace Jalnetro.ReadAndWrite.Licensing.DataTypes { internal static class NamespaceMarker { } }
namespace Jalnetro.Licensing { internal static class NamespaceMarker { } }
namespace Jalnetro.ReadAndWrite40.License { internal static class NamespaceMarker { } }
