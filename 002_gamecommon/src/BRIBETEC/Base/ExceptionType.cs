/*
 * Lists six error kinds, numbered from 0 for ObjectDispose to 5 for InvalidOperation.
 */
namespace BRIBETEC.Base
{
    public enum ExceptionType
    {
        ObjectDispose,
        KeyNotFound,
        NullReference,
        NoElements,
        NoMatch,
        InvalidOperation,
    }
}
