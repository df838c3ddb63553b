/*
 * Shared contracts and enums: tree insert positions, text alignment, estimated weight and volume
 * display data with warning flags, and report settings built on an editable CSLA business object.
 * Only shapes are declared here, with no behavior.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Renrenex.Rapid.Base
{
    public enum NodeTreeInsertOperation
    {
        Previous, Next, Child, Tree,
    }

    /// <summary>
    /// Totals and per-container values arrive as ready-to-show strings, and the warning flags are
    /// kept apart from the text.
    /// </summary>
    public interface IEstimatedMetricsProvider
    {
		string EstimatedWeightDisplay { get; }
		string EstimatedVolumeDisplay { get; }
		List<string> EstimatedWeightByContainerDisplay { get; }
		List<string> EstimatedVolumeByContainerDisplay { get; }
		bool EstimatedWeightWarning { get; }
		bool EstimatedVolumeWarning { get; }
    }

    public interface IReportParam : Csla.Core.IEditableBusinessObject
    {
        void UpdateDataAfterLoading();
        bool IsAutoSave { get; set; }
        string ReportTitle { get; set; }
        string ReportDescription { get; set; }
        /// <summary>
        /// Nullable, so each of the three sort keys can be left unset, unlike GroupBy.
        /// </summary>
        int? SortBy1 { get; set; }
        int? SortBy2 { get; set; }
        int? SortBy3 { get; set; }
        int GroupBy { get; set; }
        bool IsLandscape { get; set; }
        void UpdateShownColumns(List<int> SelectedColumns);
        List<int> GetShownColumns();
        List<int> ShownSearchCriteria { get; set; }
        bool ShowFullOptions { get; set; }
        IReportParam CloneReportParam();
        IReportParam SaveReportParam();
        List<string> GetFilterByOptions();
        List<string> GetDefaultFilterByOptions();
    }

    /// <summary>
    /// Explicit values fix the integer each member casts to and from.
    /// </summary>
    public enum TextAlignment { Left = 0, Right = 1, Center = 2, }
}
