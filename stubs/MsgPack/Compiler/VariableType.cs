// MsgPack library (MsgPack.Compiler): its VariableType enum, as the game's source held it.
namespace MsgPack.Compiler
{
    /// <summary>
    /// Local is 0 and is the default.
    /// </summary>
    public enum VariableType
    {
        Local,
        Arg,
    }
}
