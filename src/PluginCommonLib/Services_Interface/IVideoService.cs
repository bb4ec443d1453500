/*
 * Pairs each Support flag with a matching service property, one for preview control creation and
 * one for frame extraction.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IVideoService
    {
        bool SupportPreviewControl
        {
            get;
        }

        IPreviewControlCreator PreviewControlCreatorService
        {
            get;
        }

        bool SupportGetFrame
        {
            get;
        }

        IVideoGetFrameService VideoGetFrameService
        {
            get;
        }
    }
}
