/*
 * Checks the Lua-bound keyword filter: words are added singly and as a list, then masking, level
 * reporting, match callbacks, removal, digit-run masking and repeated-space checks are each
 * asserted against fixed strings.
 */
using LuaInterface;
using Xunit;

namespace Client.Tests
{
    public class WordFilterTests
    {
        [Fact]
        public void LuaAddsPlainWordsAndFilterMasksReportsAndRemovesThem()
        {
            LuaState L = BoundLua.New();
            try
            {
                L.DoString(@"
                    StringFilter.ReadFileSync({ 'Test/KeyWord.txt' }, {})
                    StringFilter.Add('bad')
                    StringFilter.AddkeyList({ 'badword', '坏蛋', 'evil' })
                    masked = StringFilter.Filter('a badword and evil 坏蛋!', '#')
                    local text, lv, hits = StringFilter.FilterForLv('so badword', '', nil, nil)
                    lvl = text .. '|' .. lv .. '|' .. hits
                    local _, lv1 = StringFilter.FilterForLv('only bad', '*', nil, nil)
                    single = lv1
                    has, word = StringFilter.FilterKeyWordResult('xxevilxx', nil)
                    calls = {}
                    StringFilter.CustomFilter('evil bad', function(pos, len, level) table.insert(calls, pos .. ':' .. len) end)
                    calls = table.concat(calls, ',')
                    StringFilter.DeleteKey('evil')
                    after = StringFilter.Filter('evil bad', nil)
                    exists = tostring(StringFilter.ExistKeyWord('evil')) .. tostring(StringFilter.ExistKeyWord('坏蛋'))
                    digits, runs = StringFilter.FilterContinuityNumber('qq 12345 ab 12', 3, nil)
                    spaces = tostring(StringFilter.CheckMoreSpaceStr('a   b', 3)) .. tostring(StringFilter.CheckMoreSpaceStr('a  b c', 3))");
                // Each matched character becomes one mask character, so the two-character 坏蛋
                // becomes '##'.
                Assert.Equal("a ####### and #### ##!", L["masked"]);
                // 'badword' is reported rather than the shorter 'bad' it contains, with level 1
                // and '*' as the mask.
                Assert.Equal("so *******|1|badword", L["lvl"]);
                Assert.Equal(1L, System.Convert.ToInt64(L["single"]));
                Assert.Equal(true, L["has"]);
                Assert.Equal("evil", L["word"]);
                // Positions are zero-based character offsets: 'evil' starts at 0 with length 4,
                // and 'bad' starts at 5 with length 3.
                Assert.Equal("0:4,5:3", L["calls"]);
                // After DeleteKey only 'bad' is masked, and a nil mask gives '*'.
                Assert.Equal("evil ***", L["after"]);
                Assert.Equal("falsetrue", L["exists"]);
                // The two-digit '12' is under the limit of 3 and stays, and runs counts the one
                // masked run.
                Assert.Equal("qq ***** ab 12", L["digits"]);
                Assert.Equal(1L, System.Convert.ToInt64(L["runs"]));
                Assert.Equal("truefalse", L["spaces"]);
            }
            finally
            {
                L.Dispose();
            }
        }
    }
}
