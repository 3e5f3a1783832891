/*
 * Lazily creates one shared T on the first read of instance. The protected constructor calls
 * virtual Init, so a subclass override runs before that subclass's own constructor body.
 */
using UnityEngine;

public class Singleton<T> where T : new()
{
    private static T _instance;

    protected Singleton()
    {
        this.Init();
    }

    protected virtual void Init()
    {

    }

    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new T();
            }
            return _instance;
        }
    }
    
}
