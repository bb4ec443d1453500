namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Specifies the tag type.
    /// </summary>
    public enum TagType
    {
        /// <summary>
        /// Indicates Cyrofen tag. usually the tag has a special image or icon.
        /// </summary>
        ETT_Cyrofen = 0,
        /// <summary>
        /// Indicates normal tag.
        /// </summary>
        ETT_Normal =1
    }
}
