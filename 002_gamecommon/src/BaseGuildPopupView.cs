/*
 * Base class for guild popup views: it carries an untyped data payload and reports CreateGuild
 * unless a subclass overrides GetPopupType.
 */
using UnityEngine;
using UnityEngine.UI;

public class BaseGuildPopupView : BaseGuildView
{
    public object data = null;

    public BaseGuildPopupView(GameObject go = null)
        : base(go)
    {
    }

    public virtual GuildPopupType GetPopupType()
    {
        return GuildPopupType.CreateGuild;
    }
}
