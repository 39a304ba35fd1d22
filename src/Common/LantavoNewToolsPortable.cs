using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Small tools shared by the library: member names read from expressions and a tolerant lookup.
    /// </summary>
    public static class LantavoNewToolsPortable
    {
        public static string GetMemberName<T>(Expression<Func<T>> expression)
        {
            return ((MemberExpression)expression.Body).Member.Name;
        }

        public static string GetMemberName<T, TResult>(Expression<Func<T, TResult>> expression)
        {
            return ((MemberExpression)expression.Body).Member.Name;
        }

        /// <summary>
        /// Returns the one element that matches; when several match, the first, and onDuplicate is
        /// called for each further match; when none matches, the default.
        /// </summary>
        public static T SingleOrFirstOrDefault<T>(this IEnumerable<T> source, Func<T, bool> predicate, Action<T> onDuplicate)
        {
            T result = default(T);
            bool found = false;
            foreach (T item in source)
            {
                if (!predicate(item))
                {
                    continue;
                }
                if (found)
                {
                    onDuplicate(item);
                }
                else
                {
                    result = item;
                    found = true;
                }
            }
            return result;
        }
    }
}
