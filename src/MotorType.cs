using System.Collections.Generic;
using System.IO;
using BelteTix.findpath;

namespace BelteTix.form1action
{
    /// <summary>
    /// ドライバとモータの型式名: MotorType.txt の "driver,コード,アンプ,名前" と "motor,コード,名前"
    /// </summary>
    public class MotorType
    {
        private readonly Dictionary<string, string> m_Names = new Dictionary<string, string>();

        public MotorType()
        {
            // A missing file throws here, in the constructor.
            foreach (string line in File.ReadAllLines(FindPath.GetDataFilePath("MotorType.txt")))
            {
                // Split at the last comma, so the key keeps inner commas: "motor,0101,Name" gives
                // key "motor,0101".
                int pos = line.LastIndexOf(',');
                // Lines with no comma, or only a leading one, are skipped; a later duplicate key
                // overwrites an earlier one.
                if (pos > 0)
                {
                    m_Names[line.Substring(0, pos)] = line.Substring(pos + 1);
                }
            }
        }

        private string GetName(string key, string codeHex)
        {
            string name;
            // 一覧にないコードはそのまま表示する
            return m_Names.TryGetValue(key, out name) ? name : codeHex;
        }

        public string GetDriverName(string codeHex, string ampHex)
        {
            // The key must match the file text exactly, including hex case and padding.
            return GetName("driver," + codeHex + "," + ampHex, codeHex);
        }

        public string GetMotorName(string codeHex)
        {
            return GetName("motor," + codeHex, codeHex);
        }
    }
}
