/*
 * Result, status and license type codes for PASM and PCU, plus feature visibility and progress
 * icon states.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// 括号权限管理器函数
    /// </summary>
    public enum ePASM_INVOKE_RSOURCE_CENTER
    {
        IRC_Success,
        IRC_Error_FID_GLOBAL_SHOW_CORELGUIDE,       ///< 函数功能需要显示CorelGuide,但是当前Application不支持此功能。
        IRC_Error                                   ///< 一般错误。
    }
    
    ///
    ///  PCU状态
    ///
    public enum ePASM_PCUStatus
    {
        /// <summary>
        /// With ePCUError at -1, ePCU_NonDefined becomes 0 and the rest count up, ending with
        /// ePCU_InvalidData at 5.
        /// </summary>
        ePCUError = -1,
        ePCU_NonDefined,
        ePCU_NotActivated,
        ePCU_NotExpired,
        ePCU_Expired,
        ePCU_Activated,
        ePCU_InvalidData
    }

    ///
    /// PCU证书类型
    ///

    public enum ePASM_PCULicenseType
    {
        eCorporate = 0,
        eRetail,
        eEducation,
        eUpgrade,
        eNotForResale,
        eBundleOEM,
        /// <summary>
        /// eOEM shares the value 5 with eBundleOEM, and eRental continues from it as 6.
        /// </summary>
        eOEM = eBundleOEM,
        eRental,
        ePCUTrialStart,
        eTryBeforeYouBuy,
        /// <summary>
        /// eTrial shares the value 8 with eTryBeforeYouBuy, so eTryAndDie is 9 and eInvalidType is
        /// 12.
        /// </summary>
        eTrial = eTryBeforeYouBuy,
        eTryAndDie,
        eTrialExtension,
        ePCUTrialEnd,
        eInvalidType
    }

    ///
    /// 功能项当前状态
    ///

    public enum ePASM_FEATURE_STATUS
    {
        ePCU_NotApplicable = -1,        ///< 成本授权强制服务器对该功能不起作用
        ePCU_Enabled = 0,               ///< 该功能可用
        ePCU_Disabled, ///< 该功能不可用且向用户显示为不可用
        ePCU_Hidden  ///< 该功能不可用且向用户显示为隐藏状态
    }


    /// <summary> 
    ///     展示Rsource center的UI进度条状态。
    /// </summary>
    public enum enumProgressIconState
    {
        /// <summary>
        /// Apart from NoProgress, each value is a distinct bit, though the enum has no Flags
        /// attribute.
        /// </summary>
        NoProgress = 0,         ///< 进度条处于非活动状态
        Indeterminate = 1,      ///< 正在显示进度，但是不确定整体进度状态
        Normal = 2,             ///< 正在显示进度，但是知道整体进度状态
        Error = 4,              ///< 显示进度，但是发生了一个错误
        Paused = 8              ///< 显示进度，但是进度暂停
    }

}
