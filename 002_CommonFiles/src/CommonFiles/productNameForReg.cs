/*
 * Maps a product name to a paired string, with every key and result fetched from
 * Resources2.StringTable by integer id. getstring walks nineteen key/value id pairs in a fixed
 * order, testing each key with IsEqualString. It returns the value entry of the first key that
 * matches, or a fallback entry when none does. GetResourceString is the only route to the table,
 * and every call to getstring fetches the key entries again.
 */
using System.Runtime.CompilerServices;
namespace CommonFiles
{
    public class productNameForReg
    {
        /// <summary>
        /// Returns on the first match, so if a key entry repeated an earlier one, its pair could
        /// never be reached. Each result is cast to string, so a table entry that is not a string
        /// would throw InvalidCastException.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string getstring(string productName)
        {
            // Example: if productName equals entry 392, entry 5440 is returned and nothing else is
            // fetched; if it equals entry 5200, entries 392, 5200 and 5700 are fetched in that
            // order.
            if (IsEqualString(productName, GetResourceString(392)))
            {
                return (string)GetResourceString(5440);
            }
            if (IsEqualString(productName, GetResourceString(5200)))
            {
                return (string)GetResourceString(5700);
            }
            if (IsEqualString(productName, GetResourceString(562)))
            {
                return (string)GetResourceString(5936);
            }
            if (IsEqualString(productName, GetResourceString(5250)))
            {
                return (string)GetResourceString(6196);
            }
            if (IsEqualString(productName, GetResourceString(472)))
            {
                return (string)GetResourceString(6448);
            }
            if (IsEqualString(productName, GetResourceString(642)))
            {
                return (string)GetResourceString(6712);
            }
            if (IsEqualString(productName, GetResourceString(16)))
            {
                return (string)GetResourceString(6966);
            }
            if (IsEqualString(productName, GetResourceString(162)))
            {
                return (string)GetResourceString(7232);
            }
            if (IsEqualString(productName, GetResourceString(88)))
            {
                return (string)GetResourceString(7498);
            }
            if (IsEqualString(productName, GetResourceString(240)))
            {
                return (string)GetResourceString(7758);
            }
            if (IsEqualString(productName, GetResourceString(316)))
            {
                return (string)GetResourceString(8018);
            }
            if (IsEqualString(productName, GetResourceString(740)))
            {
                return (string)GetResourceString(8282);
            }
            if (IsEqualString(productName, GetResourceString(810)))
            {
                return (string)GetResourceString(8538);
            }
            if (IsEqualString(productName, GetResourceString(858)))
            {
                return (string)GetResourceString(8794);
            }
            if (IsEqualString(productName, GetResourceString(5302)))
            {
                return (string)GetResourceString(9050);
            }
            if (IsEqualString(productName, GetResourceString(900)))
            {
                return (string)GetResourceString(9308);
            }
            if (IsEqualString(productName, GetResourceString(5344)))
            {
                return (string)GetResourceString(9590);
            }
            if (IsEqualString(productName, GetResourceString(5394)))
            {
                return (string)GetResourceString(9868);
            }
            if (IsEqualString(productName, GetResourceString(946)))
            {
                return (string)GetResourceString(10152);
            }
            // Reached when no key matches; a null productName ends up here unless some key entry
            // is itself null.
            return (string)GetResourceString(10418);
        }
        /// <summary>
        /// Passes the id unchanged to Resources2.StringTable.zP7twD3JEn and returns its result
        /// typed as object, so each caller does its own cast.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int id)
        {
            return Resources2.StringTable.zP7twD3JEn(id);
        }
        /// <summary>
        /// Casts both arguments to string and uses string ==, which compares ordinally and
        /// case-sensitively; two nulls are equal, a null and a non-null are not, and a non-string
        /// argument throws InvalidCastException.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool IsEqualString(object first, object second)
        {
            return (string)first == (string)second;
        }
    }
}
