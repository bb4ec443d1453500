/*
 * Declares two enums: application runtime events, and numbered return codes running from -1
 * through 38 with zero as success.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Members after ePCULaunch take implicit values counting up by one, so ePCUClose is 1 and
    /// ePCUUnknown is 4; inserting a member shifts every later value.
    /// </summary>
    public enum ePASM_AppRunTimeEvent
    {
        ePCULaunch = 0,
        ePCUClose,
        ePCUOnAccess,
        ePCULogon,
        ePCUUnknown,
    }

    /// <summary>
    /// Every member has an explicit value, so reordering lines keeps the numbers; the values run
    /// without gaps from -1 to 38.
    /// </summary>
    public enum ePASM_FUNCTIONS_RETURN
    {
        ePCU_ErrorUnknown               = -1,
        /// <summary>
        /// Zero is the only success value, and -1 above it is the only negative one.
        /// </summary>
        ePCU_SUCCESS                    = 0,
        ePCU_ErrorResourceNotFound      = 1,
        ePCU_ErrorFileNotFound          = 2,  
        ePCU_ErrorInBoxFile             = 3,
        ePCU_ErrorDTAFileProblem        = 4, 
        ePCU_ErrorResourceProblem       = 5, 
        ePCU_ErrorUserCanceled          = 6, 
        ePCU_ErrorAlreadyActivated      = 7, 
        ePCU_ErrorDecryptHash           = 8, 
        ePCU_ErrorAllocateMemory        = 9, 
        ePCU_ErrorEndOfData             = 10, 
        ePCU_ErrorActivationURLError    = 11, 
        ePCU_ErrorActivateFailed        = 12,
        ePCU_ErrorActivationExceeded    = 13, 
        ePCU_ErrorRegkeyDoesnotExist    = 14, 
        ePCU_ErrorCreateDispatch        = 15, 
        ePCU_ErrorAppUpdate             = 16, 
        ePCU_ErrorLicenseExpired        = 17, 
        ePCU_ErrorCorruptTrial          = 18, 
        ePCU_ErrorInvalidLicense        = 19,
        ePCU_ErrorNoAdminPermission     = 20,
        ePCU_ErrorCommunicationError    = 21,
        ePCU_ErrorDataInvalid           = 22,
        ePCU_ErrorSysError              = 23,
        ePCU_ErrorInvalidSerialNumber   = 24,
        ePCU_Updater_NotYet             = 25, 
        ePCU_Updater_Update             = 26, 

        ePCU_ErrorMoreData              = 27,

        ePCU_LICENSEFILE_E_CREATIONFAILURE = 28, 
        ePCU_LICENSEFILE_E_GENERIC      = 29,
        ePCU_LICENSEFILE_EXPIRED        = 30,

        ePCU_ERROR_NON_RENTAL           = 31, 
        ePCU_ERROR_NOT_WITHIN_WARNING_DAYS = 32,
        ePCU_RRROR_NO_MORE_LICENSE      = 33,
        ePCU_ErrorAuthenticationRequired = 34,
        ePCU_ErrorScheduleDowntime      = 35,
        ePCU_ErrorServerUnknownError    = 36,
        ePCU_ErrorShutdownRequired      = 37,
        /// <summary>
        /// Highest defined value; C# still allows casting any other integer to this enum, which
        /// then matches no named member.
        /// </summary>
        ePCU_ErrorServiceNotResponding  = 38,

    };
}
