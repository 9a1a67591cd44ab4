/*
 * Hands out sequence numbers from 1 to 0x7FFFFFFF under one lock, wrapping back to 1 after the
 * top.
 */
namespace FENDANIX.SMS
{
    internal static class SequenceGenerator
    {
        private static readonly object gate = new object();

        private static uint last;

        internal static uint Next()
        {
            lock (gate)
            {
                last = last >= 0x7FFFFFFF ? 1 : last + 1;
                return last;
            }
        }
    }
}
