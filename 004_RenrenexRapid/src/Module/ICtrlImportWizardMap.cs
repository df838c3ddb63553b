namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// To provide a method to initiate the mapping of an import process and provide a method to
    /// return the mappings. Currently used to allow the user to specify which fields are - or should be -
    /// mapped to which property values before importing data.
    /// </summary>
    public interface ICtrlImportWizardMap
    {
        /// <summary>
        /// Returns the field mappings the user has set up in this step.
        /// </summary>
        IImpExpMapping GetMapping();

        // This is called after confirmatoin is received that data needs re-checking.
        void InitMappings(ImpExpManager.ImportResultCSV importResult);
    }
}
