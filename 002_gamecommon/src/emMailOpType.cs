// Values as MailModel's note of the server's op types gives them.
public enum emMailOpType
{
    MAIL_OP_TYPE_CREATE_PLAYER = 0,
    MAIL_OP_TYPE_UPDATE = 1,
    MAIL_OP_TYPE_ADD = 2,
    MAIL_OP_TYPE_DEL = 3,
}
