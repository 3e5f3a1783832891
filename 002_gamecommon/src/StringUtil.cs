/*
 * Parses and formats the brace-delimited text used for table data: numbers, vectors, colors, flat
 * and nested lists, int and string maps, and Lua-style list literals, plus a few text helpers.
 * Most numeric conversions go through the Str2* methods, which log a failed parse and return 0, so
 * in the list parsers built on them a bad cell becomes zero rather than an exception. Nested lists
 * are cut apart by stripping a fixed number of outer braces and splitting on the shared separators
 * "},{" and "}},{", so each parser expects one nesting shape, and most also accept a trailing ",}"
 * before the last brace. ObjList2StrLuaList writes a {…,nil,"s"} form, and StrLuaList2ObjList
 * reads it back by walking one shared index through recursive calls.
 */
using System;
using System.Collections.Generic; 
using System.Reflection; 
using System.Text; 
using UnityEngine; 
 
 
 
public class StringUtil{ 
	/// <summary>
	/// Separator between neighboring rows of a two-level list: once "{{1,2},{3,4}}" loses its outer
	/// braces to "1,2},{3,4", splitting on it gives "1,2" and "3,4".
	/// </summary>
	public static string[] split2D = new string[]{"},{"}; 
	/// <summary>
	/// Separator between neighboring entries whose last member is itself a brace group, as in
	/// {{1,{2,3}},{4,{5,6}}}; the three-level parsers and FormatMap2D split on it by default.
	/// </summary>
	public static string[] split3D1 = new string[]{"}},{"}; 
	public static string[] split3D = new string[]{"}}},{"}; 
	private static Dictionary<string, int> _operatorPriorityMap = new Dictionary<string, int>(){
		{ "!", 0 }, { "負", 0 },
		{ "*", 100 }, { "/", 100 }, { "%", 100 },
		{ "+", 200 }, { "-", 200 },
		{ ">", 300 }, { "<", 300 }, { "==", 300 }, { ">=", 300 }, { "<=", 300 }, { "!=", 300 },
		{ "&&", 400 }, { "||", 400 }
	};
	/// <summary>
	/// Index offsets applied when the Lua-list parser reaches an end char: ',' leaves idx on the
	/// comma so the loop's ++idx steps past it, while '}' puts idx one before the brace so the next
	/// pass sees '}' and closes the list.
	/// </summary>
	private static Dictionary<char, int> _endSymbolMap = new Dictionary<char, int>(){ { ',', 0 }, { '}', -1 } };
	/// <summary>
	/// Returns the Int value of the string.
	/// </summary> 
	public static int Str2Int(string src){ 
		int iNum; 
		if(!int.TryParse(src,out iNum)){ 
			Log.LogError("int.TryParse失败,src: " + src); 
		} 
		return iNum; 
	} 
	public static long Str2Long(string src){ 
		long iNum; 
		if(!long.TryParse(src,out iNum)){ 
			Log.LogError("long.TryParse失败,src: " + src); 
		} 
		return iNum; 
	} 
	public static ulong Str2Ulong(string src){ 
		ulong iNum; 
		if(!ulong.TryParse(src,out iNum)){ 
			Log.LogError("long.TryParse失败,src: " + src); 
		} 
		return iNum; 
	} 
	public static byte Str2Byte(string src){ 
		byte iNum; 
		if(!byte.TryParse(src,out iNum)){ 
			Log.LogError("byte.TryParse失败,src: " + src); 
		} 
		return iNum; 
	} 
	public static uint Str2UInt(string src){ 
		uint iNum; 
		if(!uint.TryParse(src,out iNum)){ 
			Log.LogError("int.TryParse失败,src: " + src); 
		} 
		return iNum; 
	} 
	public static short Str2Short(string src){ 
		short iNum; 
		if(!short.TryParse(src,out iNum)){ 
			Log.LogError("short.TryParse失败,src: " + src);
		} 
		return iNum; 
	} 
	/// <summary>
	/// float.TryParse here follows the current culture's number format, so the decimal separator
	/// depends on that culture; a failed parse logs and yields 0.
	/// </summary>
	public static float Str2Float(string src){ 
		float fNum; 
		if(!float.TryParse(src,out fNum)){ 
			Log.LogError("float.TryParse失败,src: " + src); 
		} 
		return fNum; 
	} 
	public static double Str2Double(string src) { 
		double dNum; 
		if(!double.TryParse(src,out dNum)){ 
			Log.LogError("double.TryParse失败,src: " + src); 
		} 
		return dNum; 
	}
	// {55.00,4.09,77.52} 
	public static Vector3 Str2V3(string strV3){ 
		// The first and last chars are dropped without checking that they are braces, so "(1,2,3)"
		// parses like "{1,2,3}"; any count of parts other than three logs and gives Vector3.zero.
		if(strV3.Length < 2){ 
			Log.LogError("strV3 < 2: " + strV3); 
			return Vector3.zero; 
		} 
		strV3 = strV3.Substring(1, strV3.Length - 2); 
		string[] items = strV3.Split(','); 
		if(3 != items.Length){ 
			Log.LogError("Str2V3转换失败: " + strV3); 
			return Vector3.zero; 
		}
		float x = Str2Float(items[0]); 
		float y = Str2Float(items[1]); 
		float z = Str2Float(items[2]); 
		return new Vector3(x, y, z); 
	} 
	// {55.00,4.09} 
	public static Vector2 Str2V2(string strV2){ 
		if(strV2.Length < 2){ 
			Log.LogError("strV2.Length < 2: " + strV2); 
			return Vector2.zero; 
		} 
		strV2 = strV2.Substring(1, strV2.Length - 2); 
		string[] items = strV2.Split(','); 
		if(2 != items.Length){ 
			Log.LogError("Str2V2转换失败: " + strV2); 
			return Vector2.zero; 
		}
		float x = Str2Float(items[0]); 
		float y = Str2Float(items[1]); 
		return new Vector2(x, y); 
	} 
	//此函数保留以前的逻辑 
	public static List<string> FormatStr2List(string param, char split = ','){ 
		// Braces must appear on both ends or neither, or the result is empty. Parts are not
		// trimmed and empty parts are kept: "{a, ,b}" gives "a", " " and "b". Each part is
		// interned so equal values share one instance.
		List<string> f2D = new List<string>(); 
		if (string.IsNullOrEmpty(param)) return f2D; 
		if (param.StartsWith("{") != param.EndsWith("}")) return f2D; 
		if (param.StartsWith("{")&& param.EndsWith("}")) 
			param = param.Substring(1, param.Length-2); 
		if (string.IsNullOrEmpty(param)) return f2D; 
		string[] strs = param.Split(split); 
		string intern = ""; 
		for(int i = 0, len = strs.Length; i < len; i++){ 
			intern = string.Intern(strs[i]); 
			f2D.Add(intern); 
		} 
		return f2D; 
	} 
	public static List<string> FormatStr2D2List(string param, char split = ','){ 
		List<string> f2D = new List<string>(); 
		if (string.IsNullOrEmpty(param)) 
			return f2D; 
		if (param.StartsWith("{") != param.EndsWith("}")) 
			return f2D; 
		if (param.StartsWith("{")&& param.EndsWith("}")) 
			param = param.Substring(1, param.Length-2); 
		if (string.IsNullOrEmpty(param)) 
			return f2D; 
		string[] strs = param.Split(split); 
		string intern = ""; 
		for(int i = 0, len = strs.Length; i < len; i++){ 
			intern = string.Intern(strs[i]); 
			// Every part loses its own leading and trailing braces, which flattens one level:
			// "{{1,2},{3}}" becomes "{1,2},{3}", splits into "{1", "2}" and "{3}", and ends as
			// "1", "2", "3".
			intern = intern.TrimStart('{'); 
			intern = intern.TrimEnd('}'); 
			f2D.Add(intern); 
		} 
		return f2D; 
	} 
	public static List<List<object>> FormatSkillSubCall22DObjList(string param, string[] split1 = null, char split2 = ','){ 
		List<List<object>> f2D = new List<List<object>>(); 
		if (string.IsNullOrEmpty(param) || !param.StartsWithSimple("{{") || (!param.EndsWithSimple("}}") && !param.EndsWithSimple("},}"))) 
			return f2D; 
		// Cuts "{{" and "}}" (or "},}") off the ends. Example: "{{1,2},{3,4},}" has length 14, so
		// length becomes 9 and Substring(2, 9) is "1,2},{3,4", which splits into "1,2" and "3,4".
		int length = param.Length - 4; 
		if (param.EndsWithSimple("},}")) 
		{ 
			length = param.Length - 5; 
		} 
		param = param.Substring(2, length); 
		string[] strs = param.Split(split1==null?split2D:split1, System.StringSplitOptions.RemoveEmptyEntries); 
		string value = ""; 
		for (int i = 0, len = strs.Length; i < len; i++) { 
			value = strs[i]; 
			if (!string.IsNullOrEmpty(value)) { 
				List<object> list = new List<object>(); 
				string[] strss = value.Split(split2); 
				for (int j = 0, count = strss.Length; j < count; j++) { 
					// Columns 3 and 4 of each row are read as floats and every other column as an
					// int, so a row "1,2,3,4.5,0.5" gives 1, 2, 3, 4.5f, 0.5f.
					if (j != 3 && j != 4) { 
						list.Add(Str2Int(strss[j])); 
					} else { 
						list.Add(Str2Float(strss[j])); 
					} 
				} 
				f2D.Add(list); 
			} 
		} 
		return f2D; 
	} 
	public static List<List<object>> FormatMonsterData22DObjList(string param, string[] split1 = null, char split2 = ','){ 
		List<List<object>> f2D = new List<List<object>>(); 
		if (string.IsNullOrEmpty(param) || !param.StartsWithSimple("{{") || (!param.EndsWithSimple("}}") && !param.EndsWithSimple("},}"))) 
			return f2D; 
		int length = param.Length - 4; 
		if (param.EndsWithSimple("},}")) 
		{ 
			length = param.Length - 5; 
		} 
		param = param.Substring(2, length); 
		string[] strs = param.Split(split1==null?split2D:split1, System.StringSplitOptions.RemoveEmptyEntries); 
		string value = ""; 
		for (int i = 0, len = strs.Length; i < len; i++) { 
			value = strs[i]; 
			if (!string.IsNullOrEmpty(value)) { 
				List<object> list = new List<object>(); 
				string[] strss = value.Split(split2); 
				for (int j = 0, count = strss.Length; j < count; j++) { 
					//第一个参数是怪物编号 
					if(4 != j && 3 != j && 2 != j && 1 != j){ 
						list.Add(Str2Int(strss[j])); 
					}else{ 
						list.Add(Str2Float(strss[j])); 
					} 
				}
				f2D.Add(list); 
			} 
		} 
		return f2D; 
	} 
	public static List<int> FormatStr2ListInt(string param, char split = ','){ 
		List<int> f2D = new List<int>(); 
		if (string.IsNullOrEmpty(param)) return f2D; 
		if (param.StartsWith("{") != param.EndsWith("}")) return f2D; 
		if (param.StartsWith("{") && param.EndsWith("}")) 
			param = param.Substring(1, param.Length - 2); 
		if (string.IsNullOrEmpty(param)) return f2D; 
		string[] strs = param.Split(split); 
		string value = ""; 
		for (int i = 0, len = strs.Length; i < len; i++) 
		{ 
			value = strs[i]; 
			// Each part goes through Str2Int, so an empty or bad part is logged and added as 0,
			// keeping positions: "{1,,3}" gives 1, 0, 3.
			f2D.Add(Str2Int(value)); 
		} 
		return f2D; 
	} 
	public static List<float> FormatStr2ListFloat(string param, char split = ','){ 
		List<float> f2D = new List<float>(); 
		if (string.IsNullOrEmpty(param)) 
			return f2D; 
		if (param.StartsWith("{") != param.EndsWith("}")) 
			return f2D; 
		if (param.StartsWith("{")&& param.EndsWith("}")) 
			param = param.Substring(1, param.Length-2); 
		if (string.IsNullOrEmpty(param)) 
			return f2D; 
		string[] strs = param.Split(split); 
		string value = ""; 
		for(int i = 0, len = strs.Length; i < len; i++){ 
			value = strs[i]; 
			f2D.Add(Str2Float(value)); 
		} 
		return f2D; 
	} 
	public static List<int> FormatStr2IntList(string param, char split = ','){ 
		List<int> f2D = new List<int>(); 
		List<string> f2DStr = FormatStr2List(param, split); 
		for(int i = 0, len = f2DStr.Count; i < len; i++){ 
			string s = f2DStr[i]; 
			if (!string.IsNullOrEmpty(s)){ 
				// Unlike FormatStr2ListInt, empty parts are skipped here ("{1,,3}" gives 1, 3),
				// and int.Parse throws on a non-numeric part instead of yielding 0.
				int value = int.Parse(s); 
				f2D.Add(value); 
			} 
		} 
		return f2D; 
	} 
	public static string FormatList2Str(object list, string split = ","){ 
		string result = "{"; 
		// Only List<int> and List<string> are written out; any other object, including null, gives
		// "{}". Example: a List<int> of 1, 2, 3 gives "{1,2,3}".
		if (list is List<int>){ 
			List<int> l = list as List<int>; 
			for (int i = 0, len = l.Count; i < len; i++) 
			{ 
				result += l[i]; 
				if (i < len - 1) 
					result += split; 
			} 
		} 
		else if (list is List<string>){ 
			List<string> l = list as List<string>; 
			for (int i = 0, len = l.Count; i < len; i++) 
			{ 
				result += l[i]; 
				if (i < len - 1) 
					result += split; 
			} 
		} 
		result += "}"; 
		return result; 
	} 
	//convert "{255,255,255}" or "{255, 255, 255, 255}" to Color32 struct. 
	public static Color32 Str2Color32(string strColor){ 
		if(strColor.Length < 2){ 
			Log.LogError("str.Length < 2: " + strColor); 
			return Color.white; 
		} 
		strColor = strColor.Substring(1, strColor.Length - 2); 
		string[] items = strColor.Split(','); 
		// Three parts are enough; a fourth sets alpha, and more than four are logged while only
		// the first three are used, with alpha left at 255. A part outside 0 to 255 fails the byte
		// parse and becomes 0.
		if(items.Length < 3){ 
			Log.LogError("items.Length < 4: " + strColor); 
			return Color.white; 
		} 
		byte R = Str2Byte(items[0]); 
		byte G = Str2Byte(items[1]); 
		byte B = Str2Byte(items[2]); 
 
		byte A = 255; 
		if(4 == items.Length) 
			A = Str2Byte(items[3]); 
		else if(items.Length > 4){ 
			Log.LogError("items.Length > 4: " + strColor); 
		} 
		return new Color32(R, G, B, A); 
	} 
 
