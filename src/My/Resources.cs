using System.Resources;

namespace BelteTix.My.Resources
{
    /// <summary>
    /// Resources.resx の文字列
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // Created lazily on first use; this getter holds no lock.
                    resourceMan = new ResourceManager(typeof(Resources));
                }
                return resourceMan;
            }
        }

        internal static string MSG_CanNot_DeleteList
        {
            // GetString returns null when the name is not in the resources.
            get { return ResourceManager.GetString("MSG_CanNot_DeleteList"); }
        }

        internal static string WORD_Error
        {
            get { return ResourceManager.GetString("WORD_Error"); }
        }
    }
}
