// ScanDialog.cs imports the Settings namespace; none of its types are used here.
namespace Settings
{
}