	//convert "{255,255,255}" or "{255, 255, 255, 255}"  or "{1, 1, 1, 1}" to Color struct.
	public static Color Str2Color(string strColor){ 
		if(strColor.Length < 2){ 
			Log.LogError("str.Length < 2: " + strColor); 
			return Color.white; 
		} 
		strColor = strColor.Substring(1, strColor.Length - 2); 
		string[] items = strColor.Split(','); 
		if(items.Length < 3){ 
			Log.LogError("items.Length < 4: " + strColor); 
			return Color.white; 
		} 
		float R = Str2Float(items[0]); 
		float G = Str2Float(items[1]); 
		float B = Str2Float(items[2]); 
		// default white color 
		float A = 1.0f; 
		if(4 == items.Length) 
			A = Str2Float(items[3]); 
		else if(items.Length > 4){ 
			Log.LogError("items.Length > 4: " + strColor); 
		} 
		// A channel above 1 marks the 0-255 form; the 0-1 form is taken as it stands.
		if(R > 1 || G > 1 || B > 1 || A > 1) 
			return new Color(R / 255f, G / 255f, B / 255f, 4 == items.Length ? A / 255f : A); 
		return new Color(R, G, B, A); 
	} 
	//"{{1,1},{2,2},{3,3},{4,4}}" 
	public static List<List<string>> FormatStr22DList(string param, string[] split1 = null, char split2 = ',') { 
		List<List<string>> f2D = new List<List<string>>();
		if (string.IsNullOrEmpty(param) || !param.StartsWithSimple("{{") || (!param.EndsWithSimple("}}") && !param.EndsWithSimple("},}"))) 
			return f2D; 
		// Drops "{{" and "}}", or "{{" and "},}" when a trailing comma is present, so
		// "{{1,1},{2,2}}" leaves "1,1},{2,2" for the row split.
		int length = param.Length - 4; 
		if (param.EndsWith("},}")) 
		{ 
			length = param.Length - 5; 
		} 
		param = param.Substring(2, length); 
		string[] strs1 = param.Split(split1==null?split2D:split1, System.StringSplitOptions.RemoveEmptyEntries); 
		foreach (var str in strs1) { 
			if(str == string.Empty) 
				continue; 
			List<string> f2D2 = new List<string>(); 
			string[] strs2 = str.Split(split2); 
			foreach (var v in strs2) { 
				f2D2.Add(string.Intern(v.ToString())); 
			} 
			f2D.Add(f2D2); 
		} 
		return f2D; 
	} 
	//"{{1,1},{2,2},{3,3},{4,4}}" 
	public static List<List<int>> FormatStr2Int2D(string param, string[] split1 = null, char split2 = ',') { 
		if (string.IsNullOrEmpty(param) || !param.StartsWithSimple("{{") || (!param.EndsWithSimple("}}") && !param.EndsWithSimple("},}"))) 
			return new List<List<int>>(); 
		int length = param.Length - 4; 
		if (param.EndsWithSimple("},}")) 
		{ 
			length = param.Length - 5; 
		} 
		param = param.Substring(2, length); 
		string[] strs1 = param.Split(split1==null?split2D:split1, System.StringSplitOptions.RemoveEmptyEntries); 
		string str = ""; 
		// Rows and columns are created with their final capacity, known from the split counts.
		List<List<int>> f2D = new List<List<int>>(strs1.Length); 
		for(int i = 0, len = strs1.Length; i < len; i++){ 
			str = strs1[i]; 
			if(str == "") 
				continue; 
			string[] strs2 = str.Split(split2); 
			List<int> f2D2 = new List<int>(strs2.Length); 
			foreach (var v in strs2) { 
				f2D2.Add(Str2Int(v.ToString())); 
			} 
			f2D.Add(f2D2); 
		} 
		return f2D; 
	} 
	//"{{1,1},{2,2},{3,3},{4,4}}" 
	public static List<List<long>> FormatStr2Long2D(string param, string[] split1 = null, char split2 = ',') { 
		List<List<long>> f2D = new List<List<long>>(); 
		if (string.IsNullOrEmpty(param) || !param.StartsWithSimple("{{") || (!param.EndsWithSimple("}}") && !param.EndsWithSimple("},}"))) 
			return f2D; 
		int length = param.Length - 4; 
		if (param.EndsWithSimple("},}")) 
		{ 
			length = param.Length - 5; 
		} 
		param = param.Substring(2, length); 
		string[] strs1 = param.Split(split1==null?split2D:split1, System.StringSplitOptions.RemoveEmptyEntries); 
		string str = ""; 
		for(int i = 0, len = strs1.Length; i < len; i++){ 
			str = strs1[i]; 
			if(str == "") 
				continue; 
			List<long> f2D2 = new List<long>(); 
			string[] strs2 = str.Split(split2); 
			foreach (var v in strs2) { 
				f2D2.Add(Str2Long(v.ToString())); 
			} 
			f2D.Add(f2D2); 
		} 
		return f2D; 
	} 
	//"{{1,1},{2,2},{3,3},{4,4}}" 
	public static List<List<float>> FormatStr22DFloatList(string param, string[] split1 = null, char split2 = ','){ 
		List<List<float>> f2D = new List<List<float>>(); 
		if (string.IsNullOrEmpty(param) || !param.StartsWithSimple("{{") || (!param.EndsWithSimple("}}") && !param.EndsWithSimple("},}"))) 
			return f2D; 
		int length = param.Length - 4; 
		if (param.EndsWithSimple("},}")) 
		{ 
			length = param.Length - 5; 
		} 
		param = param.Substring(2, length); 
		string[] strs1 = param.Split(split1==null?split2D:split1, System.StringSplitOptions.RemoveEmptyEntries); 
		string str = ""; 
		for(int i = 0, len = strs1.Length; i < len; i++){ 
			str = strs1[i]; 
			if(str == "") continue; 
			List<float> f2D2 = new List<float>(); 
			string[] strs2 = str.Split(split2); 
			foreach (var v in strs2) { 
				f2D2.Add(Str2Float(v.ToString())); 
			} 
			f2D.Add(f2D2); 
		} 
		return f2D; 
	} 
	public static List<int> FormatStr3DList(string param, string[] split1 = null, char split2 = ',') { 
		List<int> f3D = new List<int>(); 
		if (string.IsNullOrEmpty(param) || !param.StartsWithSimple("{{") || (!param.EndsWithSimple("}}}") && !param.EndsWithSimple("}},}"))) 
			return f3D; 
		// Only one outer brace is removed. Example: "{{23,{5}},{7,{9}}}" leaves
		// "{23,{5}},{7,{9}}", which splits into "{23,{5" and "7,{9}}"; after the brace trims the
		// first is "23,{5", whose key "23" matches, and the second is skipped.
		int length = param.Length - 2; 
		if (param.EndsWithSimple("},}")) 
		{ 
			length = param.Length - 3; 
		} 
		param = param.Substring(1, length); 
		string[] strs = param.Split(split1==null?split3D1:split1, System.StringSplitOptions.RemoveEmptyEntries); 
		string str = ""; 
		for (int i = 0, len = strs.Length; i < len; i++) { 
			str = strs[i]; 
			if (str == "") { 
				continue; 
			} 
			string values = str.TrimStart('{'); 
			values = values.TrimEnd('}'); 
			values = values.TrimEnd('}'); 
			int indexStart = values.IndexOf(','); 
			string vType = values.Substring(0, indexStart); 
			if (vType == "23") { 
				// The fixed offset 4 skips a two-char key plus ",{", so "23,{5" gives "5";
				// int.Parse throws if what remains is not a plain integer.
				values = values.Substring(4); 
				f3D.Add(int.Parse(values)); 
			} 
 
		} 
		return f3D; 
	} 
	//!!!!假设只有4维数据!!!!!! 
	//"{{1,1,{4,3,25,20,4,10,11,3,52,163}},...}" 
	public static List<List<string>> FormatStr4DLists(string param, string[] split1 = null, char split2 = ',') { 
		List<List<string>> f3D = new List<List<string>>(); 
		if (string.IsNullOrEmpty(param) || !param.StartsWithSimple("{{") || (!param.EndsWithSimple("}}}") && !param.EndsWithSimple("}},}"))) 
			return f3D; 
		int length = param.Length - 2; 
		if (param.EndsWithSimple("},}")) 
		{ 
			length = param.Length - 3; 
		} 
		param = param.Substring(1, length); 
		string[] strs = param.Split(split1==null?split3D1:split1, System.StringSplitOptions.RemoveEmptyEntries); 
		string str = ""; 
		for (int i = 0, len = strs.Length; i < len; i++) { 
			str = strs[i]; 
			if (str == "") { 
				continue; 
			} 
			List<string> f3Data = new List<string>(); 
			string prefix = str; 
			prefix = prefix.TrimStart('{'); 
			prefix = prefix.TrimEnd('}'); 
			int indexFirstComma = prefix.IndexOf(','); 
			string key = prefix.Substring(0, indexFirstComma); 
			// prefix has lost its leading '{' but str may still have it, so for the first entry
			// the offset lands on the comma and TrimStart(',') below removes it. Example:
			// "{{1,2,{4,3}},{5,6,{7,8}}}" gives rows "1","2,{4,3" and "5","6,{7,8": the key, then
			// the rest split on "},{".
			string values = str.Substring(indexFirstComma+1); 
			f3Data.Add(key); 
			values = values.TrimStart(','); 
			values = values.TrimStart('{'); 
			values = values.TrimEnd(','); 
			values = values.TrimEnd('}'); 
			values = values.TrimStart('{'); 
			values = values.TrimEnd('}'); 
 
			string[] strsd = values.Split(split2D, System.StringSplitOptions.RemoveEmptyEntries); 
			for (int j = 0; j < strsd.Length; j++) { 
				f3Data.Add(string.Intern(strsd[j])); 
			} 
			f3D.Add(f3Data); 
		} 
		return f3D; 
	} 
 
