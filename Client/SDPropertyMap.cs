//---------------------------------
// 分割式的属性表. 属性Key和分隔Key可定制
//---------------------------------

using System;
using System.Collections.Generic;

public class SDPropertyMap {
	public Char SplitChar = ';';
	public Char AssignChar = '=';

	public SDPropertyMap() {
	}

	/// <summary>
	/// The separators are set before parsing because FromString reads them; the other constructors
	/// parse with ';' and '='.
	/// </summary>
	public SDPropertyMap( string from, Char split_char, Char assign_char ) {
		SplitChar = split_char;
		AssignChar = assign_char;
		FromString( from );
	}

	public SDPropertyMap( string from ) {
		FromString( from );
	}

	private Dictionary<string, string> Map = new Dictionary<string, string>();

	public string this[string index] {
		get {
			string val = "";
			Map.TryGetValue( index, out val );
			return val;
		}

		set {
			Map[index] = value;
		}
	}

	/// <summary>
	/// A key present in both maps takes the other map's value.
	/// </summary>
	public void Append( SDPropertyMap map ) {
		foreach( KeyValuePair<string, string> p in map.Map ) {
			this[p.Key] = p.Value;
		}
	}

	/// <summary>
	/// Parsing into a separate map and merging keeps existing keys, which FromString would clear.
	/// </summary>
	public void Append( string str ) {
		SDPropertyMap pm = new SDPropertyMap();
		pm.SplitChar = SplitChar;
		pm.AssignChar = AssignChar;
		pm.FromString(str);

		Append(pm);
	}

	public void FromString( string from ) {
		Map.Clear();

		string[] fromArr = from.Split( new Char[]{SplitChar}, StringSplitOptions.RemoveEmptyEntries );

		FromStringArray(fromArr);
	}

	/// <summary>
	/// Replaces the whole map. Because empty pieces are dropped, only entries with one key and one
	/// value are kept: "a=1" is stored, while "a", "a=" and "a=1=2" are skipped. A repeated key
	/// keeps its last value.
	/// </summary>
	public void FromStringArray(string[] arr) {
		Map.Clear();
		Char[] assignSplit = new Char[]{AssignChar};
		foreach ( string s in arr ) {
			string[] temp = s.Split( assignSplit, StringSplitOptions.RemoveEmptyEntries );
			if( temp.Length == 2 ) {
				this[temp[0]] = temp[1];
			}
		}
	}

	public override string ToString() {
		List<string> L = new List<string>();
		foreach( KeyValuePair<string, string> p in Map ) {
			L.Add( p.Key + AssignChar + p.Value );
		}
		return String.Join( SplitChar.ToString(), L.ToArray() );
	}

	public int Count
	{
		get
		{
			return Map.Count;
		}
	}
}
