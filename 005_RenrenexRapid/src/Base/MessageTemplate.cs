
/*
 * Holds composite format strings for progress, result and prompt messages, to be filled by
 * string.Format through their numbered placeholders. The fields are public static and not
 * readonly, so any code can replace a template at run time, and every later use then sees the new
 * text.
 */
namespace Renrenex.Rapid.Base
{
    public class MessageTemplate
    {
        public MessageTemplate() { }

        public static string StartLoading = "Loading {0}...";
        public static string StartLoadingListing = "Loading {0} listing ...";
        /// <summary>
        /// Needs two arguments, the entity noun for {0} and the count for {1}; string.Format throws
        /// FormatException if fewer are supplied.
        /// </summary>
        public static string TotalNumberDisplayed = "Total number of {0} displayed: {1}";

        public static string StartLoadingDocument = "Loading {0} document ...";
        public static string FinishLoadingDocument = "Finished loading {0} document";
        public static string StartPrintingDocument = "Printing {0} document ...";
        public static string FinishPrintingDocument = "Finished printing {0} document";
        public static string StartExportingDocument = "Exporting {0} document ...";
        public static string FinishExportingDocument = "Finished exporting {0} document";

        /// <summary>
        /// Takes three arguments with a space before {2}, so an empty third argument leaves a
        /// trailing space; the WithoutName variant takes only two.
        /// </summary>
        public static string FinishLoadingEntityWithName = "Finished loading {0} - {1} {2}";
        public static string FinishLoadingEntityWithoutName = "Finished loading {0} - {1}";
        public static string ErrorLoadingEntity = "Error loading {0}. Check your connection.";

        public static string StartSaving = "Saving {0}...";
        public static string FinishSavingNoChange = "No saving occurred!  {0} was not changed.";
        public static string FinishSavingSuccess = "Save successful!";
        public static string FinishSavingFailed = "Save Failed.  Changes are NOT saved.  Please try again.";

        /// <summary>
        /// The ampersand marks the next letter as the access key in Windows menu text, so it is not
        /// shown literally.
        /// </summary>
        public static string SaveColumnProportions = "&Save column proportions for all printed {0}";
        public static string ClearColumnProportions = "&Clear column proportions for printed {0}";

        public static string StringMaxLengthRule = "This field has a maximum length of {0} characters";

        public static string InventoryInfo = "Inventory Info: {0}";
        public static string QtyIn = "Qty in {0}";
    }
}
