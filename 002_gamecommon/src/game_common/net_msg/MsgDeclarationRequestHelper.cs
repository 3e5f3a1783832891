/*
 * Copies or merges declaration_content and ext_cost between two MsgDeclarationRequest objects.
 * Merge keeps dest's value wherever src holds the empty string or zero; for example, a src
 * ext_cost of 0 leaves a dest ext_cost of 50 unchanged.
 */
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public partial class MsgDeclarationRequestHelper
    {
        public static void Copy(MsgDeclarationRequest dest, MsgDeclarationRequest src)
        {
            dest.declaration_content = src.declaration_content;
            dest.ext_cost = src.ext_cost;
        }

        public static void Merge(MsgDeclarationRequest dest, MsgDeclarationRequest src)
        {
            if (src.declaration_content != @"")
            {
                dest.declaration_content = src.declaration_content;
            }
            if (src.ext_cost != default(int))
            {
                dest.ext_cost = src.ext_cost;
            }
        }
    }
}
