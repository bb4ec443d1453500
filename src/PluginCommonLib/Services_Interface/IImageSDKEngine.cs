using System;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// This Image SDK Engine is used for some Image SDK only,
    /// that cannot be easily written into Plugin Adapter
    /// 
    /// Notice : It should only used for those Image SDK that
    /// cannot be capsulated by Plugin Adapter.
    /// </summary>
    public interface IImageSDKEngine
    {
        //
        // Property:
        //
        bool IsInitialized{ get; }

        // Image Rotate relative
        bool InitPart1();
        bool InitPart2( bool loadInThread, out bool initializing );
        bool Init( );
        bool RotateClockwise90( string Uri );
        bool RotateCounterclockwise90( string Uri );
    }
}
