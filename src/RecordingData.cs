namespace BelteTix.ParamAction
{
    /// <summary>
    /// 波形データ記録: ドライバごとに一つ
    /// </summary>
    public class RecordingData
    {
        public readonly string FileName;

        public RecordingData(string fileName)
        {
            // One instance per driver; the name cannot change after construction.
            FileName = fileName;
        }
    }
}