	public static int GetItemAddBuff(string str){ 
		// 物品，附带基础属性  =>  物品编号，（基础属性类型，属性值）  
		if (string.IsNullOrEmpty(str)) 
			return 0; 
 
		// Reads the number between the first '{' and the first comma. Example: "101({5,20})" has
		// '{' at 4 and ',' at 6, so buffStr is "5" and the result is 5; extra braces, as in
		// "7({{5,20}})", are removed by the Replace.
		int indexStart = str.IndexOf('('); 
		string typeStr = str.Substring(0, indexStart); //物品编号,不关心 
 
		int index1 = str.IndexOf('{') + 1; 
		int index2 = str.IndexOf(','); 
		if (index1 != -1 && index2 != -1 && index2 - index1 > 0){ 
			string buffStr = str.Substring(index1, index2 - index1); 
			buffStr = buffStr.Replace("{", ""); 
			return Str2Int(buffStr); 
		} 
 
		return 0; 
	} 
 
	public static int GetMedicineAddBuffOp(string str){ 
		//药材，培养属性  =>  （性情, {{关系属性编号, 加值},...}）  
		if (string.IsNullOrEmpty(str)) 
			return 0; 
 
		int indexComma = str.IndexOf(','); 
		// Takes the text from index 2 up to the first comma, skipping two leading braces:
		// "{{3,{{1,5}}}}" gives "3" and so 3; text that does not parse as an int gives 0.
		string opStr = str.Substring(2, indexComma - 2); 
		if (string.IsNullOrEmpty(opStr)) 
			return 0; 
 
		int op = 0; 
		if (!int.TryParse(opStr, out op)) 
			return 0; 
 
		return op; 
	} 
 
