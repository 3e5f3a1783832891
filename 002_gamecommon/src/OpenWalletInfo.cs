/// <summary>
/// One claim entry of a red envelope; the message defaults to a localized greeting.
/// </summary>
public class OpenWalletInfo{
    public int modelId;
    public string name;
    public int getSilver;
    public int uid;
    public string leaveMsg = LanguageManager.GetWord(1000367);
}
