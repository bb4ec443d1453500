namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Defines the Tag interface.
    /// </summary>
    public interface ITag
    {
        /// <summary>
        /// Gets tag ID.
        /// </summary>
        long TagId
        {
            get;
        }

        TagType TagType
        {
            get;
            set;
        }

        string TagName
        {
            get;
            set;
        }
    }
}
