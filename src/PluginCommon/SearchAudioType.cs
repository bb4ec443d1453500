/*
 * Field an audio search applies to; All is zero, hence the default.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public enum SearchAudioType
    {
        All,
        Title,
        Album,
        Genre,
        Artist,
        Composer ,
        Music
    }
}
