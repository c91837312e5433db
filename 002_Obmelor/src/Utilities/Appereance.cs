using System.Windows.Forms;

namespace Obmelor
{
    // SKELETON
    public static class InputsAppereance { public static void RemoteWindow(TableLayoutPanel p, int n) { } public static void LocalWindow(TableLayoutPanel p, int n) { } }
    public static class LogAppereance { public static void RemoteWindow(TableLayoutPanel p) { } public static void LocalWindow(TableLayoutPanel p) { } }
    public static class TimerAppereance { public static void RemoteWindow(TableLayoutPanel p) { } public static void LocalWindow(TableLayoutPanel p) { } }
    public static class TemperatureAppereance { public static void RemoteWindow(TableLayoutPanel p) { } public static void LocalWindow(TableLayoutPanel p) { } }
}
