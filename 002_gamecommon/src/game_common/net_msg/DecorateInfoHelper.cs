/*
 * Copies or merges one DecorateInfo into another, field by field. Copy overwrites every scalar
 * field and rebuilds iparam from the source. Merge overwrites a scalar only when the source value
 * is non-zero (for name, when it is not ""), so zero counts as "not set". Merge still replaces
 * iparam outright. YardDataHelper calls Copy to duplicate each yard_info entry.
 */
namespace game_common.net_msg
{
    public class DecorateInfoHelper
    {
        public static void Copy(DecorateInfo dest, DecorateInfo src)
        {
            dest.uid = src.uid;
            dest.yard_id = src.yard_id;
            dest.playerid = src.playerid;
            dest.name = src.name;
            dest.time = src.time;
            dest.id = src.id;
            dest.type = src.type;
            dest.status = src.status;
            dest.posx = src.posx;
            dest.posy = src.posy;
            dest.posz = src.posz;
            dest.angle = src.angle;
            // Clearing before adding leaves dest with exactly src's entries, in src order. Without
            // it, src's values would be appended after dest's old ones.
            dest.iparam.Clear();
            foreach (int src_iparam in src.iparam)
	        {
                dest.iparam.Add(src_iparam);
	        }
        }

        public static void Merge(DecorateInfo dest, DecorateInfo src)
        {
            // Zero means "unset" here, so Merge can never reset a dest field to zero; Copy does
            // that. For example, with dest.posx 5 and src.posx 0, dest.posx stays 5; with src.posx
            // 7, it becomes 7.
            if (src.uid != 0)
	        {
                dest.uid = src.uid;
	        }

            if (src.yard_id != 0)
	        {
                dest.yard_id = src.yard_id;
	        }

            if (src.playerid != 0)
	        {
                dest.playerid = src.playerid;
	        }

            if (src.name != "")
	        {
                dest.name = src.name;
	        }

            if (src.time != 0)
	        {
                dest.time = src.time;
	        }

            if (src.id != 0)
	        {
                dest.id = src.id;
	        }

            if (src.type != 0)
	        {
                dest.type = src.type;
	        }

            if (src.status != 0)
	        {
                dest.status = src.status;
	        }

            if (src.posx != 0)
	        {
                dest.posx = src.posx;
	        }

            if (src.posy != 0)
	        {
                dest.posy = src.posy;
	        }

            if (src.posz != 0)
	        {
                dest.posz = src.posz;
	        }

            if (src.angle != 0)
	        {
                dest.angle = src.angle;
	        }

            // Unlike the scalars above, the list is replaced even when src.iparam is empty, which
            // then leaves dest.iparam empty.
            dest.iparam.Clear();
            foreach (int src_iparam in src.iparam)
	        {
                dest.iparam.Add(src_iparam);
	        }
        }
    }
}