	public static List<List<int>> GetMedicinePropertyList(string str){ 
		List<List<int>> propertyList = null; 
 
		//药材，培养属性  =>  （性情, {{关系属性编号, 加值},...}）  
		if (string.IsNullOrEmpty(str)) 
			return new List<List<int>>(); 
 
		// Example: "{{3,{{1,5},{2,6}}}}" has length 19, so index1 is 4 and index2 is 17;
		// Substring(4, 13) is "{{1,5},{2,6}}", which FormatStr2Int2D turns into [[1,5],[2,6]].
		int index1 = str.IndexOf(',') + 1; 
		int index2 = str.Length - 2; //排除尾部的 } 
 
		// When "}}},{" occurs, index2 = end + 2 keeps the two braces that close the property list
		// and drops what follows: in "{{3,{{1,5}}},{9}}" end is 9, giving "{{1,5}}".
		int end = str.IndexOf("}}},{");//排除掉，后面的坑位药材效果 
		if (end != -1){ 
			index2 = end + 2; 
		} 
 
		if (index2 > index1){ 
			string propertyStr = str.Substring(index1, index2 - index1); 
			propertyList = FormatStr2Int2D(propertyStr); 
			return propertyList; 
		} 
 
		return new List<List<int>>(); 
	} 
 
	public static List<string> GetStrListSplitByChar(string content, char split = ','){ 
		List<string> result = new List<string>(); 
		// Brackets and separators are trimmed from both ends and empty parts are dropped:
		// "[a,,b,]" gives "a" and "b".
		content = content.TrimStart('['); 
		content = content.TrimEnd(']'); 
		content = content.TrimStart(split); 
		content = content.TrimEnd(split); 
		string[] splitStrs = content.Split(split); 
		for(int i = 0, len = splitStrs.Length; i < len; i++){ 
			string s = splitStrs[i]; 
			if(s != ""){ 
				result.Add(string.Intern(s)); 
			} 
		} 
 
		return result; 
	} 
 
