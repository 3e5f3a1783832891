/*
 * Contains one protobuf message class with hand-written Read and Write, followed by static Copy
 * and Merge helpers for fashion requests and fashion state types. Every Copy assigns each field
 * unconditionally. For nested objects, Copy mirrors a null source as null, or reuses or creates
 * the destination object and copies into it. Every Merge skips any source value equal to that
 * field's default and never sets a nested object to null; it calls the nested type's own Merge for
 * ColorHSV and SyncMap children. The ColorHSV helpers are shared by several parent types, so their
 * rules, including an odd default for s and v, carry through FashionData, UsingFashionData and
 * Fashion.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game_common.net_msg {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestUnlockOrUpgradeHeadIconFashion")]
	public class MsgRequestUnlockOrUpgradeHeadIconFashion : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Null until Read meets a field number other than 1, and reset at the start of each Read.
		/// </summary>
		public XLua.LuaTable extend = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"head_icon_fashion_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int head_icon_fashion_id;
		public MsgRequestUnlockOrUpgradeHeadIconFashion () {
			MsgId = 93262961;
		}
		/// <summary>
		/// Reads field headers until ReadFieldHeader returns 0 or less. head_icon_fashion_id is not
		/// reset, so if the stream lacks field 1, the value from before the call is kept.
		/// </summary>
		public override void Read(ProtoReader reader){
			extend = null;
			int field_number;

			while ((field_number = reader.ReadFieldHeader()) > 0) {
				switch (field_number) {
				case 1:
					head_icon_fashion_id = reader.ReadInt32();
					break;
				default:
					// The table is created once per Read when the first unknown field arrives, and
					// every other unknown field number goes into it, keyed by this message's
					// MsgId.
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null) {
						extend = LuaProtoUtility.CreateLuaTable (luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem (luaEnv.L, reader, luaEnv.translator, extend, MsgId, field_number);
					break;
				}
			}
		}

		/// <summary>
		/// A zero id is not written at all, so the receiver cannot tell id 0 from a missing field.
		/// </summary>
		public override void Write(ProtoWriter writer){
			if (head_icon_fashion_id != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(head_icon_fashion_id, writer);
			}
		}
	}
	/// <summary>
	/// Shows the pattern used by every helper here. With dest (fashion_id 5, clothes_id 3) and src
	/// (0, 7), Copy gives (0, 7), while Merge gives (5, 7) because the 0 in src is skipped.
	/// </summary>
	public class MsgRequestUseFashionHelper {
    public static void Copy(MsgRequestUseFashion dest, MsgRequestUseFashion src) {
      dest.fashion_id = src.fashion_id;
      dest.clothes_id = src.clothes_id;
    }
    public static void Merge(MsgRequestUseFashion dest, MsgRequestUseFashion src) {
      if (src.fashion_id != default(int)) {
        dest.fashion_id = src.fashion_id;
      }
      if (src.clothes_id != default(int)) {
        dest.clothes_id = src.clothes_id;
      }
    }
	}
	public class MsgRequestClothesColorUnlockHelper {
    public static void Copy(MsgRequestClothesColorUnlock dest, MsgRequestClothesColorUnlock src) {
      dest.fashion_id = src.fashion_id;
    }
    public static void Merge(MsgRequestClothesColorUnlock dest, MsgRequestClothesColorUnlock src) {
      if (src.fashion_id != default(int)) {
        dest.fashion_id = src.fashion_id;
      }
    }
	}
	public class MsgResponseClothesColorUnlockHelper {
    public static void Copy(MsgResponseClothesColorUnlock dest, MsgResponseClothesColorUnlock src) {
      dest.fashion_id = src.fashion_id;
      dest.clothes_id = src.clothes_id;
      dest.own = src.own;
    }
    public static void Merge(MsgResponseClothesColorUnlock dest, MsgResponseClothesColorUnlock src) {
      if (src.fashion_id != default(int)) {
        dest.fashion_id = src.fashion_id;
      }
      if (src.clothes_id != default(int)) {
        dest.clothes_id = src.clothes_id;
      }
      // Merge takes own only when it is true, so it can turn dest.own from false to true but never
      // back to false. Copy can do both.
      if (src.own == true) {
        dest.own = src.own;
      }
    }
	}
	public class MsgRequestHairColorChangeHelper {
    public static void Copy(MsgRequestHairColorChange dest, MsgRequestHairColorChange src) {
      dest.h = src.h;
      dest.s = src.s;
      dest.v = src.v;
      dest.fashion_id = src.fashion_id;
    }
    public static void Merge(MsgRequestHairColorChange dest, MsgRequestHairColorChange src) {
      // Floats are compared exactly with 0. A source h, s or v of 0, and also of negative zero
      // since the two compare equal, never replaces the destination value.
      if (src.h != default(float)) {
        dest.h = src.h;
      }
      if (src.s != default(float)) {
        dest.s = src.s;
      }
      if (src.v != default(float)) {
        dest.v = src.v;
      }
      if (src.fashion_id != default(int)) {
        dest.fashion_id = src.fashion_id;
      }
    }
	}
	public class MsgRequestOrnamentColorChangeHelper {
    public static void Copy(MsgRequestOrnamentColorChange dest, MsgRequestOrnamentColorChange src) {
      dest.h = src.h;
      dest.s = src.s;
      dest.v = src.v;
    }
    public static void Merge(MsgRequestOrnamentColorChange dest, MsgRequestOrnamentColorChange src) {
      if (src.h != default(float)) {
        dest.h = src.h;
      }
      if (src.s != default(float)) {
        dest.s = src.s;
      }
      if (src.v != default(float)) {
        dest.v = src.v;
      }
    }
	}
	public class MsgRequestResolveItemHelper {
    public static void Copy(MsgRequestResolveItem dest, MsgRequestResolveItem src) {
      // dest.items is emptied and then filled with new ExpItems objects, one per source element,
      // each filled by ExpItemsHelper.Copy. The destination list therefore holds its own element
      // objects rather than those of src.
      dest.items.Clear();
	      foreach (var loop_src in src.items) {
	        var loop_dest = new ExpItems();
	        ExpItemsHelper.Copy(loop_dest, loop_src);
	        dest.items.Add(loop_dest);
	      }
    }
    public static void Merge(MsgRequestResolveItem dest, MsgRequestResolveItem src) {
      // Unlike the field-by-field merges, this replaces the whole list the same way Copy does. An
      // empty source list leaves dest.items empty instead of keeping the entries it had.
      dest.items.Clear();
	      foreach (var loop_src in src.items) {
	        var loop_dest = new ExpItems();
	        ExpItemsHelper.Copy(loop_dest, loop_src);
	        dest.items.Add(loop_dest);
	      }
    }
	}
	/// <summary>
	/// The type has no fields handled here, so Copy and Merge leave dest as it was.
	/// </summary>
	public class MsgResponseResolveItemHelper {
    public static void Copy(MsgResponseResolveItem dest, MsgResponseResolveItem src) {
    }
    public static void Merge(MsgResponseResolveItem dest, MsgResponseResolveItem src) {
    }
	}
	public class MsgRequestUseWeaponFashionHelper {
    public static void Copy(MsgRequestUseWeaponFashion dest, MsgRequestUseWeaponFashion src) {
      dest.weapon_fashion_id = src.weapon_fashion_id;
      dest.color_id = src.color_id;
    }
    public static void Merge(MsgRequestUseWeaponFashion dest, MsgRequestUseWeaponFashion src) {
      // A color_id or weapon_fashion_id of 0 in src is skipped, so Merge cannot reset either of
      // them to 0 on dest.
      if (src.weapon_fashion_id != default(int)) {
        dest.weapon_fashion_id = src.weapon_fashion_id;
      }
      if (src.color_id != default(int)) {
        dest.color_id = src.color_id;
      }
    }
	}
	public class MsgRequestUnlockWeaponFashionColorHelper {
    public static void Copy(MsgRequestUnlockWeaponFashionColor dest, MsgRequestUnlockWeaponFashionColor src) {
      dest.weapon_fashion_id = src.weapon_fashion_id;
    }
    public static void Merge(MsgRequestUnlockWeaponFashionColor dest, MsgRequestUnlockWeaponFashionColor src) {
      if (src.weapon_fashion_id != default(int)) {
        dest.weapon_fashion_id = src.weapon_fashion_id;
      }
    }
	}
	public class MsgRequestUseWingFashionHelper {
    public static void Copy(MsgRequestUseWingFashion dest, MsgRequestUseWingFashion src) {
      dest.wing_fashion_id = src.wing_fashion_id;
      dest.color_id = src.color_id;
    }
    public static void Merge(MsgRequestUseWingFashion dest, MsgRequestUseWingFashion src) {
      if (src.wing_fashion_id != default(int)) {
        dest.wing_fashion_id = src.wing_fashion_id;
      }
      if (src.color_id != default(int)) {
        dest.color_id = src.color_id;
      }
    }
	}
	public class MsgRequestUnlockWingFashionColorHelper {
    public static void Copy(MsgRequestUnlockWingFashionColor dest, MsgRequestUnlockWingFashionColor src) {
      dest.wing_fashion_id = src.wing_fashion_id;
    }
    public static void Merge(MsgRequestUnlockWingFashionColor dest, MsgRequestUnlockWingFashionColor src) {
      if (src.wing_fashion_id != default(int)) {
        dest.wing_fashion_id = src.wing_fashion_id;
      }
    }
	}
	public class MsgRequestUseRoleHeadBgFashionHelper {
    public static void Copy(MsgRequestUseRoleHeadBgFashion dest, MsgRequestUseRoleHeadBgFashion src) {
      dest.role_head_bg_fashion_id = src.role_head_bg_fashion_id;
    }
    public static void Merge(MsgRequestUseRoleHeadBgFashion dest, MsgRequestUseRoleHeadBgFashion src) {
      if (src.role_head_bg_fashion_id != default(int)) {
        dest.role_head_bg_fashion_id = src.role_head_bg_fashion_id;
      }
    }
	}
	public class MsgRequestUnlockOrUpgradeRoleHeadBgFashionHelper {
    public static void Copy(MsgRequestUnlockOrUpgradeRoleHeadBgFashion dest, MsgRequestUnlockOrUpgradeRoleHeadBgFashion src) {
      dest.role_head_bg_fashion_id = src.role_head_bg_fashion_id;
    }
    public static void Merge(MsgRequestUnlockOrUpgradeRoleHeadBgFashion dest, MsgRequestUnlockOrUpgradeRoleHeadBgFashion src) {
      if (src.role_head_bg_fashion_id != default(int)) {
        dest.role_head_bg_fashion_id = src.role_head_bg_fashion_id;
      }
    }
	}
	public class MsgRequestUseChatBubbleFashionHelper {
    public static void Copy(MsgRequestUseChatBubbleFashion dest, MsgRequestUseChatBubbleFashion src) {
      dest.chat_bubble_fashion_id = src.chat_bubble_fashion_id;
    }
    public static void Merge(MsgRequestUseChatBubbleFashion dest, MsgRequestUseChatBubbleFashion src) {
      if (src.chat_bubble_fashion_id != default(int)) {
        dest.chat_bubble_fashion_id = src.chat_bubble_fashion_id;
      }
    }
	}
	public class MsgRequestUnlockOrUpgradeChatBubbleFashionHelper {
    public static void Copy(MsgRequestUnlockOrUpgradeChatBubbleFashion dest, MsgRequestUnlockOrUpgradeChatBubbleFashion src) {
      dest.chat_bubble_fashion_id = src.chat_bubble_fashion_id;
    }
    public static void Merge(MsgRequestUnlockOrUpgradeChatBubbleFashion dest, MsgRequestUnlockOrUpgradeChatBubbleFashion src) {
      if (src.chat_bubble_fashion_id != default(int)) {
        dest.chat_bubble_fashion_id = src.chat_bubble_fashion_id;
      }
    }
	}
	public class MsgRequestUseHeadIconFashionHelper {
    public static void Copy(MsgRequestUseHeadIconFashion dest, MsgRequestUseHeadIconFashion src) {
      dest.head_icon_fashion_id = src.head_icon_fashion_id;
    }
    public static void Merge(MsgRequestUseHeadIconFashion dest, MsgRequestUseHeadIconFashion src) {
      if (src.head_icon_fashion_id != default(int)) {
        dest.head_icon_fashion_id = src.head_icon_fashion_id;
      }
    }
	}
	public class MsgRequestUnlockOrUpgradeHeadIconFashionHelper {
    public static void Copy(MsgRequestUnlockOrUpgradeHeadIconFashion dest, MsgRequestUnlockOrUpgradeHeadIconFashion src) {
      dest.head_icon_fashion_id = src.head_icon_fashion_id;
    }
    public static void Merge(MsgRequestUnlockOrUpgradeHeadIconFashion dest, MsgRequestUnlockOrUpgradeHeadIconFashion src) {
      if (src.head_icon_fashion_id != default(int)) {
        dest.head_icon_fashion_id = src.head_icon_fashion_id;
      }
    }
	}
	/// <summary>
	/// ColorHSVHelper is used by FashionData, UsingFashionData and Fashion for their hair and
	/// ornament colors, so any change to its rules affects all three.
	/// </summary>
	public class ColorHSVHelper {
    public static void Copy(ColorHSV dest, ColorHSV src) {
      dest.h = src.h;
      dest.s = src.s;
      dest.v = src.v;
    }
    /// <summary>
    /// Merge treats h as defaulting to 0, but s and v as defaulting to 1. Merging src (0, 1, 0.5)
    /// into dest (0.3, 0.8, 0.9) gives (0.3, 0.8, 0.5). A source s or v of 0 is applied, and a
    /// source of exactly 1 never is.
    /// </summary>
    public static void Merge(ColorHSV dest, ColorHSV src) {
      if (src.h != default(float)) {
        dest.h = src.h;
      }
      if (src.s != 1f) {
        dest.s = src.s;
      }
      if (src.v != 1f) {
        dest.v = src.v;
      }
    }
	}
	public class FashionDataHelper {
    public static void Copy(FashionData dest, FashionData src) {
      dest.fashion_id = src.fashion_id;
      // A null source map makes the destination null. Otherwise an existing destination SyncMap is
      // reused and filled by SyncMapHelper.Copy, so other holders of that map object see the new
      // contents.
      if (src.dyelist == null) {
        dest.dyelist = null;
      } else {
	      if (dest.dyelist == null) {
	        dest.dyelist = new SyncMap();
	      }
	      SyncMapHelper.Copy(dest.dyelist, src.dyelist);
			}
      // clothes and expired_time are copied even when they are 0, so Copy can clear them, which
      // Merge cannot do.
      dest.clothes = src.clothes;
      dest.expired_time = src.expired_time;
      if (src.hair == null) {
        dest.hair = null;
      } else {
	      if (dest.hair == null) {
	        dest.hair = new ColorHSV();
	      }
	      ColorHSVHelper.Copy(dest.hair, src.hair);
			}
    }
    /// <summary>
    /// A null source dyelist or hair leaves the destination as it is. Merge adds or overwrites
    /// state but never removes a nested object.
    /// </summary>
    public static void Merge(FashionData dest, FashionData src) {
      if (src.fashion_id != default(int)) {
        dest.fashion_id = src.fashion_id;
      }
      if (src.dyelist != null) {
	      // An empty SyncMap is created first, so SyncMapHelper.Merge always gets a non-null
	      // target even when dest had no map yet.
	      if (dest.dyelist == null) {
	        dest.dyelist = new SyncMap();
	      }
	      SyncMapHelper.Merge(dest.dyelist, src.dyelist);
			}
      if (src.clothes != default(int)) {
        dest.clothes = src.clothes;
      }
      if (src.expired_time != default(int)) {
        dest.expired_time = src.expired_time;
      }
      // A new ColorHSV is created with its own constructor values before the merge. Any source s
      // or v equal to 1 is then skipped and keeps that constructor value instead of 1.
      if (src.hair != null) {
	      if (dest.hair == null) {
	        dest.hair = new ColorHSV();
	      }
	      ColorHSVHelper.Merge(dest.hair, src.hair);
			}
    }
	}
	public class UsingFashionDataHelper {
    public static void Copy(UsingFashionData dest, UsingFashionData src) {
      dest.fashion_id = src.fashion_id;
      dest.clothes = src.clothes;
      // hair and ornament are handled separately, so a null in one leaves the other's copy
      // unaffected.
      if (src.hair == null) {
        dest.hair = null;
      } else {
	      if (dest.hair == null) {
	        dest.hair = new ColorHSV();
	      }
	      ColorHSVHelper.Copy(dest.hair, src.hair);
			}
      if (src.ornament == null) {
        dest.ornament = null;
      } else {
	      if (dest.ornament == null) {
	        dest.ornament = new ColorHSV();
	      }
	      ColorHSVHelper.Copy(dest.ornament, src.ornament);
			}
    }
    /// <summary>
    /// As in FashionData, 0 values and null colors in src are skipped, so a sparse src changes only
    /// the parts it carries.
    /// </summary>
    public static void Merge(UsingFashionData dest, UsingFashionData src) {
      if (src.fashion_id != default(int)) {
        dest.fashion_id = src.fashion_id;
      }
      if (src.clothes != default(int)) {
        dest.clothes = src.clothes;
      }
      if (src.hair != null) {
	      if (dest.hair == null) {
	        dest.hair = new ColorHSV();
	      }
	      ColorHSVHelper.Merge(dest.hair, src.hair);
			}
      if (src.ornament != null) {
	      if (dest.ornament == null) {
	        dest.ornament = new ColorHSV();
	      }
	      ColorHSVHelper.Merge(dest.ornament, src.ornament);
			}
    }
	}
	public class UsingWeaponFashionDataHelper {
    public static void Copy(UsingWeaponFashionData dest, UsingWeaponFashionData src) {
      dest.using_weapon_fashion_id = src.using_weapon_fashion_id;
      dest.using_weapon_color = src.using_weapon_color;
    }
    public static void Merge(UsingWeaponFashionData dest, UsingWeaponFashionData src) {
      if (src.using_weapon_fashion_id != default(int)) {
        dest.using_weapon_fashion_id = src.using_weapon_fashion_id;
      }
      if (src.using_weapon_color != default(int)) {
        dest.using_weapon_color = src.using_weapon_color;
      }
    }
	}
	public class UsingWingFashionDataHelper {
    public static void Copy(UsingWingFashionData dest, UsingWingFashionData src) {
      dest.using_wing_fashion_id = src.using_wing_fashion_id;
      dest.using_wing_color = src.using_wing_color;
    }
    public static void Merge(UsingWingFashionData dest, UsingWingFashionData src) {
      if (src.using_wing_fashion_id != default(int)) {
        dest.using_wing_fashion_id = src.using_wing_fashion_id;
      }
      if (src.using_wing_color != default(int)) {
        dest.using_wing_color = src.using_wing_color;
      }
    }
	}
	public class WeaponFashionDataHelper {
    public static void Copy(WeaponFashionData dest, WeaponFashionData src) {
      dest.weapon_fashion_id = src.weapon_fashion_id;
      // unlockcolor follows the same null-mirroring rule as the other maps. A destination map that
      // already exists is kept as the same object and refilled.
      if (src.unlockcolor == null) {
        dest.unlockcolor = null;
      } else {
	      if (dest.unlockcolor == null) {
	        dest.unlockcolor = new SyncMap();
	      }
	      SyncMapHelper.Copy(dest.unlockcolor, src.unlockcolor);
			}
    }
    public static void Merge(WeaponFashionData dest, WeaponFashionData src) {
      if (src.weapon_fashion_id != default(int)) {
        dest.weapon_fashion_id = src.weapon_fashion_id;
      }
      // The unlock map is merged entry-wise by SyncMapHelper.Merge rather than replaced, so its
      // result depends on that helper's own rules.
      if (src.unlockcolor != null) {
	      if (dest.unlockcolor == null) {
	        dest.unlockcolor = new SyncMap();
	      }
	      SyncMapHelper.Merge(dest.unlockcolor, src.unlockcolor);
			}
    }
	}
	public class WingFashionDataHelper {
    public static void Copy(WingFashionData dest, WingFashionData src) {
      dest.wing_fashion_id = src.wing_fashion_id;
      if (src.unlockcolor == null) {
        dest.unlockcolor = null;
      } else {
	      if (dest.unlockcolor == null) {
	        dest.unlockcolor = new SyncMap();
	      }
	      SyncMapHelper.Copy(dest.unlockcolor, src.unlockcolor);
			}
    }
    public static void Merge(WingFashionData dest, WingFashionData src) {
      if (src.wing_fashion_id != default(int)) {
        dest.wing_fashion_id = src.wing_fashion_id;
      }
      if (src.unlockcolor != null) {
	      if (dest.unlockcolor == null) {
	        dest.unlockcolor = new SyncMap();
	      }
	      SyncMapHelper.Merge(dest.unlockcolor, src.unlockcolor);
			}
    }
	}
	public class HeadFrameFashionDataHelper {
    public static void Copy(HeadFrameFashionData dest, HeadFrameFashionData src) {
      dest.headframe_fashion_id = src.headframe_fashion_id;
      dest.lv = src.lv;
    }
    public static void Merge(HeadFrameFashionData dest, HeadFrameFashionData src) {
      if (src.headframe_fashion_id != default(int)) {
        dest.headframe_fashion_id = src.headframe_fashion_id;
      }
      // A source lv of 0 is ignored, so Merge cannot lower a level to 0, though it can set any
      // non-zero level, including a lower one.
      if (src.lv != default(int)) {
        dest.lv = src.lv;
      }
    }
	}
	public class ChatBubbleFashionDataHelper {
    public static void Copy(ChatBubbleFashionData dest, ChatBubbleFashionData src) {
      dest.chatbubble_fashion_id = src.chatbubble_fashion_id;
      dest.lv = src.lv;
    }
    public static void Merge(ChatBubbleFashionData dest, ChatBubbleFashionData src) {
      if (src.chatbubble_fashion_id != default(int)) {
        dest.chatbubble_fashion_id = src.chatbubble_fashion_id;
      }
      if (src.lv != default(int)) {
        dest.lv = src.lv;
      }
    }
	}
	public class HeadIconFashionDataHelper {
    public static void Copy(HeadIconFashionData dest, HeadIconFashionData src) {
      dest.headicon_fashion_id = src.headicon_fashion_id;
      dest.lv = src.lv;
    }
    public static void Merge(HeadIconFashionData dest, HeadIconFashionData src) {
      if (src.headicon_fashion_id != default(int)) {
        dest.headicon_fashion_id = src.headicon_fashion_id;
      }
      if (src.lv != default(int)) {
        dest.lv = src.lv;
      }
    }
	}
	/// <summary>
	/// Copy walks the collection maps, hair and ornament colors, and scalar fields in turn. No step
	/// reads a value written by another, so their order does not change the result.
	/// </summary>
	public class FashionHelper {
    public static void Copy(Fashion dest, Fashion src) {
      dest.using_fashion_id = src.using_fashion_id;
      if (src.fashionlist == null) {
        dest.fashionlist = null;
      } else {
	      if (dest.fashionlist == null) {
	        dest.fashionlist = new SyncMap();
	      }
	      SyncMapHelper.Copy(dest.fashionlist, src.fashionlist);
			}
      if (src.hair == null) {
        dest.hair = null;
      } else {
	      if (dest.hair == null) {
	        dest.hair = new ColorHSV();
	      }
	      ColorHSVHelper.Copy(dest.hair, src.hair);
			}
      if (src.ornament == null) {
        dest.ornament = null;
      } else {
	      if (dest.ornament == null) {
	        dest.ornament = new ColorHSV();
	      }
	      ColorHSVHelper.Copy(dest.ornament, src.ornament);
			}
      dest.exp = src.exp;
      dest.lv = src.lv;
      // Each of the five collection maps uses the same rule: null in src clears dest, otherwise
      // dest's map is reused or created and then filled.
      if (src.weaponfashions == null) {
        dest.weaponfashions = null;
      } else {
	      if (dest.weaponfashions == null) {
	        dest.weaponfashions = new SyncMap();
	      }
	      SyncMapHelper.Copy(dest.weaponfashions, src.weaponfashions);
			}
      // The using_* ids and colors are copied even when 0, so Copy can clear the equipped weapon
      // or wing choice, while Merge keeps the old choice.
      dest.using_weapon_fashion_id = src.using_weapon_fashion_id;
      dest.using_weapon_color = src.using_weapon_color;
      if (src.wingfashions == null) {
        dest.wingfashions = null;
      } else {
	      if (dest.wingfashions == null) {
	        dest.wingfashions = new SyncMap();
	      }
	      SyncMapHelper.Copy(dest.wingfashions, src.wingfashions);
			}
      dest.using_wing_fashion_id = src.using_wing_fashion_id;
      dest.using_wing_color = src.using_wing_color;
      if (src.headframefashions == null) {
        dest.headframefashions = null;
      } else {
	      if (dest.headframefashions == null) {
	        dest.headframefashions = new SyncMap();
	      }
	      SyncMapHelper.Copy(dest.headframefashions, src.headframefashions);
			}
      dest.using_headframe = src.using_headframe;
      if (src.chatbubblefashions == null) {
        dest.chatbubblefashions = null;
      } else {
	      if (dest.chatbubblefashions == null) {
	        dest.chatbubblefashions = new SyncMap();
	      }
	      SyncMapHelper.Copy(dest.chatbubblefashions, src.chatbubblefashions);
			}
      dest.using_chatbubble = src.using_chatbubble;
      if (src.headiconfashions == null) {
        dest.headiconfashions = null;
      } else {
	      if (dest.headiconfashions == null) {
	        dest.headiconfashions = new SyncMap();
	      }
	      SyncMapHelper.Copy(dest.headiconfashions, src.headiconfashions);
			}
      dest.using_headicon = src.using_headicon;
    }
    /// <summary>
    /// Every scalar is merged only when non-zero, and every nested map or color only when non-null.
    /// With dest exp 40 and lv 3, and src exp 0 and lv 4, the result is exp 40 and lv 4.
    /// </summary>
    public static void Merge(Fashion dest, Fashion src) {
      if (src.using_fashion_id != default(int)) {
        dest.using_fashion_id = src.using_fashion_id;
      }
      if (src.fashionlist != null) {
	      if (dest.fashionlist == null) {
	        dest.fashionlist = new SyncMap();
	      }
	      SyncMapHelper.Merge(dest.fashionlist, src.fashionlist);
			}
      if (src.hair != null) {
	      if (dest.hair == null) {
	        dest.hair = new ColorHSV();
	      }
	      ColorHSVHelper.Merge(dest.hair, src.hair);
			}
      if (src.ornament != null) {
	      if (dest.ornament == null) {
	        dest.ornament = new ColorHSV();
	      }
	      ColorHSVHelper.Merge(dest.ornament, src.ornament);
			}
      // exp and lv are checked separately, so one can change without the other and leave a pair
      // that was never sent together.
      if (src.exp != default(int)) {
        dest.exp = src.exp;
      }
      if (src.lv != default(int)) {
        dest.lv = src.lv;
      }
      if (src.weaponfashions != null) {
	      if (dest.weaponfashions == null) {
	        dest.weaponfashions = new SyncMap();
	      }
	      SyncMapHelper.Merge(dest.weaponfashions, src.weaponfashions);
			}
      if (src.using_weapon_fashion_id != default(int)) {
        dest.using_weapon_fashion_id = src.using_weapon_fashion_id;
      }
      if (src.using_weapon_color != default(int)) {
        dest.using_weapon_color = src.using_weapon_color;
      }
      if (src.wingfashions != null) {
	      if (dest.wingfashions == null) {
	        dest.wingfashions = new SyncMap();
	      }
	      SyncMapHelper.Merge(dest.wingfashions, src.wingfashions);
			}
      if (src.using_wing_fashion_id != default(int)) {
        dest.using_wing_fashion_id = src.using_wing_fashion_id;
      }
      if (src.using_wing_color != default(int)) {
        dest.using_wing_color = src.using_wing_color;
      }
      if (src.headframefashions != null) {
	      if (dest.headframefashions == null) {
	        dest.headframefashions = new SyncMap();
	      }
	      SyncMapHelper.Merge(dest.headframefashions, src.headframefashions);
			}
      // using_headframe, using_chatbubble and using_headicon skip a source value of 0, so Merge
      // alone cannot unequip any of them.
      if (src.using_headframe != default(int)) {
        dest.using_headframe = src.using_headframe;
      }
      if (src.chatbubblefashions != null) {
	      if (dest.chatbubblefashions == null) {
	        dest.chatbubblefashions = new SyncMap();
	      }
	      SyncMapHelper.Merge(dest.chatbubblefashions, src.chatbubblefashions);
			}
      if (src.using_chatbubble != default(int)) {
        dest.using_chatbubble = src.using_chatbubble;
      }
      if (src.headiconfashions != null) {
	      if (dest.headiconfashions == null) {
	        dest.headiconfashions = new SyncMap();
	      }
	      SyncMapHelper.Merge(dest.headiconfashions, src.headiconfashions);
			}
      if (src.using_headicon != default(int)) {
        dest.using_headicon = src.using_headicon;
      }
    }
	}
}
