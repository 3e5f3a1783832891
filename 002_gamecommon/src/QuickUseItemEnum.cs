// ConfigItem showQuickUse values: 0 never, 1 yes, 2 once; numbered here, no file confirms them.
public enum QuickUseItemEnum
{
    NO = 0,
    YES = 1,
    ONLY_ONCE = 2,
}
