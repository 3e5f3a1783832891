/*
 * Subview base whose default height is zero and whose Reset does nothing.
 */
using UnityEngine;

public class BaseMomentItem : BaseSubView {

    public virtual  float GetHeight() {
        return 0f;
    }
    public virtual void Reset(bool moveOut) {
        
    }
}