	public static string GetObjStr(object obj){ 
		//object 
		Type type = obj.GetType(); 
		// Writes each public field as name=value; primitives, enums and strings print directly,
		// null prints "null", lists become name[...] holding each element's own dump, and other
		// objects are dumped recursively as TypeName:{...}. The final TrimEnd drops the comma left
		// after the last simple field.
		FieldInfo[] fInfos = type.GetFields(); 
		string result = type.Name + ":{"; 
		for(int i = 0, len = fInfos.Length; i < len; i++){ 
			FieldInfo f = fInfos[i]; 
			Type fType = f.FieldType; 
			var fValue = f.GetValue(obj); 
 
			if(fValue == null){ 
				result += string.Format("{0}=null,", f.Name); 
			}else if(fType.IsPrimitive || fType.IsEnum || fType == typeof(string)){//bool,int,float,long 
				result += string.Format("{0}={1},", f.Name, fValue); 
			}else{ 
				if(fValue is System.Collections.IList){//List 
					System.Collections.IList list = fValue as System.Collections.IList; 
					result += f.Name + "["; 
					for(int li = 0, llen = list.Count; li < llen; li++){ 
						result += GetObjStr(list[li]); 
					} 
					result += "]"; 
				}else{
					//自定义的 object 
					result += GetObjStr(fValue); 
				} 
			} 
		} 
		result = result.TrimEnd(','); 
		result += "}"; 
		return result; 
	} 
 
	/* 去掉位于头部和尾部的空格 */ 
	public static string GetStrWithOutSpace(string content) {  
		string str = content;  
		// Only ' ' is removed; tabs and line breaks at the ends stay.
		str = str.TrimStart(' '); 
		str = str.TrimEnd(' '); 
 
		return str; 
	} 
 
	//获取字符串的字符数量 
	static public int GetStringCount( string content ) { 
		// Counts UTF-16 code units, so a char outside the Basic Multilingual Plane counts as 2.
		int length = content.Length; 
		return length; 
	} 
	//获取字符宽度 
	static public int GetCharCount(string str) { 
		// Each char above 128 counts twice: "ab中" gives 3 + 1 = 4.
		if (string.IsNullOrEmpty(str)) 
			return 0;  
 
		int length = str.Length; 
		int chineseLength = length; 
 
		// Every char is examined: one extra count is added for each char above 128.
		for (int i = 0; i < length; i++){ 
			if (str[i] > 128 ) { 
				chineseLength++; 
			} 
		} 
		return chineseLength; 
	} 
 
	/// <summary>
	/// Returns true as soon as any char fails IsEmojiChar, and false for an empty string.
	/// </summary>
	public static bool IsContainerEmoji(string content) { 
		foreach (char hs in content.ToCharArray()) { 
			if (!IsEmojiChar(hs)) { 
				return true; 
			} 
		} 
		return false; 
	} 
 
	private static bool IsEmojiChar(char codePoint) { 
		switch (codePoint) { 
		case '\0': 
		case '\t': 
		case '\n': 
		case '\r': 
			return true; 
		default: 
			// Accepts '\0', tab, newline and carriage return, everything from space to U+D7FF and
			// U+E000 to U+FFFD; surrogate halves, the other control chars below space, U+FFFE and
			// U+FFFF are rejected.
			if (codePoint >= ' ' && codePoint <= '\uD7FF') { 
				return true; 
			} 
			return (codePoint >= '\uE000' && codePoint <= '\uFFFD'); 
		} 
	} 
 
