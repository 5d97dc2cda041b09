/*
 * Runs the given action once on the given value, returning nothing.
 */
using System;

namespace Components.Utilities
{
    public class WithUtils
    {
        public static void With<T>(T t, Action<T> action) {
            action(t);
        }
    }
}
