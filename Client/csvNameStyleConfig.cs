/*
 * Loads rows of the NameStyleConfig table on demand and caches them by NameType. On first use,
 * Find binds to the parsed table and resolves each column's position once through the nested
 * proto-data object. It then copies a matching row into a new instance whose font size, colour,
 * outline width, HP flag and image-path fields callers read. Clear is registered as the table's
 * cache-clear callback and drops the cache, the column positions and the parser together, so the
 * next Find starts over.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Kinds of head name plates; the NameType column of the NameStyleConfig table.
/// </summary>
public enum NameTitleType
{
	NameType_MyHero = 1,
	NameType_OtherHero = 2,
	NameType_OtherCanAtkHero = 3,
	NameType_Npc = 4,
	NameType_Monster_Summon = 5,
}

/// <summary>
/// Rows of the NameStyleConfig table, keyed by NameType. Colours are stored as RRGGBBAA integers.
/// </summary>
public sealed class csvNameStyleConfig
{
	/// <summary>
	/// Holds column positions so that row reads use indexes instead of header names. Init must run
	/// against the same parser before Instance is called.
	/// </summary>
	private class NameStyleConfigProtoData
	{
		public int NameType_index;
		public int NameFontSize_index;
		public int NameColor_index;
		public int RedNameColor_index;
		public int GreenNameColor_index;
		public int NameEffectColor_index;
		public int NameEffectWidth_index;
		public int FamilyFontSize_index;
		public int FamilyNameColor_index;
		public int FamilyNameEffectColor_index;
		public int AchieveFontSize_index;
		public int AchieveTextColor_index;
		public int AchieveNameEffectColor_index;
		public int DefaultRedHp_index;
		public int HpBgImgPath_index;
		public int HpImgPath_index;
		public int HpBgImgPathRed_index;
		public int HpImgPathRed_index;
		public void Init(calrivio.CsvParser csv)
		{
			this.NameType_index = csv.getFieldIndex("NameType");
			this.NameFontSize_index = csv.getFieldIndex("NameFontSize");
			this.NameColor_index = csv.getFieldIndex("NameColor");
			this.RedNameColor_index = csv.getFieldIndex("RedNameColor");
			this.GreenNameColor_index = csv.getFieldIndex("GreenNameColor");
			this.NameEffectColor_index = csv.getFieldIndex("NameEffectColor");
			this.NameEffectWidth_index = csv.getFieldIndex("NameEffectWidth");
			this.FamilyFontSize_index = csv.getFieldIndex("FamilyFontSize");
			this.FamilyNameColor_index = csv.getFieldIndex("FamilyNameColor");
			this.FamilyNameEffectColor_index = csv.getFieldIndex("FamilyNameEffectColor");
			this.AchieveFontSize_index = csv.getFieldIndex("AchieveFontSize");
			this.AchieveTextColor_index = csv.getFieldIndex("AchieveTextColor");
			this.AchieveNameEffectColor_index = csv.getFieldIndex("AchieveNameEffectColor");
			this.DefaultRedHp_index = csv.getFieldIndex("DefaultRedHp");
			this.HpBgImgPath_index = csv.getFieldIndex("HpBgImgPath");
			this.HpImgPath_index = csv.getFieldIndex("HpImgPath");
			this.HpBgImgPathRed_index = csv.getFieldIndex("HpBgImgPathRed");
			this.HpImgPathRed_index = csv.getFieldIndex("HpImgPathRed");
		}
		/// <summary>
		/// Copies one row into res field by field. Integer colour cells go through ToColor, and
		/// NameEffectWidth is the only float column.
		/// </summary>
		public void Instance(calrivio.CsvParser csv, int row, csvNameStyleConfig res)
		{
			res.NameType = csv.getIntEx(row, this.NameType_index);
			res.NameFontSize = csv.getIntEx(row, this.NameFontSize_index);
			res.NameColor = csv.getIntEx(row, this.NameColor_index).ToColor();
			res.RedNameColor = csv.getIntEx(row, this.RedNameColor_index).ToColor();
			res.GreenNameColor = csv.getIntEx(row, this.GreenNameColor_index).ToColor();
			res.NameEffectColor = csv.getIntEx(row, this.NameEffectColor_index).ToColor();
			res.NameEffectWidth = csv.getFloatEx(row, this.NameEffectWidth_index);
			res.FamilyFontSize = csv.getIntEx(row, this.FamilyFontSize_index);
			res.FamilyNameColor = csv.getIntEx(row, this.FamilyNameColor_index).ToColor();
			res.FamilyNameEffectColor = csv.getIntEx(row, this.FamilyNameEffectColor_index).ToColor();
			res.AchieveFontSize = csv.getIntEx(row, this.AchieveFontSize_index);
			res.AchieveTextColor = csv.getIntEx(row, this.AchieveTextColor_index).ToColor();
			res.AchieveNameEffectColor = csv.getIntEx(row, this.AchieveNameEffectColor_index).ToColor();
			res.DefaultRedHp = csv.getBoolean(row, this.DefaultRedHp_index);
			res.HpBgImgPath = csv.getString(row, this.HpBgImgPath_index);
			res.HpImgPath = csv.getString(row, this.HpImgPath_index);
			res.HpBgImgPathRed = csv.getString(row, this.HpBgImgPathRed_index);
			res.HpImgPathRed = csv.getString(row, this.HpImgPathRed_index);
		}
	}
	/// <summary>
	/// These three statics are shared by every lookup and are reset together by Clear. csv doubles
	/// as the bound-table flag that Find tests.
	/// </summary>
	private static csvNameStyleConfig.NameStyleConfigProtoData protoData;
	private static calrivio.CsvParser csv;
	/// <summary>
	/// Maps NameType to its row object, with null stored for ids that had no row.
	/// </summary>
	private static Dictionary<int, csvNameStyleConfig> cachedTable = new Dictionary<int, csvNameStyleConfig>();
	public int NameType;
	public int NameFontSize;
	public Color NameColor;
	public Color RedNameColor;
	public Color GreenNameColor;
	public Color NameEffectColor;
	public float NameEffectWidth;
	public int FamilyFontSize;
	public Color FamilyNameColor;
	public Color FamilyNameEffectColor;
	public int AchieveFontSize;
	public Color AchieveTextColor;
	public Color AchieveNameEffectColor;
	public bool DefaultRedHp;
	public string HpBgImgPath;
	public string HpImgPath;
	public string HpBgImgPathRed;
	public string HpImgPathRed;
	public static void Clear()
	{
		csvNameStyleConfig.cachedTable.Clear();
		csvNameStyleConfig.protoData = null;
		csvNameStyleConfig.csv = null;
	}
	public static csvNameStyleConfig Find(int id)
	{
		// A null parser means the table is not bound yet or Clear has run. If GetTable also
		// returns null, Find returns null without caching anything, so a later call retries.
		if (csvNameStyleConfig.csv == null)
		{
			csvNameStyleConfig.csv = calrivio.CsvParser.GetTable("NameStyleConfig");
			if (csvNameStyleConfig.csv == null)
			{
				return null;
			}
			// The clear callback is registered only once a table is in hand, just before the
			// column positions are resolved against that table.
			CoreUtility.SetCsvCacheClear("NameStyleConfig", new System.Action(Clear));
			csvNameStyleConfig.protoData = new csvNameStyleConfig.NameStyleConfigProtoData();
			csvNameStyleConfig.protoData.Init(csvNameStyleConfig.csv);
		}
		csvNameStyleConfig result = null;
		// TryGetValue also succeeds for cached misses, so a known-absent id returns null here and
		// never reaches the error log again.
		if (csvNameStyleConfig.cachedTable.TryGetValue(id, out result))
		{
			return result;
		}
		int num = csvNameStyleConfig.csv.find(new object[]
		{
			id
		});
		if (num < 0)
		{
			// Caching null before logging means the error is reported once per id until Clear. For
			// example, Find(9) with no NameType 9 row logs once, and every later Find(9) returns
			// null silently.
			csvNameStyleConfig.cachedTable[id] = null;
			calrivioLogUtil.SError("csvNameStyleConfig.Find( {0} ) FAILED!", new object[]
			{
				id
			});
			return null;
		}
		result = new csvNameStyleConfig();
		// The instance is cached before Instance fills its fields, so it is the same object every
		// later Find for this id returns.
		csvNameStyleConfig.cachedTable[id] = result;
		csvNameStyleConfig.protoData.Instance(csvNameStyleConfig.csv, num, result);
		return result;
	}
}
