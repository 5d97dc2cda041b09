/*
 * Combines predicates into one: And requires every non-null predicate to pass and is true when
 * none remain, while Or requires at least one and is false for none.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Components.Utilities
{
    public class FuncUtilities
    {
        public static Func<T, bool> And<T>(params Func<T, bool>[] predicates) {
            return And(predicates.ToList());
        }

        public static Func<T, bool> And<T>(List<Func<T, bool>> predicates) {
            // Copying into a new list means later edits to the caller's list don't change the
            // built predicate.
            predicates = predicates.Where(x => x != null).ToList();
            return t => predicates.All((predicate) => predicate(t));
        }

        public static Func<T, bool> Or<T>(params Func<T, bool>[] predicates) {
            return t => predicates.Any((predicate) => predicate(t));
        }
    }
}
