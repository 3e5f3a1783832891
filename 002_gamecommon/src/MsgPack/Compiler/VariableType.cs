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
