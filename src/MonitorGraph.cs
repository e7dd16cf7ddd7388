using System.Collections.Generic;
using System.Linq;

namespace BelteTix.form1action
{
    /// <summary>
    /// モニタ波形: チャンネルごとのサンプル
    /// </summary>
    public class MonitorGraph
    {
        public readonly List<double>[] ChannelData;

        public MonitorGraph(int channels)
        {
            // Select gives each channel its own list rather than one shared list.
            ChannelData = Enumerable.Range(0, channels).Select(ch => new List<double>()).ToArray();
        }

        /// <summary>
        /// 横軸の幅: チャンネルのサンプル数
        /// </summary>
        public int GetScaleWidth(int ch)
        {
            // Width equals the sample count, so 0 for an empty channel.
            return ChannelData[ch].Count;
        }
    }
}