	public static bool ToDBC(string input, out string output) { 
		// Chars are only rewritten when the Encoding.Default byte count differs from the char
		// count; otherwise the input is returned unchanged with false.
		if (input.Length != System.Text.Encoding.Default.GetByteCount(input)) { 
			char[] c = input.ToCharArray(); 
			for (int i = 0; i < c.Length; i++){ 
				// Char 12288 becomes a plain space, and chars 65281 to 65374 move down by 65248:
				// 65313 becomes 65, which is 'A'.
				if (c[i] == 12288) 
					c[i] = (char)32; 
				else if (c[i] > 65280 && c[i] < 65375) 
					c[i] = (char)(c[i] - 65248); 
			} 
 
			output = new string(c); 
			return true; 
		} else { 
			output = input;	 
			return false; 
		} 
	} 
	public static List<List<List<string>>> GetStr3D(string content) { 
		List<List<List<string>>> result = new List<List<List<string>>>(); 
		if (string.IsNullOrEmpty(content) || !content.StartsWithSimple("{{{") || (!content.EndsWithSimple("}}}") && !content.EndsWithSimple("}},}"))) 
			return result; 
		// Example: "{{{1,2},{3}},{{4}}}" (length 19) gives Substring(3, 13) = "1,2},{3}},{{4",
		// which splits into "1,2},{3" and "{4", then into [["1","2"],["3"]] and [["4"]].
		int length = content.Length - 6; 
		if (content.EndsWithSimple("}},}")) 
			length = content.Length - 7; 
		content = content.Substring(3, length); 
		string[] firsts = content.Split(split3D1, System.StringSplitOptions.RemoveEmptyEntries); 
		string firstValue = string.Empty; 
		for (int i = 0, len = firsts.Length; i < len; i++) { 
			firstValue = firsts[i]; 
			if (string.IsNullOrEmpty(firstValue)) continue; 
			string values = firstValue; 
			values = values.TrimStart('{'); 
			values = values.TrimEnd('}'); 
			if (string.IsNullOrEmpty(values)) continue; 
			List<List<string>> f2List = new List<List<string>>(); 
			result.Add(f2List); 
			string[] seconds = values.Split(split2D, System.StringSplitOptions.RemoveEmptyEntries); 
			for (int j = 0; j < seconds.Length; j++) { 
				if (string.IsNullOrEmpty(seconds[j])) continue; 
				// Empty parts are dropped at every level, so "{{{1,,2}}}" gives [["1","2"]].
				string[] thirds = seconds[j].Split(new string[]{","}, System.StringSplitOptions.RemoveEmptyEntries); 
				List<string> f3List = new List<string>(); 
				f2List.Add(f3List); 
				for (int k = 0; k < thirds.Length; k++) { 
					if (string.IsNullOrEmpty(thirds[k])) continue; 
					f3List.Add(string.Intern(thirds[k])); 
				} 
			} 
		} 
		return result; 
	} 
	public static Dictionary<TK,List<TV>> FormatMap2D<TK,TV>(string param, string[] split1 = null, char split2 = ','){ 
		Dictionary<TK,List<TV>> f2DMap = new Dictionary<TK,List<TV>>(); 
		if (string.IsNullOrEmpty(param) || !param.StartsWithSimple("{{") || (!param.EndsWithSimple("}}}") && !param.EndsWithSimple("}},}"))) 
			return f2DMap; 
		// Example: "{{1,{2,3}},{4,{5,6}}}" becomes "{1,{2,3}},{4,{5,6}}" and splits into "{1,{2,3"
		// and "4,{5,6}}", giving 1 → [2,3] and 4 → [5,6].
		int length = param.Length - 2; 
		if (param.EndsWithSimple("},}")) 
		{ 
			length = param.Length - 3; 
		} 
		param = param.Substring(1, length); 
		Type tKeyType = typeof(TK); 
		Type tValType = typeof(TV); 
		string[] strs = param.Split(split1==null?split3D1:split1, System.StringSplitOptions.RemoveEmptyEntries); 
		string str = ""; 
		for (int i = 0, len = strs.Length; i < len; i++) { 
			str = strs[i]; 
			if (str == "") { 
				continue; 
			} 
			string values = str.TrimStart('{'); 
			values = values.TrimEnd('}'); 
			values = values.TrimEnd('}'); 
			int indexComma = values.IndexOf(','); 
			if(indexComma > 0){ 
				string keyStr = values.Substring(0, indexComma); 
				// The offset 2 steps over the comma and the '{' that opens the value list.
				values = values.Substring(indexComma + 2); 
				string[] strss = values.Split(split2); 
				// An entry is kept only when its value list has two or more items, so "{{1,{2}}}"
				// yields an empty map.
				if(strss.Length > 1){ 
					string valueStr = values; 
					var tk = GetValue(keyStr, tKeyType); 
					List<TV> tvList = new List<TV>(); 
					for(int j = 0; j < strss.Length; j++){ 
						object v = GetValue(strss[j], tValType); 
						tvList.Add((TV)v); 
					} 
					// The indexer overwrites, so a repeated key keeps its last list.
					f2DMap[(TK)tk] = tvList; 
				} 
			} 
		} 
		return f2DMap; 
	} 
	/// <summary>
	/// Only string, int and float are converted; any other type gives null.
	/// </summary>
	public static object GetValue(string str, Type t){ 
		if(t == typeof(string)){ 
			return str; 
		}else if(t == typeof(int)){ 
			return Str2Int(str); 
		}else if(t == typeof(float)){ 
			return Str2Float(str); 
		} 
		return null; 
	} 
	public static Vector2 GetVec2ByStrData(string data ) { 
		if (string.IsNullOrEmpty(data)) 
			return Vector2.zero; 
		Vector2 posTmp = new Vector2(0, 0); 
 
		// "3_7" gives (3, 7); parts after the second are ignored, and a single part leaves
		// Vector2.zero.
		string[] xy = data.Split(new char[] { '_' });
		if (xy.Length >= 2){ 
			int x = Str2Int(xy[0]); 
			int y = Str2Int(xy[1]); 
			posTmp.x = x; 
			posTmp.y = y; 
		} 
		return posTmp; 
	} 
	public static string StrMid2StrSuffix(string strMid) { 
		if (strMid == null) { 
			return null; 
		} 
		StringBuilder sb = StringBuilderCache.Acquire(256); 
		for (int i = 0; i < strMid.Length; ++i) { 
 
		} 
		return null; 
	} 
	//把第一维为int的列表转换成Lua定义的格式，方便写Lua代码调试的时候考虑使用 
	public static string ObjList2StrLuaList(List<object> list){ 
		if (list == null || list.Count == 0) 
			return ""; 
 
		// The builder comes from StringBuilderCache and is handed back through GetStringAndRelease
		// once the text is read.
		StringBuilder sb = StringBuilderCache.Acquire(256); 
		ObjList2StrLuaListRecursively(list, sb); 
		return StringBuilderCache.GetStringAndRelease(sb); 
	} 
	/// <summary>
	/// Example: 1, "a", null and a nested list holding 2 give {1,"a",nil,{2}}; an empty nested list
	/// is written as {}.
	/// </summary>
	private static void ObjList2StrLuaListRecursively(List<object> list, StringBuilder sb) { 
		sb.Append("{"); 
		for (int i = 0; i < list.Count; ++i) { 
			object v = list[i]; 
			if (v == null) { 
				sb.Append("nil,"); 
			} else if (v is List<object>) { 
				ObjList2StrLuaListRecursively(v as List<object>, sb); 
				sb.Append(","); 
			} else if (v is string) { 
				sb.AppendFormat("\"{0}\",", v); 
			} else { 
				sb.AppendFormat("{0},", v); 
			} 
			//去除最后面的一个逗号 
			if (i == list.Count - 1) { 
				sb.Remove(sb.Length - 1, 1); 
			} 
		} 
		sb.Append("}"); 
	} 
 
