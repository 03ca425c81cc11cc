/*
 * True when any element equals key under string ==, an ordinal comparison, so a null key matches a
 * null element; a null array throws.
 */
namespace TorteRo.Common
{
    public class StringArrayContainsHelper
    {
        public static bool Contains(string[] array, string key)
        {
            foreach (string item in array)
            {
                if (item == key)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
