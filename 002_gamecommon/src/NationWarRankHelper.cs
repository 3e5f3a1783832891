/*
 * Keeps the national-war score and damage rankings plus a season ranking built on demand from
 * SeasonRankModel. The score and season lists are padded with placeholder rows up to the highest
 * rank covered by reward config. The self lookups return the player's row or a fresh self entry.
 * GetSelfSeasonRankVo reads the list filled by the last SeasonRankList read, so that getter must
 * run first.
 */
using System.Collections.Generic;
using BRIBETEC.Linq;
using BRIBETEC.Base.Utils;
using game_common.net_msg;

public class NationWarRankHelper {

	public List<NationWarRankVo> ScoreRankList { get; private set; }
	public List<NationWarRankVo> ScoreRankShowList { get; private set; }

	public List<NationWarDamageRank> DamageRankList { get; private set; }

	private readonly List<NationWarRankVo> _seasonRankList = new List<NationWarRankVo>();
	/// <summary>
	/// Each read rebuilds the same list instance, so earlier references see the new contents.
	/// </summary>
	public List<NationWarRankVo> SeasonRankList {
		get {
			_seasonRankList.Clear();
			var list = ModelManager.Get<SeasonRankModel>().RankList;
			if (list == null) {
				return _seasonRankList;
			}
			list.OrderBy(v => v.position).ToList().Foreach((v, index) => {
				var vo = new NationWarRankVo();
				vo.SetSeasonInfo(v);
				_seasonRankList.Add(vo);
			});
			var count = ConfigManager.GetConfigs<ConfigSeasonrankresult>()
				.Cast<ConfigSeasonrankresult>()
				.Where(v => v.RankID == 70)
				.Max(v => v.SeverSeason.Count == 1 ? v.SeverSeason[0] : (v.SeverSeason.Count > 1 ? v.SeverSeason[1] : 0));
			for (int i = _seasonRankList.Count; i < count; i++) {
				var vo = new NationWarRankVo();
				vo.SetSeasonInfo(i + 1);
				_seasonRankList.Add(vo);
			}
			return _seasonRankList;
		}
	}

	public NationWarRankHelper() {
		ScoreRankList = new List<NationWarRankVo>();
		ScoreRankShowList = new List<NationWarRankVo>();
		DamageRankList = new List<NationWarDamageRank>();
	}
	
	public void UpdateScoreRank(List<NationWarScoreRank> list) {
		ScoreRankList.Clear();
		ScoreRankShowList.Clear();
		// Ties on score are ordered by player id, and ranks start at 1.
		list.OrderByDescending(v => v.score).ThenBy(v => v.player_id).ToList().Foreach((v, index) => {
			var vo = new NationWarRankVo();
			vo.SetGlobalInfo(v, index + 1);
			ScoreRankList.Add(vo);
		});
		var config = ConfigManager.GetConfigs<ConfigNationalwardailyrank>().Cast<ConfigNationalwardailyrank>();
		// This is the highest upper bound of any reward range; for example, with 12 players and
		// ranges up to 50, ranks 13–50 become placeholders.
		var count = config.Max(v => {
			var rank = NationWarRankVo.GetStrList2Object(v.Rank) as List<int>;
			return rank[1];
		});
		for (int i = 0; i < count; i++) {
			if (i < ScoreRankList.Count) {
				ScoreRankShowList.Add(ScoreRankList[i]);
			}
			else {
				var vo = new NationWarRankVo();
				vo.SetGlobalInfo(i + 1);
				ScoreRankShowList.Add(vo);
			}
		}
	}

	public NationWarRankVo GetSelfScoreVo() {
		var vo = ScoreRankList.FirstOrDefault(v => v.PlayerId == RoleControl.SelfPlayerID);
		if (vo == null) {
			vo = new NationWarRankVo();
			vo.InitSelf();
		}
		return vo;
	}

	public void UpdateDamageRank(List<NationWarDamageRank> list) {
		DamageRankList = list.OrderByDescending(v => v.damage).ToList();
	}

	public NationWarRankVo GetSelfSeasonRankVo() {
		var vo = _seasonRankList.FirstOrDefault(v => v.PlayerId == RoleControl.SelfPlayerID);
		if (vo == null) {
			vo = new NationWarRankVo();
			vo.InitSelf();
		}
		return vo;

	}
}
