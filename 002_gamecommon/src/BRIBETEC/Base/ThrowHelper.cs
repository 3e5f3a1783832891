/*
 * Maps an ExceptionType code to an exception in two forms: Throw raises it on the spot, while
 * Error builds and returns it for the caller to throw. Both use the same types and the same
 * message wording.
 */
using System;
using System.Collections.Generic;

namespace BRIBETEC.Base
{
    public static class ThrowHelper
    {
        /// <summary>
        /// Never returns normally, since every case, default included, throws.
        /// </summary>
        public static void Throw(ExceptionType type, string msg = "")
        {
            switch (type)
            {
                case ExceptionType.ObjectDispose: throw new ObjectDisposedException(msg);
                case ExceptionType.KeyNotFound: throw new KeyNotFoundException(msg);
                case ExceptionType.NullReference: throw new NullReferenceException(msg);
                // NoElements and NoMatch add fixed wording to msg, so "list" becomes "list has no
                // elements"; both are plain Exception, so a handler must catch Exception to see
                // them.
                case ExceptionType.NoElements: throw new Exception(string.Format("{0} has no elements", msg));
                case ExceptionType.NoMatch: throw new Exception(string.Format("{0} has no element match", msg));
                case ExceptionType.InvalidOperation: throw new InvalidOperationException(msg);
                // Any code without its own case becomes a plain Exception carrying msg.
                default: throw new Exception(msg);
            }
        }
    }

    /// <summary>
    /// Returns the exception instead of throwing it, so the throw statement appears at the call
    /// site.
    /// </summary>
    public static class Error
    {
        public static Exception ObjectDispose(string msg = "")
        { return new ObjectDisposedException(msg); }
        public static Exception KeyNotFound(string msg = "") 
        { return new KeyNotFoundException(msg); }
        public static Exception NullReference(string msg = "") 
        { return new NullReferenceException(msg); }
        public static Exception NoElements(string msg = "") 
        { return new Exception(string.Format("{0} has no elements", msg)); }
        public static Exception NoMatch(string msg = "") 
        { return new Exception(string.Format("{0} has no element match", msg)); }
        public static Exception InvalidOperation(string msg = "") 
        { return new InvalidOperationException(msg); }
    }
}
