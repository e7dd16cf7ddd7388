using System.Collections.Generic;
using System.IO;

namespace BelteTix.ParamAction
{
    /// <summary>
    /// パラメータ一覧: CSVの一行が一つのパラメータ "番号,グループ,名前,値,単位,制御モード"
    /// </summary>
    public class Parameters
    {
        public class ParamInfo
        {
            public int no;
            public string group;
            public string name;
            public string value;
            public string unit;
            public string mode;
        }

        public readonly List<ParamInfo> ParamList = new List<ParamInfo>();

        /// <param name="option1">no caller sets it; it changes nothing</param>
        /// <param name="option2">no caller sets it; it changes nothing</param>
        public Parameters(string fileName, bool option1, bool option2)
        {
            foreach (string line in File.ReadAllLines(fileName))
            {
                string[] f = line.Split(',');
                if (f.Length == 6)
                {
                    ParamList.Add(new ParamInfo { no = int.Parse(f[0]), group = f[1], name = f[2], value = f[3], unit = f[4], mode = f[5] });
                }
            }
        }
    }
}
