using System;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Renrenex.Rapid.Module;
using CrystalDecisions.CrystalReports.Engine;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Utility class to centralise the loading and execution of a print manipulator
    /// </summary>
    public class PrintManipulatorLauncher
    {
        private PrintManipulatorLauncher()
        {
        }

        /// <summary>
        /// The logger is named after this class by reflection, so renaming the class renames its
        /// log category.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Given a ReportDocument (in the form of an .rpt file), and a populated
        /// business object, apply the template-specific alterations to
        /// the report so that it can be displayed and printed.
        /// </summary>
        public static void PrepareReport(ReportDocument rpt, PrtGenericDocBO bo)
        {
            // Call this first, to translate the labels using the current language settings
            I18NLabels(bo);

            // The stored template id is cast without checking. An id with no matching enum member
            // does not throw here, because GetManipulatorType falls back to the modern
            // manipulator.
            PrintManipulator pm = PrintManipulatorLauncher.GetManipulator((EnumPrintTemplate.Enums)CompanyPreferences.Instance.PrintTemplateId);

            // Load the data into the report object, ready for rendering or exporting
            pm.LoadDataAndTidyReport(rpt, bo);

            // Set the colours on the report first (before we change the fonts)
            pm.ChangeColours(rpt, bo, false, DocTemplateOptionsCacheListManager.GetCompanyPreferenceTemplateOptions());

            // Alter the look of the report (mostly fonts) in a template-specific way
            pm.ChangeFonts(rpt, false, DocTemplateOptionsCacheListManager.GetCompanyPreferenceTemplateOptions());
        }

        /// <summary>
        /// Get a concrete print manipulator based on the current system print template
        /// this will be PrintManipulatorClassic or PrintManipulatorModern most likely
        /// </summary>
        public static PrintManipulator GetManipulator()
        {
            // Uses the same company-preference lookup as PrepareReport, so both paths always pick
            // the same manipulator.
            return GetManipulator((EnumPrintTemplate.Enums)CompanyPreferences.Instance.PrintTemplateId);
        }

        /// <summary>
        /// Gets a concrete print manipulator based on the provided print template
        /// </summary>
        public static PrintManipulator GetManipulator(EnumPrintTemplate.Enums template)
        {
            // Find the manipulator class that matches the print template
            Type manipulatorType = PrintManipulatorLauncher.GetManipulatorType(template);

            // Create an instance of the manipulator, using reflection,
            // return it as a PrintManipulator object ready for use
            return (PrintManipulator)Activator.CreateInstance(manipulatorType);
        }

        /// <summary>
        /// Map the print template to its manipulator class, falling back to
        /// the modern manipulator for unknown templates
        /// </summary>
        private static Type GetManipulatorType(EnumPrintTemplate.Enums template)
        {
            // NOTE: When we add new templates, this method must be extended to cater for them
            switch (template)
            {
                // Every type returned must derive from PrintManipulator and have a public
                // parameterless constructor, because GetManipulator builds it with
                // Activator.CreateInstance.
                case EnumPrintTemplate.Enums.Modern:
                    return typeof(PrintManipulatorModern);
                case EnumPrintTemplate.Enums.Classic:
                    return typeof(PrintManipulatorClassic);
                case EnumPrintTemplate.Enums.Clean:
                    return typeof(PrintManipulatorClean);
            }

            // Any template not listed above also gets the modern manipulator, so an unknown value
            // never raises an error.
            return typeof(PrintManipulatorModern);
        }

        /// <summary>
        /// All the various columns in the print template db table can now contain I18N labels
        /// Translate them, using the current language settings before proceeding
        /// </summary>
        public static void I18NLabels(PrtGenericDocBO bo)
        {
            // Each label is treated as a resource key and overwritten in place. Null labels are
            // left alone. Running this a second time on the same object would pass
            // already-translated text back in as keys, and PrepareReport already calls it.
            if (bo.HdrEmailLbl != null) bo.HdrEmailLbl = LanguageHelper.GetResource(bo.HdrEmailLbl);
            if (bo.HdrTelLbl != null) bo.HdrTelLbl = LanguageHelper.GetResource(bo.HdrTelLbl);
            if (bo.HdrFaxLbl != null) bo.HdrFaxLbl = LanguageHelper.GetResource(bo.HdrFaxLbl);
            if (bo.HdrDocTitle != null) bo.HdrDocTitle = LanguageHelper.GetResource(bo.HdrDocTitle);
            if (bo.HdrBoxField1Lbl != null) bo.HdrBoxField1Lbl = LanguageHelper.GetResource(bo.HdrBoxField1Lbl);
            if (bo.HdrBoxField2Lbl != null) bo.HdrBoxField2Lbl = LanguageHelper.GetResource(bo.HdrBoxField2Lbl);
            if (bo.HdrBoxField3Lbl != null) bo.HdrBoxField3Lbl = LanguageHelper.GetResource(bo.HdrBoxField3Lbl);
            if (bo.HdrBoxField4Lbl != null) bo.HdrBoxField4Lbl = LanguageHelper.GetResource(bo.HdrBoxField4Lbl);
            if (bo.TopLeftAddrLbl != null) bo.TopLeftAddrLbl = LanguageHelper.GetResource(bo.TopLeftAddrLbl);
            if (bo.TopLeftAddr1Lbl != null) bo.TopLeftAddr1Lbl = LanguageHelper.GetResource(bo.TopLeftAddr1Lbl);
            if (bo.TopLeftAddr2Lbl != null) bo.TopLeftAddr2Lbl = LanguageHelper.GetResource(bo.TopLeftAddr2Lbl);
            if (bo.TopLeftAddr3Lbl != null) bo.TopLeftAddr3Lbl = LanguageHelper.GetResource(bo.TopLeftAddr3Lbl);
            if (bo.TopLeftAddr4Lbl != null) bo.TopLeftAddr4Lbl = LanguageHelper.GetResource(bo.TopLeftAddr4Lbl);
            if (bo.TopLeftAddr5Lbl != null) bo.TopLeftAddr5Lbl = LanguageHelper.GetResource(bo.TopLeftAddr5Lbl);
            if (bo.TopRightAddrLbl != null) bo.TopRightAddrLbl = LanguageHelper.GetResource(bo.TopRightAddrLbl);
            if (bo.TopRightAddr1Lbl != null) bo.TopRightAddr1Lbl = LanguageHelper.GetResource(bo.TopRightAddr1Lbl);
            if (bo.TopRightAddr2Lbl != null) bo.TopRightAddr2Lbl = LanguageHelper.GetResource(bo.TopRightAddr2Lbl);
            if (bo.TopRightAddr3Lbl != null) bo.TopRightAddr3Lbl = LanguageHelper.GetResource(bo.TopRightAddr3Lbl);
            if (bo.TopRightAddr4Lbl != null) bo.TopRightAddr4Lbl = LanguageHelper.GetResource(bo.TopRightAddr4Lbl);
            if (bo.TopRightAddr5Lbl != null) bo.TopRightAddr5Lbl = LanguageHelper.GetResource(bo.TopRightAddr5Lbl);
            if (bo.TopLeftMisc1Lbl != null) bo.TopLeftMisc1Lbl = LanguageHelper.GetResource(bo.TopLeftMisc1Lbl);
            if (bo.TopLeftMisc2Lbl != null) bo.TopLeftMisc2Lbl = LanguageHelper.GetResource(bo.TopLeftMisc2Lbl);
            if (bo.TopLeftMisc3Lbl != null) bo.TopLeftMisc3Lbl = LanguageHelper.GetResource(bo.TopLeftMisc3Lbl);
            if (bo.Top1RowTblCol1Hdr != null) bo.Top1RowTblCol1Hdr = LanguageHelper.GetResource(bo.Top1RowTblCol1Hdr);
            if (bo.Top2RowTblCol2Hdr != null) bo.Top2RowTblCol2Hdr = LanguageHelper.GetResource(bo.Top2RowTblCol2Hdr);
            if (bo.Top3RowTblCol3Hdr != null) bo.Top3RowTblCol3Hdr = LanguageHelper.GetResource(bo.Top3RowTblCol3Hdr);
            if (bo.Top4RowTblCol4Hdr != null) bo.Top4RowTblCol4Hdr = LanguageHelper.GetResource(bo.Top4RowTblCol4Hdr);
            // LineItems must not be null or the foreach throws, while an empty list is fine. Each
            // line's headers are translated on their own, so repeated headers are looked up once
            // per line.
            foreach (PrtGenericDocBOLine line in bo.LineItems)
            {
                if (line.Col1Hdr != null) line.Col1Hdr = LanguageHelper.GetResource(line.Col1Hdr);
                if (line.Col2Hdr != null) line.Col2Hdr = LanguageHelper.GetResource(line.Col2Hdr);
                if (line.Col3Hdr != null) line.Col3Hdr = LanguageHelper.GetResource(line.Col3Hdr);
                if (line.Col4Hdr != null) line.Col4Hdr = LanguageHelper.GetResource(line.Col4Hdr);
                if (line.Col5Hdr != null) line.Col5Hdr = LanguageHelper.GetResource(line.Col5Hdr);
                if (line.Col6Hdr != null) line.Col6Hdr = LanguageHelper.GetResource(line.Col6Hdr);
                if (line.Col7Hdr != null) line.Col7Hdr = LanguageHelper.GetResource(line.Col7Hdr);
                if (line.Col8Hdr != null) line.Col8Hdr = LanguageHelper.GetResource(line.Col8Hdr);
            }
            // The bottom labels follow the same rule: null values are skipped and anything else is
            // replaced by its translation.
            if (bo.BottomLeftMiscLbl != null) bo.BottomLeftMiscLbl = LanguageHelper.GetResource(bo.BottomLeftMiscLbl);
            if (bo.BottomLeftRemarksLbl != null) bo.BottomLeftRemarksLbl = LanguageHelper.GetResource(bo.BottomLeftRemarksLbl);
            if (bo.BottomRightTotal1Lbl != null) bo.BottomRightTotal1Lbl = LanguageHelper.GetResource(bo.BottomRightTotal1Lbl);
            if (bo.BottomRightTotal2Lbl != null) bo.BottomRightTotal2Lbl = LanguageHelper.GetResource(bo.BottomRightTotal2Lbl);
            if (bo.BottomRightTotal3Lbl != null) bo.BottomRightTotal3Lbl = LanguageHelper.GetResource(bo.BottomRightTotal3Lbl);
            if (bo.BottomRightTotal4Lbl != null) bo.BottomRightTotal4Lbl = LanguageHelper.GetResource(bo.BottomRightTotal4Lbl);
            if (bo.BottomRightTotalBold5Lbl != null) bo.BottomRightTotalBold5Lbl = LanguageHelper.GetResource(bo.BottomRightTotalBold5Lbl);
            if (bo.BottomRightTotal6Lbl != null) bo.BottomRightTotal6Lbl = LanguageHelper.GetResource(bo.BottomRightTotal6Lbl);
            if (bo.BottomRightTotal7Lbl != null) bo.BottomRightTotal7Lbl = LanguageHelper.GetResource(bo.BottomRightTotal7Lbl);
            if (bo.BottomRightTotalBold8Lbl != null) bo.BottomRightTotalBold8Lbl = LanguageHelper.GetResource(bo.BottomRightTotalBold8Lbl);
        }
    }
}
