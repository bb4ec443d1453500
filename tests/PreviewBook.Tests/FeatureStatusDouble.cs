/*
 * Stands in for the host's feature service in the plugin loader tests, which set
 * PluginLoader.PASMService to it so that registration asks it whether a plugin's feature is
 * enabled. Tests fill Statuses keyed by the plugin guid string, and FindFeatureStatus answers from
 * that table alone. Every other member throws NotSupportedException, so a test fails at once if
 * the loader calls anything else.
 */
using System;
using System.Collections.Generic;
using Cyrofen.GoldenGate.PluginCommon;

namespace PreviewBook.Tests
{
    /// <summary>
    /// Test double of the host's feature service: reports the status set per feature id; unknown ids are not found.
    /// </summary>
    internal class FeatureStatusDouble : IPASMService
    {
        /// <summary>
        /// Keys are matched with the dictionary's default ordinal comparer, so an id must be
        /// spelled exactly as the loader asks for it, including its case.
        /// </summary>
        public readonly Dictionary<string, ePASM_FEATURE_STATUS> Statuses = new Dictionary<string, ePASM_FEATURE_STATUS>();

        public bool FindFeatureStatus(string strFeatureID, out ePASM_FEATURE_STATUS featureStatus)
        {
            // An id that was never added returns false and leaves featureStatus at the enum's
            // default; the loader tests treat that answer as a plugin that must not be registered.
            return Statuses.TryGetValue(strFeatureID, out featureStatus);
        }

        public bool IsHasMessages(string subtypelevel1, string subtypelevel2) { throw new NotSupportedException(); }
        public bool IsCanInvokeResourceCenter() { throw new NotSupportedException(); }
        public ePASM_INVOKE_RSOURCE_CENTER CheckCanInvokeResourceCenter() { throw new NotSupportedException(); }
        public ePASM_INVOKE_RSOURCE_CENTER InvokeResourceCenter(string dowhat) { throw new NotSupportedException(); }
        public bool IsLearnMore(string appname) { throw new NotSupportedException(); }
        public bool IsDoMore(string appname, string whichpage) { throw new NotSupportedException(); }
        public bool IsGetMore(string appname, string whichpage) { throw new NotSupportedException(); }
        public bool IsAnyCustomMessage { get { throw new NotSupportedException(); } }
        public string GetCustomMessageTitle() { throw new NotSupportedException(); }
        public double GetCustomMessageDelayTime() { throw new NotSupportedException(); }
        public double GetCustomMessageShowTime() { throw new NotSupportedException(); }
        public string GetCustomMessageID() { throw new NotSupportedException(); }
        public void MarkCustomMessageAsReaded() { throw new NotSupportedException(); }
        public string SKUName { get { throw new NotSupportedException(); } }
        public bool FeatureInvoked(string strFeatureID) { throw new NotSupportedException(); }
        public ePASM_PCULicenseType GetLicenseType(string strAppSpecificProductID) { throw new NotSupportedException(); }
        public bool BuyProduct(string strAppSpecificProductID) { throw new NotSupportedException(); }
        public ePASM_PCUStatus GetStatus(string strAppSpecificProductID) { throw new NotSupportedException(); }
    }
}
