using System.Windows.Controls;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// The header of the host's workspace, which shows the main title.
    /// </summary>
    public interface IHeaderController
    {
        string MainTitle { get; set; }

        bool IsMainTitleReadOnly { get; set; }

        ValidationRule MainTitleValidationRule { get; set; }
    }
}
