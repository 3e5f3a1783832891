/*
 * Field-by-field Copy and Merge helpers for the inter-guild contest message classes. Copy makes
 * dest equal to src, cloning the nested head_show and the list rows so that nothing is shared.
 * Merge copies only the fields whose src value is not the type's zero, so a partial update can be
 * layered onto an existing object. The list helpers' Merge does nothing, so lists change only
 * through Copy.
 */
using System.Collections.Generic;
using XLua;
    using System;
    using ProtoBuf;
    using System.ComponentModel;
    using System.Collections.Generic;

namespace game_common.net_msg
{
    public class InterContestPlayerWinHelper
    {

        /// <summary>
        /// Both arguments must be non-null. Every field is overwritten, zero values included.
        /// </summary>
        public static void Copy(InterContestPlayerWin dest , InterContestPlayerWin src)
        {

            dest.player_id = src.player_id;





            // A null src.head_show also clears dest; otherwise a deep copy goes into a reused or
            // new object.
            if (src.head_show == null)
            {
                dest.head_show = null;
            }
            else
            {
                if (dest.head_show == null)
                {
                    dest.head_show = new ServiceMsgHeadShowBase();

                }
                ServiceMsgHeadShowBaseHelper.Copy(dest.head_show , src.head_show);
            }



            dest.win_cnt = src.win_cnt;





            dest.rank = src.rank;





            dest.force_id = src.force_id;


        }

        /// <summary>
        /// Zero or null fields in src leave dest unchanged; head_show is merged recursively.
        /// </summary>
        public static void Merge(InterContestPlayerWin dest , InterContestPlayerWin src)
        {


            // Example: with src player_id 0, win_cnt 3 and rank 0, dest keeps its player_id and
            // rank and only win_cnt becomes 3. A field can therefore never be reset to 0 through
            // Merge.
            if (src.player_id != (uint)0)
            {
                dest.player_id = src.player_id;
            }




            // A null src.head_show leaves dest.head_show as it is, unlike Copy, which clears it.
            if (src.head_show != null)
            {
                if (dest.head_show == null)
                {
                    dest.head_show = new ServiceMsgHeadShowBase();

                }
                ServiceMsgHeadShowBaseHelper.Merge(dest.head_show , src.head_show);
            }




            if (src.win_cnt != (int)0)
            {
                dest.win_cnt = src.win_cnt;
            }




            if (src.rank != (int)0)
            {
                dest.rank = src.rank;
            }




            if (src.force_id != (int)0)
            {
                dest.force_id = src.force_id;
            }


        }
    }

    public class InterContestPlayerWinListHelper
    {

        /// <summary>
        /// Builds fresh copies of each element, so the two lists share no row objects.
        /// </summary>
        public static void Copy(InterContestPlayerWinList dest , InterContestPlayerWinList src)
        {
            // Clearing comes first, so passing the same list object as both dest and src leaves it
            // empty.
            dest.player_win_list.Clear();

            foreach (var srcItem in src.player_win_list)
            {
                 var item = new InterContestPlayerWin();
                 InterContestPlayerWinHelper.Copy(item , srcItem);
                 dest.player_win_list.Add(item);
            }


        }

        /// <summary>
        /// Merge does nothing for this type, so dest is left as it was.
        /// </summary>
        public static void Merge(InterContestPlayerWinList dest , InterContestPlayerWinList src)
        {

        }

    }

    public class InterContestGuildWinHelper
    {

        /// <summary>
        /// Strings are assigned by reference, which is enough because strings cannot be changed in
        /// place.
        /// </summary>
        public static void Copy(InterContestGuildWin dest , InterContestGuildWin src)
        {

            dest.guild_name = src.guild_name;





            dest.master_name = src.master_name;





            dest.master_id = src.master_id;





            dest.win_cnt = src.win_cnt;





            dest.rank = src.rank;


        }

        public static void Merge(InterContestGuildWin dest , InterContestGuildWin src)
        {


            // Only the empty string is skipped here; a null src.guild_name differs from "" and is
            // copied over.
            if (src.guild_name != "")
            {
                dest.guild_name = src.guild_name;
            }




            if (src.master_name != "")
            {
                dest.master_name = src.master_name;
            }




            if (src.master_id != (uint)0)
            {
                dest.master_id = src.master_id;
            }




            if (src.win_cnt != (int)0)
            {
                dest.win_cnt = src.win_cnt;
            }




            if (src.rank != (int)0)
            {
                dest.rank = src.rank;
            }


        }
    }

    public class InterContestGuildWinListHelper
    {

        /// <summary>
        /// Rows are built as new objects and filled with InterContestGuildWinHelper.Copy, so later
        /// edits to the rows of either list do not reach the other.
        /// </summary>
        public static void Copy(InterContestGuildWinList dest , InterContestGuildWinList src)
        {
            dest.guild_win_list.Clear();

            foreach (var srcItem in src.guild_win_list)
            {
                 var item = new InterContestGuildWin();
                 InterContestGuildWinHelper.Copy(item , srcItem);
                 dest.guild_win_list.Add(item);
            }


        }

        /// <summary>
        /// Merge does nothing for this type; use Copy to transfer the list.
        /// </summary>
        public static void Merge(InterContestGuildWinList dest , InterContestGuildWinList src)
        {

        }

    }

    public class MsgRequestContestPlayerRankHelper
    {
        public static void Copy(MsgRequestContestPlayerRank dest , MsgRequestContestPlayerRank src)
        {

            dest.rank_type = src.rank_type;


        }

        /// <summary>
        /// A rank_type of 0 in src cannot overwrite a nonzero dest value.
        /// </summary>
        public static void Merge(MsgRequestContestPlayerRank dest , MsgRequestContestPlayerRank src)
        {


            // Example: merging a src with rank_type 2 into a dest with 5 gives 2; merging a src
            // with 0 leaves 5.
            if (src.rank_type != (int)0)
            {
                dest.rank_type = src.rank_type;
            }


        }
    }
}
