using System.Windows.Media;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Gets the interface IPhotoService, which is an image service provided by the PSP. 
    /// It handles media image item.
    /// </summary>
    public interface IPhotoService
    {
        ImageSource ImageSource
        {
            get;
        }

        bool Editable
        {
            get;
        }

        /// <summary>
        /// modify RotateState, and update ImageSource
        /// </summary>
        bool UpdateImageSource(System.Windows.Media.ImageSource updateImage);
    }
}
