/*
 * Holds sceneId and ID, each read from _lt on its first get and then cached, with bits 1 and 0 of
 * _mask0 marking which ones are already loaded or set.
 */
using UnityEngine;

public class ConfigBigmapsceneid : ConfigBase
{
	private int _mask0;
	private int _sceneId;
	public int sceneId
	{
		get
		{
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
				_sceneId = GetLuaTableValueTemplete<int>(_lt, "sceneId");
			}
			return _sceneId;
		}
		set
		{
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
			}
			_sceneId = value;
		}
	}
	public override int ID
	{
		get
		{
			if( (_mask0 & 0x01) == 0 )
			{
				_mask0++;
				_ID = GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set
		{
			if( (_mask0 & 0x01) == 0 )
			{
				_mask0++;
			}
			_ID = value;
		}
	}
}
