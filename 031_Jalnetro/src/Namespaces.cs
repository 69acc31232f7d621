// Namespaces the files import that hold no type they use.
namespace Jalnetro.AppBar.Wpf.Helpers { internal static class NamespaceMarker { } }
namespace Jalnetro.AppBar.Wpf.Controls { internal static class NamespaceMarker { } }
namespace Jalnetro.AppBar.Wpf.Statistics { internal static class NamespaceMarker { } }
namespace Jalnetro.AppBar.Wpf.Settings.Models { internal static class NamespaceMarker { } }
namespace Jalnetro.AppBar.Wpf.Settings.Views { internal static class NamespaceMarker { } }
namespace Jalnetro.ReadAndWrite.UI.Views { internal static class NamespaceMarker { } }
namespace Jalnetro.ReadAndWrite.UI.Utilties { internal static class NamespaceMarker { } }
namespace Jalnetro.ReadAndWrite.Utilities { internal static class NamespaceMarker { } }
namespace Settings { internal static class NamespaceMarker { } }
namespace NetworkSettings { internal static class NamespaceMarker { } }
namespace RW8.Common { internal static class NamespaceMarker { } }
