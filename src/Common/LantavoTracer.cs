using System;
using System.Diagnostics;
using System.Linq.Expressions;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Writes the library's information and error lines through System.Diagnostics.Trace.
    /// </summary>
    public static class LantavoTracer
    {
        public static void TraceInfo(string format, params object[] args)
        {
            Trace.TraceInformation(format, args);
        }

        /// <summary>
        /// Traces an error for a state that should not occur: format is filled with the member's
        /// name, followed by the object it concerns.
        /// </summary>
        public static void LantavoTraceThisCannotHappen<T>(this object source, string format, Expression<Func<T>> member)
        {
            Trace.TraceError("{0} ({1})", string.Format(format, LantavoNewToolsPortable.GetMemberName(member)), source);
        }
    }
}
