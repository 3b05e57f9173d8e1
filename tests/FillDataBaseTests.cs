/*
 * Checks, through Match alone, which groups FillDataBase.FillDB puts sample entry texts and file
 * paths into. xUnit builds a new instance for every test, so each test gets freshly filled groups.
 */
using Xunit;

namespace LogAnalyseur
{
    /// <summary>
    /// Reads the groups that FillDataBase.FillDB fills, as a caller of the library does.
    /// </summary>
    public class FillDataBaseTests
    {
        /// <summary>
        /// Each group is a separate instance, passed to FillDB in its parameter order.
        /// </summary>
        DataBaseWrap hacked = new DataBaseWrap(), nofile = new DataBaseWrap(), unknown = new DataBaseWrap()
                   , malwareGEN = new DataBaseWrap(), malwareFILE = new DataBaseWrap(), useless = new DataBaseWrap()
                   , suspicious = new DataBaseWrap(), suspiciousFILE = new DataBaseWrap(), security = new DataBaseWrap()
                   , securityFILE = new DataBaseWrap(), whitelist = new DataBaseWrap(), whitelistFILE = new DataBaseWrap()
                   , all = new DataBaseWrap();

        public FillDataBaseTests()
        {
            FillDataBase.FillDB(hacked, nofile, unknown, malwareGEN, malwareFILE, useless, suspicious
                              , suspiciousFILE, security, securityFILE, whitelist, whitelistFILE, all);
        }

        [Fact]
        public void EntryTextMatchesItsGroups()
        {
            // The value after the equals sign picks the group: 1 matches malwareGEN, 0 matches
            // whitelist only.
            Assert.True(malwareGEN.Match("ProxyEnable = 1"));
            Assert.True(whitelist.Match("ProxyEnable = 0"));
            Assert.False(malwareGEN.Match("ProxyEnable = 0"));
            Assert.False(unknown.Match("ProxyEnable = 1"));
            Assert.False(all.Match("ProxyEnable = 1"));
        }

        [Fact]
        public void PathMatchesItsGroups()
        {
            // Any file below a listed folder matches, including one on drive D:.
            Assert.True(whitelistFILE.Match(@"D:\Program Files (x86)\Skype\x.exe"));
            Assert.True(whitelistFILE.Match(@"C:\Program Files\Common Files\Java\x.exe"));
            Assert.True(whitelistFILE.Match(@"C:\Windows\System32\svchost.exe"));
            Assert.True(malwareFILE.Match(@"C:\Users\Jean\AppData\Local\Temp\csrss.exe"));
            // A path matched by malwareFILE is matched neither by unknown nor by all.
            Assert.False(unknown.Match(@"C:\Users\Jean\AppData\Local\Temp\csrss.exe"));
            Assert.False(all.Match(@"C:\Users\Jean\AppData\Local\Temp\csrss.exe"));
        }

        [Fact]
        public void EntryTextIgnoresCaseButKeepsSpacing()
        {
            // Letter case is ignored, but spacing is compared exactly: two spaces before Out
            // match, one does not.
            Assert.True(malwareGEN.Match("proxyenable = 1"));
            Assert.True(suspicious.Match("Avast :  Out Of Date"));
            Assert.False(suspicious.Match("Avast : Out Of Date"));
        }

        [Fact]
        public void PathRulesOfTheComments()
        {
            Assert.True(suspiciousFILE.Match(@"C:\ProgramData\x.exe"));
            Assert.True(whitelistFILE.Match(@"C:\Users\Jean\Desktop\Mon Jeu.lnk"));
            // A shortcut name with a hyphen and a digit does not match, unlike one of letters and
            // a space.
            Assert.False(whitelistFILE.Match(@"C:\Users\Jean\Desktop\Jeu-1.lnk"));
            Assert.True(securityFILE.Match(@"C:\Program Files\PC Tools\x.exe"));
            // The same folder under Program Files (x86) does not match this entry.
            Assert.False(securityFILE.Match(@"C:\Program Files (x86)\PC Tools\x.exe"));
        }
    }
}
