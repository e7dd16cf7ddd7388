namespace BelteTix.driverversion
{
    /// <summary>
    /// ドライバのバージョン
    /// </summary>
    public class DriverVerision
    {
        public int major;
        public int minor;
        public int revision;
        public int build;

        /// <summary>
        /// "major.minor.revision.build"
        /// </summary>
        public string convert_to_string()
        {
            return major + "." + minor + "." + revision + "." + build;
        }
    }
}
