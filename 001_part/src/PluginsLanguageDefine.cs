/// <summary>
/// Constant status texts for the update screen. The two update strings are format templates filled
/// with kilobyte counts.
/// </summary>
public class PluginsLanguageDefine
{
    public const string Language_zzcsh = "正在初始化";
    public const string Language_bbjc = "版本检测";
    public const string Language_nljz = "正在努力加载资源，此过程不会消耗流量";
    public const string Language_wjgx = "文件更新检测";
    public const string Language_ddaz = "等待安装新包";
    public const string Language_zzgx = "正在更新(0KB/{0}KB)";
    public const string Language_zzgx2 = "正在更新({0}KB/{1}KB)";
}
