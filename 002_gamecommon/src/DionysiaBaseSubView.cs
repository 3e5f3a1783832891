/*
 * Base sub-view whose red-point check reports false unless overridden.
 */
using UnityEngine;

public class DionysiaBaseSubView : BaseSubView
{
   public DionysiaBaseSubView(GameObject go):base(go)
   {

   }

   public virtual bool RedPointChecker()
   {
      return false;
   }
}
