/*
 * Lets the user pick which parsed CSV columns supply the default and custom text/labels, and which
 * language the import uses. The constructor hands the two column combo boxes and their binding
 * sources to FmImportWizard.SetBindingSources and starts the language picker at the current
 * language. InitMappings must run with a parse result before GetMapping, since mapping stays null
 * until then.
 */
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using Inlite.ClearImpexFramework;

namespace Renrenex.Rapid.Module
{
    public partial class CtrlImportWizardMapLanguage : UserControl, ICtrlImportWizardMap
    {
        private ImpExpMappingLanguageResource mapping;

        /// <summary>
        /// Kept in the same order as GetBindingSources, so the box at each index pairs with the
        /// source at that index.
        /// </summary>
        private CtrlNullableComboBox[] GetComboBoxes()
        {
            return new CtrlNullableComboBox[] { ctrlNullableComboBox2, ctrlNullableComboBox3 };
        }
        private BindingSource[] GetBindingSources()
        {
            return new BindingSource[] { bindingSource2, bindingSource3 };
        }


        public CtrlImportWizardMapLanguage()
        {
            InitializeComponent();

            FmImportWizard.SetBindingSources(GetComboBoxes(), GetBindingSources());

            CtrlNullableComboBox.FlushCachedType(typeof(CSVParseResult.CSVFieldMapping));
            foreach (CtrlNullableComboBox ctrl in GetComboBoxes())
            {
                ctrl.ItemType = typeof(CSVParseResult.CSVFieldMapping);
                ctrl.DropDownStyle = ComboBoxStyle.DropDownList;
            }

            ctrlLanguage.Value = LanguageHelper.Instance.CurrentLanguage.LanguageId;

            UILanguage.RegisterAndUpdateAll(this);
        }

        public void InitMappings(ImpExpManager.ImportResultCSV importResult)
        {
            mapping = new ImpExpMappingLanguageResource();
            languageBindingSource.DataSource = LanguageHelper.Instance.CurrentLanguageList;

            foreach (BindingSource bs in GetBindingSources())
            {
                // Both combo boxes list the same parsed column mappings.
                bs.DataSource = importResult.ParseResult.Mappings;      // mapping list
            }

            foreach (CtrlNullableComboBox cb in GetComboBoxes())
            {
                cb.RefreshDataSource();
            }

            mapping.FetchMappings(importResult.ParseResult);
            impExpMappingLanguageBindingSource.DataSource = null;
            impExpMappingLanguageBindingSource.DataSource = mapping;


        }

        public IImpExpMapping GetMapping()
        {
            // Commits any pending combo box selection into mapping before it is returned.
            impExpMappingLanguageBindingSource.EndEdit();
            return mapping;
        }

        public int GetLanguage()
        {
            return (int)ctrlLanguage.Value;
        }
    }
}
