/*
 * Base for help handlers: Type defaults to 0 and Handler does nothing.
 */
using System;

public class BaseHelp
{
    public virtual int Type
    {
        get { return 0; }
    }

    public virtual void Handler(TaskHelpInfo info)
    {
    }
}
