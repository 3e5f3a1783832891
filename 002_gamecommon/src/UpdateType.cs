// Item-add reasons (MsgAddItemRep.log_type) of resting; server numbers nothing in the client confirms, numbered here.
public enum UpdateType
{
    UpdateType_REST = 1,
    UpdateType_DAZUO_SELF,
    UpdateType_DAZUO,
    UpdateType_DAZUO_DOUBLE,
}
