/*
 * Wraps an INIParser as a singleton key-value store. Open loads the INI bytes once, from the first
 * source found among the persistent copy, a Resources asset and an asset bundle file. The getters
 * and setters then read and write keys in the parsed data. Calls without a section use the
 * "GameIni" section. Getters return the caller's default when a key is missing or empty, or, for
 * ints, when it does not parse.
 */
using System.IO;

namespace calrivio
{
    public class GameIni : TSingleton<GameIni>
    {
        private static readonly string GameIni_GameIni_NAME = "GameIni";
        private static readonly string strFileName = "GameConfig";

        private INIParser m_IniFile;

        /// <summary>
        /// Used only as the parser's FileName marker and in the error log; the bytes come from the
        /// path LoadGameIni builds.
        /// </summary>
        private string m_szPath;


        public GameIni()
        {
            m_szPath = string.Format("{0}/{1}.ini", UnityEngine.Application.persistentDataPath + "/BinaryAssets", strFileName);
            m_IniFile = new INIParser();
        }

        public void Open()
        {
            // A non-empty FileName means an earlier Open succeeded, so repeat calls return here.
            // FileName is set only after parsing, so a failed open can be tried again.
            if (!string.IsNullOrEmpty(m_IniFile.FileName))
                return;

            byte[] raw = LoadGameIni();
            if (raw == null)
            {
                UnityEngine.Debug.LogError("GameIni Open:File Not Exists,szPath=" + m_szPath);
                return;
            }
            m_IniFile.Open(raw);

            m_IniFile.FileName = m_szPath;
        }

        public void OpenFile(string path)
        {
        }

        byte[] LoadGameIni()
        {
            // The path goes through AppReviewCheck.RenameAsset, so it can differ from m_szPath.
            // The method returns null when all three sources fail.
            string FileName = AppReviewCheck.RenameAsset(AssetBinaryObject.binaryPath + "/" + strFileName + ".ini");
            string fpath = Path.Combine(UnityEngine.Application.persistentDataPath, FileName);

            calrivioLogUtil.GLog("Load {0}", fpath);
            if (File.Exists(fpath))
            {
                return File.ReadAllBytes(fpath);
            }
            else
            {
                calrivioLogUtil.GLog("Load {0} from Resources", strFileName);

                byte[] raw = CoreUtility.LoadBytesResource(strFileName);
                if (raw != null)
                    return raw;

                return AssetBundleManager.ReadAssetFile(FileName);
            }
        }

        public void SetString(string szSection, string szName, string szValue)
        {
            if (m_IniFile == null)
                return;
            m_IniFile.WriteValue(szSection, szName, szValue);
        }

        public void SetInt(string szSection, string szName, int nValue)
        {
            if (m_IniFile == null)
                return;
            // Stored as text, which GetInt parses back; for example, -5 is written as "-5".
            m_IniFile.WriteValue(szSection, szName, nValue.ToString());
        }

        public void SetString(string szName, string szValue)
        {
            if (m_IniFile == null)
                return;
            m_IniFile.WriteValue(GameIni_GameIni_NAME, szName, szValue);
        }

        public void SetInt(string szName, int nValue)
        {
            if (m_IniFile == null)
                return;
            m_IniFile.WriteValue(GameIni_GameIni_NAME, szName, nValue.ToString());
        }

        public int GetInt(string szName, int nDefault)
        {
            return GetInt(GameIni_GameIni_NAME, szName, nDefault);
        }

        public string GetString(string szName, string szDefaultVal)
        {
            return GetString(GameIni_GameIni_NAME, szName, szDefaultVal);
        }

        /// <summary>
        /// For example, "12" returns 12, while "12.5", "abc", an empty value or a missing key
        /// return nDefault.
        /// </summary>
        public int GetInt(string szSec, string szName, int nDefault)
        {
            string szValue = "";

            int value;

            if (GetValue(szSec, szName, ref szValue))
            {
                if (int.TryParse(szValue, out value))
                {
                    return value;
                }
            }

            return nDefault;
        }

        public string GetString(string szSec, string szName, string sDefault)
        {
            string szValue = "";
            if (GetValue(szSec, szName, ref szValue))
                return szValue;
            return sDefault;
        }

        /// <summary>
        /// True only for an existing key with non-empty text. value is overwritten even when that
        /// text is empty.
        /// </summary>
        bool GetValue(string sector, string name, ref string value)
        {
            if (m_IniFile == null)
                return false;
            if (!m_IniFile.IsKeyExists(sector, name))
                return false;

            value = m_IniFile.ReadValue(sector, name, "");

            return !string.IsNullOrEmpty(value);
        }
    }
}
