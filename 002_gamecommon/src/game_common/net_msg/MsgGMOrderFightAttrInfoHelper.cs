/*
 * Copies or merges the three EntityFightAttr parts of a MsgGMOrderFightAttrInfo (base, combat and
 * final), leaving the per-part work to EntityFightAttrHelper. Copy makes dest mirror src, nulls
 * included; Merge touches only the parts src actually has.
 */
namespace game_common.net_msg
{

	public class MsgGMOrderFightAttrInfoHelper
	{
		/// <summary>
		/// When both sides hold a part, dest's existing object is filled in place, so other
		/// references to it see the new values. When src lacks a part, dest's part is dropped.
		/// </summary>
		public static void Copy(MsgGMOrderFightAttrInfo dest, MsgGMOrderFightAttrInfo src)
		{
            if (src.base_fight_attr == null)
            {
                dest.base_fight_attr = null;
            }
            else
            {
                // A missing destination part is created first, because EntityFightAttrHelper.Copy
                // is handed an existing object to fill.
                if (dest.base_fight_attr == null)
                    dest.base_fight_attr = new EntityFightAttr();
                
                EntityFightAttrHelper.Copy(dest.base_fight_attr,  src.base_fight_attr);
            }
            if (src.combat_fight_attr == null)
            {
                dest.combat_fight_attr = null;
            }
            else
            {
                if (dest.combat_fight_attr == null)
                    dest.combat_fight_attr = new EntityFightAttr();
                
                EntityFightAttrHelper.Copy(dest.combat_fight_attr,  src.combat_fight_attr);
            }
            if (src.final_fight_attr == null)
            {
                dest.final_fight_attr = null;
            }
            else
            {
                if (dest.final_fight_attr == null)
                    dest.final_fight_attr = new EntityFightAttr();
                
                EntityFightAttrHelper.Copy(dest.final_fight_attr,  src.final_fight_attr);
            }
		}
        
        /// <summary>
        /// A null part in src leaves dest's part untouched. For example, a src with only
        /// final_fight_attr changes dest.final_fight_attr and nothing else.
        /// </summary>
        public static void Merge(MsgGMOrderFightAttrInfo dest, MsgGMOrderFightAttrInfo src)
        {
            if (src.base_fight_attr != null)
            {
                if (dest.base_fight_attr == null)
                    dest.base_fight_attr = new EntityFightAttr();
                
                EntityFightAttrHelper.Merge(dest.base_fight_attr, src.base_fight_attr);
            }
            if (src.combat_fight_attr != null)
            {
                if (dest.combat_fight_attr == null)
                    dest.combat_fight_attr = new EntityFightAttr();
                
                EntityFightAttrHelper.Merge(dest.combat_fight_attr, src.combat_fight_attr);
            }
            if (src.final_fight_attr != null)
            {
                if (dest.final_fight_attr == null)
                    dest.final_fight_attr = new EntityFightAttr();
                
                EntityFightAttrHelper.Merge(dest.final_fight_attr, src.final_fight_attr);
            }
        }
	}
}
