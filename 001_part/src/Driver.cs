/*
 * Scene bootstrap that survives scene loads, adds PluginsMain in Awake and exposes itself as
 * Instance for coroutines. Instance is null before Awake and again after destruction.
 */
using UnityEngine;

//场景启动对象: 挂载PluginsMain, 承载插件层的协程
public class Driver : MonoBehaviour
{
    static Driver _instance;
    public static Driver Instance
    {
        get
        {
            return _instance;
        }
    }

    //包的扩展配置(json,可含isTest,isFull,isVest,language),在场景中设置
    public string _strExt = "";

    void Awake()
    {
        _instance = this;
        DontDestroyOnLoad(gameObject);
        gameObject.AddComponent<PluginsMain>();
    }

    void OnDestroy()
    {
        if (_instance == this)
        {
            _instance = null;
        }
    }
}
