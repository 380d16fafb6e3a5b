// Stand-in for the terminal maker's SDK (Riss.Devices), which can't be had here.
// The SDK's logging namespace Riss.Log: the program imports it but uses none of its members.
namespace Riss.Log
{
    internal static class LogNamespace
    {
    }
}
