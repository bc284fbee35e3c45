internal sealed class StringHasher
{
    // Returns a hash-code for the specified Unicode character string.
    internal static uint ComputeStringHash(string s)
    {
        uint hash = 0;


        // A null string skips the loop and hashes to 0.
        if (s != null)
        {
            hash = 2166136261;
            for (int i = 0, n = s.Length; i < n; i++)
            {
                // Relies on unchecked arithmetic so the product wraps modulo 2^32 instead of
                // throwing.
                hash = (s[i] ^ hash) * 16777619;
            }
        }

        return hash;
    }
}
