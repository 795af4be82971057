using System.Resources;

namespace CountdownAnniversary.Properties
{
    /// <summary>
    /// The embedded files of Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager("CountdownAnniversary.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// UTF-8 JSON array of ImageEntity: the built-in skins.
        /// </summary>
        internal static byte[] SkinBackground => (byte[])resourceManager.GetObject(nameof(SkinBackground));

        /// <summary>
        /// UTF-8 JSON array of BuiltInAnniversary: the events shown after the saved ones.
        /// </summary>
        internal static byte[] BuiltInAnniversary => (byte[])resourceManager.GetObject(nameof(BuiltInAnniversary));
    }
}
