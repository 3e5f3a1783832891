/*
 * Ticks the refine model about once per second of real time. It fetches the model lazily, and its
 * first tick only records a start time. After that it passes the seconds elapsed since the last
 * tick.
 */
using UnityEngine;

public class ItemRefineControl : ControlBase
{
    const float UPDATE_GAP = 1.0f;
    private RefineModel _mod = null;
    private float _lastUpdateTime = -1.0f;

    public override void Update()
    {
        if ( _mod == null )
            _mod = ModelManager.Get<RefineModel>();
        if ( _mod == null )
            return;

        if ( _lastUpdateTime < 0.0f )
        {
            _lastUpdateTime = Time.realtimeSinceStartup;
            return;
        }

        if ( Time.realtimeSinceStartup - _lastUpdateTime >= UPDATE_GAP )
        {
            _mod.Update(Time.realtimeSinceStartup - _lastUpdateTime);
            _lastUpdateTime = Time.realtimeSinceStartup;
        }
    }
}
