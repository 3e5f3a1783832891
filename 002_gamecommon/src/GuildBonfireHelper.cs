using UnityEngine;

/// <summary>
/// 篝火助手
/// </summary>
public class GuildBonfireHelper
{
	public long Exp;
	public int MemberNum;

	/// <summary>
	/// 篝火之光系数
	/// 此处是帮派篝火等级系数
	/// </summary>
	private readonly int _baseTime;

	public readonly int AdditionMax;

	/// <summary>
	/// 篝火经验加成
	/// </summary>
	public int ExpAddition
	{
		get
		{
			// Guild level times 5 plus member count, capped at AdditionMax, e.g. level 4 with 12
			// members gives 32.
			int result = _guildModel.selfGuildData.guild_level * 5 + MemberNum;
			return result > AdditionMax ? AdditionMax : result;
		}
	}

	/// <summary>
	/// 成员参加比例
	/// </summary>
	public int MemberAddition
	{
		get { return MemberNum; }
	}

	/// <summary>
	/// 帮派等级比例
	/// </summary>
	public int GuildLevelAddition
	{
		get { return _guildModel.selfGuildData.guild_level * _baseTime; }
	}

	public long ExtraExp;
	public int guildCount;
	public int selfCount;
	private readonly GuildModel _guildModel;

	public GuildBonfireHelper()
	{
		_guildModel = ModelManager.Get<GuildModel>();
		// The guild level counts 5 per level, as in ExpAddition. AdditionMax stays 0, so
		// ExpAddition comes out as 0.
		_baseTime = 5;
		AdditionMax = 0;
	}
}
