/*
 * Keeps a static keyword filter backed by tries and offers keyword checks, masking, and checks on
 * spaces and digit runs. ReadFileSync must run first: it starts loads whose callback
 * OnKeywordLoaded decrypts each file, splits it into lines and adds them to filterTrie or
 * specialTrie with a level. Until then most public methods return their empty or unchanged result.
 * DoFilter is the shared scanner that reports each keyword hit through a callback. FilterResult,
 * Filter, FilterForLv and CustomFilter differ only in what they do with those hits, and
 * specialTrie is read only by FilterContinuityNumber.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using AlgoLib;
using LuaInterface;
using UnityEngine;

using KVPair = System.Collections.Generic.KeyValuePair<AlgoLib.Trie<int>, int>;
using FilterCallback = StringFilter.FilterCallback;

public static class StringFilter
{
    [NoToLua] private const string KeySpecialWord = "KeySpecialWord.txt";
    [NoToLua] private const string KeyWord = "KeyWord.txt";
    [NoToLua] private const string KeyWordName = "KeyWordName.txt";

    /// <summary>
    /// Maps each keyword to its level; FilterResult reports the highest level among hits, and words
    /// added through Add or AddkeyList get level 1.
    /// </summary>
    [NoToLua] private static Trie<int> filterTrie = new Trie<int>();

    /// <summary>
    /// FilterContinuityNumber looks up single characters here, so only one-character entries can
    /// ever match.
    /// </summary>
    [NoToLua] private static Trie<int> specialTrie = new Trie<int>();

    [NoToLua]
    public static Trie<int> FilterTrie
    {
        get { return filterTrie; }
        private set { filterTrie = value; }
    }

    /// <summary>
    /// Set by ReadFileSync as soon as the load requests are issued; OnKeywordLoaded fills the tries
    /// separately.
    /// </summary>
    [NoToLua]
    private static bool initFlag = false;

    public delegate void FilterCallback(int pos, int match, int level);

    /// <summary>
    /// 添加屏蔽关键词
    /// </summary>
    public static void Add(string key)
    {
        if (key == null) return;
        if (!CheckHaveInit()) return;
        // An existing key is left alone, so a word loaded with a higher level keeps that level.
        if (!FilterTrie.ContainsKey(key))
            FilterTrie.Add(key, 1);
    }

    /// <summary>
    /// 添加屏蔽关键词列表
    /// </summary>
    public static void AddkeyList(string[] keys)
    {
        if (keys == null || keys.Length <= 0) return;
        if (!CheckHaveInit()) return;
        for (int i = 0; i < keys.Length; i++)
        {
            if (!FilterTrie.ContainsKey(keys[i]))
                FilterTrie.Add(keys[i], 1);
        }
    }

    /// <summary>
    /// 删除特定屏蔽关键词
    /// </summary>
    public static void DeleteKey(string key)
    {
        if (key == null) return;
        if (!CheckHaveInit()) return;
        if (FilterTrie.ContainsKey(key))
            FilterTrie.Remove(key);
    }

    /// <summary>
    /// 删除特定屏蔽关键词列表
    /// </summary>
    public static void DeleteKeyList(string[] keys)
    {
        if (keys == null || keys.Length <= 0) return;
        if (!CheckHaveInit()) return;
        foreach (var item in keys)
        {
            if (FilterTrie.ContainsKey(item))
                FilterTrie.Remove(item);
        }
    }

    /// <summary>
    /// 检查是否是关键词 
    /// <param name="key">词语</param>
    /// </summary>
    public static bool ExistKeyWord(string key)
    {
        if (key == null) return false;
        if (!CheckHaveInit()) return false;
        return FilterTrie.ContainsKey(key);
    }

    /// <summary>
    /// 检查是否包含关键词
    /// </summary>
    public static bool FilterKeyWord(string words)
    {
        string value;
        return FilterKeyWordResult(words, out value);
    }

    /// <summary>
    /// 检查是否包含关键词 找出包含的关键词
    /// </summary>
    public static bool FilterKeyWordResult(string words, out string value)
    {
        value = "";
        if (!CheckHaveInit()) return false;
        if(string.IsNullOrEmpty(words))
            return false;
		var _word = words.ToCharArray();
        var len = _word.Length;
		// Each start position is tried from left to right, letting TryFilter see the whole rest of
		// the text. The method stops at the first start where a match is reported with prefix set,
		// and value becomes the match characters from there; with no such start, value stays
		// empty.
		for (int i = 0; i < len; i++)
		{
            int testLen = len - i;
		    
            int numMatched  = 0;
		    bool prefix;
		    int match;
		    if (filterTrie.TryFilter(_word, i, testLen, out numMatched, out prefix, out match)
		        && numMatched > 0)
		    {
		        if (prefix)
		        {
		            value = new string(_word, i,match);
		            return true;
		        }
		    }
		}
		return false;
    }

    public static string Filter(string words, string replaceChar)
    {
        int tmp;
        string tmp2;
        return FilterResult(words, replaceChar, out tmp2, out tmp);
    }

    // Low Level API
    public static string FilterForLv(string text, string repChar, out int lv_max, out string reped)
    {
        return FilterResult(text, repChar, out reped, out lv_max);
    }

    // Low Level API
    public static void CustomFilter(string text, LuaFunction call)
    {
        // Each hit reaches the Lua function as (pos, len, level); with a null function the scan
        // still runs but hits are dropped.
        DoFilter(text, delegate (int pos, int len, int level) {
            if (null != call) {
                call.Call(pos, len, level);
            }
        });
    }

    // Low Level API
    // text 输入的完整字符串
    // call = function(pos, len, level) end
    private static void DoFilter(string text, FilterCallback cb) {
        if (String.IsNullOrEmpty(text)) {
            return;
        }
        if (!CheckHaveInit()) return;

        // 以最长的单词为准
        const int maxLen = 10;

        var __chars = text.ToCharArray();
        var len = __chars.Length;
        // The window starts at 10 characters from i, clipped to the text end; after a hit i jumps
        // past the matched characters, so reported hits never overlap.
        for (int i = 0; i < len; )
        {
            int testLen = maxLen;
            if (i + testLen > len) {
                testLen = len - i;
            }
            int numMatched = 0; // 匹配多少个字符
            bool prefix;        // 是否完全匹配
            int match;          // 命中多长的字符
            if (filterTrie.TryFilter(__chars, i, testLen, out numMatched, out prefix, out match) && numMatched > 0)
            {
                // numMatched : 匹配的枝叶数量
                // match      : 命中的字符数量
                if (cb != null) {
                    // The third argument is the matched word's level, which FilterResult reports.
                    cb(i, match, filterTrie[new string(__chars, i, match)]);
                }

                // 再次处理
                i += match;
            }
            else
            {
                // NOTE: 下面这段特殊处理是为了少匹配几次。 性能优化第一关。
                bool checked_flag = false;
                // If the miss used up the whole window and text remains, the word may be longer
                // than the window, so the window doubles, clipped to the end, and is tried again.
                // Example: at i = 0 in a 25-character text, windows of 10, 20 and 25 are tried
                // while each try consumes its whole window.
                while (match == testLen && i + testLen < len) {
                    testLen *= 2;
                    if (i + testLen > len) {
                        testLen = len - i;
                    }
                    if (filterTrie.TryFilter(__chars, i, testLen, out numMatched, out prefix, out match) && numMatched > 0)
                    {
                        // 处理正确

                        if (cb != null) {
                            cb(i, match, filterTrie[new string(__chars, i, match)]);
                        }

                        i += match;

                        checked_flag = true;

                        break;
                    }
                }
                // The scan moves on by a single character only after every widened try has failed.
                if (!checked_flag) {
                    i++;
                }
            }
        }
    }

    // High Level API
    public static string FilterResult(string words, string replaceChar, out string replaced, out int lv_max)
	{
        // With no hits, or before initialization, replaced stays empty and lv_max stays 0.
        replaced = "";
        lv_max = 0;
        if (string.IsNullOrEmpty(words))
			return string.Empty;
        // Only the first character of replaceChar is used; null or empty falls back to '*'.
        Char repChar = '*';
        if (!string.IsNullOrEmpty(replaceChar))
            repChar = replaceChar[0];

        var matched = "";
        var result = "";
        int lvl = 0;

        // result is built left to right: for each hit the untouched text from result's end up to
        // pos is copied, then one repChar per matched character. Its length therefore marks how
        // far into words it has covered.
        DoFilter(words, delegate (int pos, int len, int level) {
            if (level > lvl) {
                lvl = level;
            }

            if (matched.Length > 0) {
                matched = matched + '\n';
            }
            matched = matched + words.Substring(pos, len);
            
            if (pos > result.Length) {
                result = result + words.Substring(result.Length, pos - result.Length);
            }
            for (int k = 0; k < len; ++k) {
                result = result + repChar;
            }
        });

        replaced = matched;
        lv_max = lvl;

        // With no hits, result stays empty and words is returned unchanged; otherwise the tail
        // after the last hit is appended. Example: words "abXYcd", one hit at pos 2 with len 2 and
        // '*' gives "ab**", then "ab**cd".
        if (result.Length == 0)
        {
            return words;
        }

        if (result.Length < words.Length)
        {
            return result + words.Substring(result.Length);
        }
        else
        {
            return result;
        }
	}

    /// <summary>
    /// 检查是否有spaceNum 个连续空格(spaceNum)
    /// </summary>
    /// <param name="words"></param>
    /// <param name="spaceNum"> 需要检查的连续空格个数</param>
    /// <returns></returns>
    public static bool CheckMoreSpaceStr(string words, int spaceNum)
    {
        if (string.IsNullOrEmpty(words) || spaceNum <= 0)
            return false;

        if (!CheckHaveInit()) return false;
        // Only ASCII spaces count toward the run; any other character, a full-width space
        // included, resets it. Example: "a   b" with spaceNum 3 returns true at the third space.
        int spaceCount = 0;
        for (int i=0; i < words.Length; i++)
        {
            if (words[i] == ' ')
            {
                spaceCount++;
                if (spaceCount >= spaceNum)
                    return true;
            }
            else
            {
                spaceCount = 0;
            }
        }
        return false;
    }

    /// <summary>
    /// 获取字符串中空格个数
    /// </summary>
    public static int CheckSpaceNum(string words)
    {
        if(string.IsNullOrEmpty(words))
            return 0;
        if(!CheckHaveInit())
            return 0;
        // Full-width and ASCII spaces anywhere in the text are totalled, not runs.
        var ideo_space = Regex.Matches(words,"　");
        var sp = Regex.Matches(words," ");
        return ideo_space.Count + sp.Count;
    }

    
    /// <summary>
    /// 检查特殊符号个数 end
    /// 屏蔽和数字连续3个以上的 包含符合的字符
    /// </summary>
    /// <param name="words"></param>
    /// <param name="num"> 2~10 </param>
    /// <returns></returns>
    public static string FilterContinuityNumber(string words, int num, out int repCount, string replaceStr = null)
    {
        repCount = 0;
        if (string.IsNullOrEmpty(words) || num <= 0 || num > words.Length)
            return words;
        if (!CheckHaveInit()) return words;

        StringBuilder sb = new StringBuilder(words);
        int contiCount = 0;
        int firstPos = 0;
        List<string> replaceList = new List<string>();
        // A run is a stretch of characters that are each an ASCII digit or a specialTrie entry.
        // Runs of at least num characters are collected, including one that reaches the end of the
        // text. Example: num 3 and "ab1234c56" collect "1234" but not "56", giving "ab****c56" and
        // repCount 1.
        for (int i = 0; i < words.Length; i++)
        {
            if (specialTrie.ContainsKey(words[i].ToString()) || Regex.IsMatch(words[i].ToString(), @"[0-9]{1,}"))
            {
                if (contiCount == 0)
                    firstPos = i;
                contiCount++;
                if (i == words.Length - 1 && contiCount >= num)
                {
                    replaceList.Add(words.Substring(firstPos, i - firstPos + 1));
                }
            }
            else
            {
                if (contiCount >= num)
                {
                    replaceList.Add(words.Substring(firstPos, i - firstPos));
                }
                contiCount = 0;
                firstPos = 0;
            }
        }
        repCount = replaceList.Count;
        if (replaceList.Count > 0)
        {
            // Longer runs go first because StringBuilder.Replace changes every occurrence:
            // replacing "123" before "12345" would leave "***45", and "12345" would no longer
            // match.
            replaceList.Sort((a, b) => b.Length.CompareTo(a.Length));
            for (int i = 0; i < replaceList.Count; i++)
            {
                if (words.Contains(replaceList[i]))
                {
                    StringBuilder stringTmp = new StringBuilder();
                    // Each character becomes one copy of replaceStr, so a multi-character
                    // replaceStr lengthens the text; null gives "*".
                    for (int j = 0; j < replaceList[i].Length; j++)
                    {
                        if (replaceStr == null)
                            stringTmp.Append("*");
                        else
                            stringTmp.Append(replaceStr);
                    }
                    sb.Replace(replaceList[i], stringTmp.ToString());
                }
            }
        }
        return sb.ToString();
    }

    public static void ReadFileSync(string[] pathConfigs, string[] specialPath)
    {
        if (pathConfigs == null || pathConfigs.Length <= 0) return;
        // A call after initialization does nothing. Keyword files feed filterTrie and special
        // files feed specialTrie, both at level 1.
        if (CheckHaveInit()) return;

        for(int i = 0; i < pathConfigs.Length; ++i)
        {
            calrivio.GResources.LoadBinaryAsync(pathConfigs[i], OnKeywordLoaded, new KVPair(filterTrie, 1));
        }

        for(int i = 0; i < specialPath.Length; ++i)
        {
            calrivio.GResources.LoadBinaryAsync(specialPath[i], OnKeywordLoaded, new KVPair(specialTrie, 1));
        }

        initFlag = true;
    }

    private static void OnKeywordLoaded(string path, calrivio.IAssetHandle asset, object ud)
    {
        var bytes = asset.GetRawAsset() as byte[];
        if (bytes == null)
        {
            calrivioLogUtil.GError("Load keyword failed. path={0}", path);
            return;
        }

        // decrypt
        var data = calrivioDesHelper.Decrypt(bytes, 0, bytes.Length, calrivio.LuaHelper.LuaDesKey, calrivio.LuaHelper.LuaDesIV);
        
        // ud is the KVPair handed to LoadBinaryAsync, so one callback serves both tries and any
        // level.
        var kv = (KVPair)ud;
        var trie = kv.Key;
        var level = kv.Value;
        var content = System.Text.Encoding.UTF8.GetString(data);
        // Both CR and LF split and empty pieces are dropped, so each non-blank line becomes one
        // key and CRLF files give no empty keys.
        var splited = content.Split(new[]{ '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

        var start = Time.realtimeSinceStartup;
        for(int i = 0; i < splited.Length; ++i)
        {
            // A word already present keeps its first level; loading it again with another level
            // changes nothing.
            if (!trie.ContainsKey(splited[i]))
                trie.Add(splited[i], level);
        }

        var end = Time.realtimeSinceStartup;
        Debug.LogFormat("OnKeywordLoaded {0} , Cost : {1}", path, (end - start).ToString("F5"));
    }

    public static void LoadKeywordWithLevel(string path, int level)
    {
        if(string.IsNullOrEmpty(path) || level <= 0)
        {
            calrivioLogUtil.GError("LoadKeywordWithLevel failed, path is null or empty, or level is not great 0.");
            return;
        }
            
        // Unlike ReadFileSync, this neither checks nor sets initFlag; the words go into
        // filterTrie, so their level can show up in FilterResult's lv_max.
        calrivio.GResources.LoadBinaryAsync(path, OnKeywordLoaded, new KVPair(filterTrie, level));
    }

    // 提审配置作为 GameIni 备份用
    public static void CopyGameIniToPersistentDataPath(byte[] bytes, string fileName) {
        // Any file of the same name under Application.persistentDataPath is overwritten.
        var path = Application.persistentDataPath + "/" + fileName;
        File.WriteAllBytes(path, bytes);
    }

	// 检查是否初始化完成
    private static bool CheckHaveInit()
    {
        return initFlag;
    }
}