	//类似pb.decode('type_name', pbString)之类的函数 
	public static List<object> StrLuaList2ObjList(string str){ 
		if (string.IsNullOrEmpty(str)) 
			return null; 
		// Starts at 1 to skip the list's opening '{', which the recursive reader does not expect
		// to see.
		int idx = 1; 
		return StrLuaList2ObjListRecursively(str, ref idx); 
	} 
	/// 解析mapintstr 
	public static Dictionary<int,string> ParseMapintstr(string str){ 
		Dictionary<int,string> dic = new Dictionary<int,string>(); 
		if (str != "" && str.Length > 2) 
		{ 
			// Strips "{{" and "}}", turns "},{" into '|' and drops the remaining '}':
			// "{{1,a},{2,b}}" becomes "1,a|2,b", giving 1 → "a" and 2 → "b".
			str = str.Substring(2,str.Length-4); 
			str = str.Replace("},{","|").Replace("}",""); 
			string[] arrs = str.Split('|'); 
			for (int i = 0; i < arrs.Length; i++) 
			{ 
				string[] item = arrs[i].Split(','); 
				int key = Str2Int(item[0]); 
				string val = item[1]; 
				// When the value holds commas, everything after the first comma is kept
				// instead: "1,a,b" gives "a,b".
				if(item.Length >2) 
					val = arrs[i].Substring(arrs[i].IndexOf(',') + 1); 
				// A repeated key keeps its first value, without logging.
				if(!dic.ContainsKey(key)) 
				{ 
					dic.Add(key, string.Intern(val)); 
				} 
			} 
		} 
		return dic; 
	} 
	public static Dictionary<int,string> ParseMapintstrNoRule(string str){ 
		Dictionary<int,string> dic = new Dictionary<int,string>(); 
		if (str != "" && str.Length > 2) 
		{ 
			// Removes the outer braces, then splits at commas that sit at brace depth 0, so values
			// may hold nested braces and commas: "{{1,{a,b}},{2,c}}" gives the pieces "{1,{a,b}}"
			// and "{2,c}".
			str = str.Remove(str.Length -1,1); 
			str = str.Remove(0,1); 
			str = str.Trim(); 
			List<string> arrs = new List<string>();
			string scrip = string.Empty; 
			int count = 0; 
			int i; 
			char item; 
			for (i = 0; i < str.Length ;i++) 
			{ 
				item = str[i]; 
				if(item == '{') 
					count += 1; 
				else if(item == '}') 
					count -= 1; 
				// A char is kept unless it is a depth-0 comma; whenever depth returns to 0 the
				// piece collected so far is stored.
				if(count != 0 || item != ',') 
				{ 
					scrip += item; 
					if(count == 0) 
					{ 
						arrs.Add(scrip); 
						scrip = string.Empty; 
					} 
				} 
			} 
			int keyInt = 0; 
			string valueStr = string.Empty; 
			string strsp = string.Empty; 
			int pos = 0; 
			for(int j = 0; j < arrs.Count;j++) 
			{ 
				strsp = arrs[j]; 
				// Each piece loses its own braces and splits at its first comma, so "{1,{a,b}}"
				// gives key 1 and value "{a,b}".
				strsp = strsp.Remove(strsp.Length - 1, 1); 
				strsp = strsp.Remove(0, 1); 
				pos = strsp.IndexOf(','); 
				string keyStr = strsp.Substring(0, pos); 
				string valStr = strsp.Substring(pos+1, strsp.Length - pos - 1); 
				keyInt = Str2Int(keyStr); 
				valueStr = valStr; 
				// A repeated key is logged and its first value kept.
				if (dic.ContainsKey(keyInt)) { 
					Log.LogError( " map.ContainsKey(key): " + keyInt); 
				}  
				else { 
					dic.Add(keyInt, string.Intern(valueStr)); 
				} 
			} 
		} 
		return dic; 
	} 
	/// <summary>
	/// Same depth-aware splitting as ParseMapintstrNoRule, with the key kept as text.
	/// </summary>
	public static Dictionary<string,string> ParseMapstrstr(string str){ 
		Dictionary<string,string> dic = new Dictionary<string,string>(); 
		if (str != "" && str.Length > 2) 
		{ 
			str = str.Remove(str.Length -1,1); 
			str = str.Remove(0,1); 
			str = str.Trim(); 
			List<string> arrs = new List<string>();
			string scrip = string.Empty; 
			int count = 0; 
			int i; 
			char item; 
			for (i = 0; i < str.Length ;i++) 
			{ 
				item = str[i]; 
				if(item == '{') 
					count += 1; 
				else if(item == '}') 
					count -= 1; 
				if(count != 0 || item != ',') 
				{ 
					scrip += item; 
					if(count == 0) 
					{ 
						arrs.Add(scrip); 
						scrip = string.Empty; 
					} 
				} 
			} 
			string keyStr = string.Empty; 
			string valueStr = string.Empty; 
			string strsp = string.Empty; 
			int pos = 0; 
			for(int j = 0; j < arrs.Count;j++) 
			{ 
				strsp = arrs[j]; 
				strsp = strsp.Remove(strsp.Length - 1, 1); 
				strsp = strsp.Remove(0, 1); 
				pos = strsp.IndexOf(','); 
				string keyStrs = strsp.Substring(0, pos); 
				string valStr = strsp.Substring(pos+1, strsp.Length - pos - 1); 
				keyStr = keyStrs; 
				valueStr = valStr; 
				if (dic.ContainsKey(keyStr)) { 
					Log.LogError( " map.ContainsKey(key): " + keyStr); 
				}  
				else { 
					dic.Add(keyStr, string.Intern(valueStr)); 
				} 
			} 
		} 
		return dic; 
	} 
	//从字符串解析出一段lua列表 
	private static List<object> StrLuaList2ObjListRecursively(string str, ref int idx){ 
		List<object> li = new List<object>();
		// Example: "{1,\"a\",nil,{2}}" yields 1.0, "a", null and a nested list holding 2.0.
		// Numbers are always read as double, and a bare comma adds null, so "{1,,2}" gives 1,
		// null, 2.
		while (idx < str.Length) { 
			char curCh = str[idx]; 
			if ('{' == curCh) { 
				++idx; 
				var newList = StrLuaList2ObjListRecursively(str, ref idx); 
				li.Add(newList); 
			} else if ('n' == curCh) { 
				//为null的情况,nil或者nil, 
				if (idx + 2 < str.Length && 'i' == str[idx + 1] && 'l' == str[idx + 2]) { 
					li.Add(null); 
					idx += 2; 
					for (int i = idx + 1; i < str.Length; ++i) { 
						char c = str[i];	 
						if (_endSymbolMap.ContainsKey(c)) { 
							idx = i + _endSymbolMap[c]; 
							break; 
						} 
					} 
				} 
			} else if (char.IsDigit(curCh) || '-' == curCh) { 
				//int or Number 
				for (int i = idx + 1; i < str.Length; ++i) { 
					char c = str[i]; 
					if ('.' == c) { 
						continue; 
					} 
 
					// A number begins with a digit or '-', may contain '.', and is read with
					// double.Parse when a following char such as ',' or '}' is reached.
					if (!char.IsDigit(c)) { 
						string tmpStr = str.Substring(idx, i - idx); 
						li.Add(double.Parse(tmpStr)); 
					} 
 
					if (_endSymbolMap.ContainsKey(c)) { 
						idx = i + _endSymbolMap[c]; 
						break; 
					} 
				} 
			} else if ('"' == curCh) { 
				//string 
				bool bFoundLeft = false; 
				// The text runs from the opening quote to the next quote; escape sequences are not
				// recognized.
				for (int i = idx + 1; i < str.Length; ++i) { 
					char c = str[i]; 
					if ('"' == c) { 
						//第一个双引号 
						bFoundLeft = true; 
						string tmpStr = str.Substring(idx + 1, i - idx - 1); 
						li.Add(tmpStr); 
					} else if (bFoundLeft &&_endSymbolMap.ContainsKey(c)) { 
						idx = i + _endSymbolMap[c]; 
						break; 
					} 
				} 
			} else if (',' == curCh) { 
				//对于nil的情况，会出现",,"这样的 
				li.Add(null); 
			} else if ('}' == curCh) { 
				// A '}' ends this list; if a comma follows, idx is moved onto it so the caller's
				// ++idx skips past it.
				int i = idx + 1;
				if (i >= str.Length || ',' != str[i]) { 
					break; 
				} else { 
					++idx; 
					break; 
				} 
			} 
			++idx; 
		} 
		return li; 
	} 
	public static Dictionary<string, FilelistItemInfo> Str2FilelistMap(string str) { 
		Dictionary<string, FilelistItemInfo> map = new Dictionary<string, FilelistItemInfo>(); 
		// Returns a new map filled by PluginsUtil.ParseFilelistMap through the overload below.
		Str2FilelistMap(str, map); 
		return map; 
	} 
	public static void Str2FilelistMap(string str, Dictionary<string, FilelistItemInfo> map) { 
		PluginsUtil.ParseFilelistMap(str, map); 
	} 
 
