/*
 * Declares an event-dispatch choice and two UI hooks: ISelectable pairs Selected with UnSelected,
 * and IVisible takes one bool.
 */
namespace BRIBETEC.UI
{
    public enum EventDispatchType
    {
        None,
        EventManger,
        Player,
    }

    public interface ISelectable
    {
        void Selected();

        void UnSelected();
    }

    public interface IVisible
    {
        void SetVisible(bool isVisible);
    }
}
