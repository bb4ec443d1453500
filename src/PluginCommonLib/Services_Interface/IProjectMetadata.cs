using System;
using System.Linq;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// This IProjectMetadata is for Project's 'storage' associated metadata set
    /// The ownerId is the project item is created from and should be tracked for further save back
    /// The subproject type is defined in enum SubProjectTypeBitFlag.
    /// </summary>
    public interface IProjectMetadata
    {
        //
        // Property: Those properties related to MediaOrg 'storage', which should be
        //           stored under and retrieved back only from the ProjectMediaItem
        string OwnerId { set; get;}
        Int32 SubProjType { set; get;}
    }
}