	public static List<FilelistItemInfo> Str2FileInfoList(string str) { 
		// Returns a new list filled by PluginsUtil.ParseFilelist through the overload below.
		List<FilelistItemInfo> list = new List<FilelistItemInfo>(); 
		Str2FileInfoList(str, list); 
		return list; 
	} 
	public static void Str2FileInfoList(string str, List<FilelistItemInfo> list) { 
		PluginsUtil.ParseFilelist(str, list); 
	} 
	public static List<List<string>> FormatStrListsStyle1(string param, string[] split1 = null, char split2 = ','){ 
		List<List<string>> list = new List<List<string>>(); 
		if (string.IsNullOrEmpty(param) || !param.StartsWith("{{") || (!param.EndsWith("}}}") && !param.EndsWith("}},}"))) 
			return list; 
		// Example: "{{1,2,{3,4},{5,6}},{7,{8,9}}}" has length 29, so Substring(2, 24) is
		// "1,2,{3,4},{5,6}},{7,{8,9", which splits into rows 1, 2, {3,4}, {5,6} and 7, {8,9}.
		int idx2 = param.Length - 5; 
		if (param.EndsWith("},}")) 
			idx2 = param.Length - 6; 
 
		param = param.Substring(2, idx2); 
		string[] strs1 = param.Split(split1==null?split3D1:split1, System.StringSplitOptions.RemoveEmptyEntries); 
		foreach (var strItem in strs1){ 
			// The split ate each entry's closing brace, so one '}' is put back before the brace
			// groups are read.
			string item = strItem + "}"; 
			List<string> row = new List<string>(); 
			int braceIndex = item.IndexOf("{"); 
			// braceIndex - 1 drops the comma in front of the first brace, so "1,2,{3,4}" gives the
			// prefix "1,2".
			string prefix = item.Substring(0, braceIndex - 1); 
			string rest = item.Substring(braceIndex); 
			string[] prefixItems = prefix.Split(','); 
			row.AddRange(prefixItems); 
			int start = rest.IndexOf("{"); 
			int end = rest.IndexOf("}"); 
			while (start != -1 && end != -1){ 
				string group = rest.Substring(start, end - start + 1); 
				row.Add(group); 
				rest = rest.Substring(end + 1); 
				start = rest.IndexOf("{"); 
				end = rest.IndexOf("}"); 
			} 
			list.Add(row); 
		} 
		return list; 
	} 
	public static string GetCharSpellCode(string str) { 
		long charCode;
 
		// Uses the GB2312 encoding and takes the first two bytes as one code; the letter
		// comes from which range that code falls in. A result shorter than two bytes, such as
		// one ASCII char, is returned upper-cased.
		byte[] zw = System.Text.CodePagesEncodingProvider.Instance.GetEncoding("GB2312").GetBytes(str); 
		if (zw.Length < 2) 
			return str.ToUpper(); 
		int i1 = zw[0]; 
		int i2 = zw[1]; 
		// Example: leading bytes 176 and 161 give 176 * 256 + 161 = 45217, which is at most 45252
		// and returns "A". The ASCII string "ab" gives 97 * 256 + 98 = 24930, below 45217, so "?".
		charCode = i1 * 256 + i2; 
 
		if (charCode < 45217) 
			return "?"; 
		if (charCode <= 45252) 
			return "A"; 
		if (charCode <= 45760) 
			return "B"; 
		if (charCode <= 46317) 
			return "C"; 
		if (charCode <= 46825) 
			return "D"; 
		if (charCode <= 47009) 
			return "E"; 
		if (charCode <= 47296) 
			return "F"; 
		if (charCode <= 47613) 
			return "G"; 
		if (charCode <= 48118) 
			return "H"; 
		if (charCode <= 49061) 
			return "J"; 
		if (charCode <= 49323) 
			return "K"; 
		if (charCode <= 49895) 
			return "L"; 
		if (charCode <= 50370) 
			return "M"; 
		if (charCode <= 50613) 
			return "N"; 
		if (charCode <= 50621) 
			return "O"; 
		if (charCode <= 50905) 
			return "P"; 
		if (charCode <= 51386) 
			return "Q"; 
		if (charCode <= 51445) 
			return "R"; 
		if (charCode <= 52217) 
			return "S"; 
		if (charCode <= 52697) 
			return "T"; 
		// Every code up to 52697 has already returned, so only the upper bound matters here; codes
		// above 55289 fall through to "?".
		if ((charCode >= 52698) && (charCode <= 52979)) 
			return "W"; 
		if (charCode <= 53640) 
			return "X"; 
		if (charCode <= 54480) 
			return "Y"; 
		if (charCode <= 55289) 
			return "Z"; 
 
		return "?"; 
	} 
 
}
