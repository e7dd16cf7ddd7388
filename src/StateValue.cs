using System.IO;
using System.Linq;
using BelteTix.findpath;

namespace BelteTix.form1action
{
    /// <summary>
    /// モニタ項目: StateValue.txt の "番号,項目名"
    /// </summary>
    public class StateValue
    {
        public struct StateValueInfoType
        {
            public int no;
            public string item;
        }

        private readonly StateValueInfoType[] m_StateValueInfo;

        public StateValue()
        {
            // Lines without a comma are skipped, and int.Parse throws on a non-numeric number. The
            // item keeps all text after the first comma: "3,Speed,rpm" gives 3 and "Speed,rpm".
            m_StateValueInfo = File.ReadAllLines(FindPath.GetDataFilePath("StateValue.txt"))
                .Where(line => line.Contains(","))
                .Select(line => new StateValueInfoType { no = int.Parse(line.Split(',')[0]), item = line.Substring(line.IndexOf(',') + 1) })
                .ToArray();
        }

        public StateValueInfoType[] GetStateValueInfoArray
        {
            // Returns the internal array itself, so writes by callers change it.
            get { return m_StateValueInfo; }
        }
    }
}
