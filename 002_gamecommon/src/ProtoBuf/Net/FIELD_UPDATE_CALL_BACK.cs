/*
 * Declares a delegate type that takes no arguments and returns nothing, in the ProtoBuf.Net
 * namespace.
 */
namespace ProtoBuf.Net
{
    public delegate void FIELD_UPDATE_CALL_BACK();
}
