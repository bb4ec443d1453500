using System;
using System.Diagnostics.CodeAnalysis;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// This service is for invoking learn more, what's new and official
    /// site in a uniform way.
    /// </summary>
    public interface IPASMService
    {
        bool IsHasMessages(string subtypelevel1, string subtypelevel2);

        bool IsCanInvokeResourceCenter();

        ePASM_INVOKE_RSOURCE_CENTER CheckCanInvokeResourceCenter();

        ePASM_INVOKE_RSOURCE_CENTER InvokeResourceCenter(string dowhat);

        [Obsolete("Please use IsHasMessages() instead of IsLearnMore()")]
        bool IsLearnMore(string appname);

        [Obsolete("Please use IsHasMessages() instead of IsDoMore()")]
        bool IsDoMore(string appname, string whichpage);

        [Obsolete("Please use IsHasMessages() instead of IsGetMore()")]
        bool IsGetMore(string appname, string whichpage);

        bool IsAnyCustomMessage { get;}

        string GetCustomMessageTitle();

        double GetCustomMessageDelayTime();

        double GetCustomMessageShowTime();

        string GetCustomMessageID();

        void MarkCustomMessageAsReaded();

        string SKUName { get; }

        /// <summary>
        /// "strFeatureID" is a string complied with the following rules.
        /// 
        /// Assume a function is specified as A.B.C:
        /// 1. Format string as A\B\C
        /// 2. If we need see whether B\C is configured for the function. use "B\C"
        /// 3. If we need see whether A\B\C is configured for the function. use "A\B\C"
        /// </summary>
        bool FindFeatureStatus(string strFeatureID, out ePASM_FEATURE_STATUS featureStatus);

        /// <summary>
        /// "strFeatureID" is a string complied with the following rules.
        /// 
        /// Assume a function is specified as A.B.C:
        /// 1. Format string as A\B\C
        /// 2. If we need see whether B\C is configured for the function. use "B\C"
        /// 3. If we need see whether A\B\C is configured for the function. use "A\B\C"
        /// </summary>
        bool FeatureInvoked(string strFeatureID);

        /// <summary>
        /// "strAppSpecificProductID" is an int string mapped with those
        /// internal apps, that's why VC and MO are different.
        /// 
        /// If it's a null string, we will use the predefined one of the
        /// current UI/DM. "1". This product ID is also used for Licensing pool share.
        /// </summary>
        ePASM_PCULicenseType GetLicenseType(string strAppSpecificProductID);

        /// <summary>
        /// "strAppSpecificProductID" is an int string mapped with those
        /// internal apps, that's why VC and MO are different.
        /// 
        /// If it's a null string, we will use the predefined one of the
        /// current UI/DM. "1". This product ID is also used for Licensing pool share.
        /// </summary>
        bool BuyProduct(string strAppSpecificProductID);

        /// <summary>
        /// If it's a null string, we will use the predefined one of the
        /// current UI/DM. "1". This product ID is also used for Licensing pool share.
        /// </summary>
        ePASM_PCUStatus GetStatus(string strAppSpecificProductID);
    }
}
