/*
 * One puzzle row holding an id, a content string and a list of answer options. Each is read from
 * _lt on its first get and then cached, and bits 0 to 2 of _mask0 record which columns are loaded
 * or assigned.
 */
using UnityEngine;
using System.Collections.Generic;
#pragma warning disable 0414

public class ConfigNoonpuzzle : ConfigBase 
{
	//ID
	private int _mask0;
	//ID
	public override int ID {
		get { 

			if ((_mask0 & (1 << 0)) == 0) {
				_mask0 |= (1 << 0);
				_ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID; 
		}
		set { 
			if ((_mask0 & (1 << 0)) == 0) {
				_mask0 |= (1 << 0);
			}
			_ID = value;
		}
	}

	//内容
	private string _content;
	//内容
	public string content{

		get { 

			if ((_mask0 & (1 << 1)) == 0) {
				_mask0 |= (1 << 1);
				_content = GetLuaTableString(_lt, "content");
			}
			return _content; 
		}
		set { 
			if ((_mask0 & (1 << 1)) == 0) {
				_mask0 |= (1 << 1);
			}
			_content = value;
		}
	}

	//回答选项
	private List<string> _options;
	//回答选项
	public List<string> options{

		get { 

			if ((_mask0 & (1 << 2)) == 0) {
				_mask0 |= (1 << 2);
				// options is built once as a string list. Later gets return that same list, so
				// changes a caller makes to it stay on this object.
				_options = this.GetLuaTable1DListTemplete<string>(_lt, "options");
			}
			return _options; 
		}
		set { 
			if ((_mask0 & (1 << 2)) == 0) {
				_mask0 |= (1 << 2);
			}
			_options = value;
		}
	}

	//খ构造函数 
	public ConfigNoonpuzzle(){}
}
