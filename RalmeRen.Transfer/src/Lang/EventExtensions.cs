/*
 * Invokes a one-argument delegate only when it is non-null, and otherwise does nothing.
 */
using System;

namespace RalmeRen.Transfer.Lang
{
    internal static class EventExtensions
    {
        public static void Call<T1>(this Action<T1> action, T1 v1)
        {
            if (action != null)
            {
                action(v1);
            }
        }
    }
}
