/*
 * Tests, sets and clears bits in a flags value through its int form, so T must box to an int or an
 * int-based enum.
 */
namespace Obmelor.Utilities
{
    public static class FlagsHelper
    {
        public static bool IsSet<T>(T flags, T flag) where T : struct
        {
            // Any other T makes these unboxing casts throw InvalidCastException.
            int flagsValue = (int) (object) flags;
            int flagValue = (int) (object) flag;

            return (flagsValue & flagValue) != 0;
        }

        public static void Set<T>(ref T flags, T flag) where T : struct
        {
            int flagsValue = (int)(object)flags;
            int flagValue = (int)(object)flag;

            flags = (T)(object)(flagsValue | flagValue);
        }

        public static void Unset<T>(ref T flags, T flag) where T : struct
        {
            int flagsValue = (int)(object)flags;
            int flagValue = (int)(object)flag;

            // For example, flags 5 (101) without flag 4 (100) leave 1 (001).
            flags = (T)(object)(flagsValue & (~flagValue));
        }
    }
}
