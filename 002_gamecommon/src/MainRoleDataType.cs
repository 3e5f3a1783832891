/// <summary>
/// The main role's money fields by money id (BagModel.OwnMoney): 1 is yuanbao.
/// </summary>
public enum MainRoleDataType
{
    Yuanbao = 1,
}
