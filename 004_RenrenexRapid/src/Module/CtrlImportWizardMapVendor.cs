/*
 * Provides a wizard page where the user picks, for each vendor field, which parsed CSV column
 * supplies it. The constructor configures the drop-downs once, and InitMappings must be called
 * with a parse result before GetMapping, which otherwise returns null. Each combo lists the parsed
 * column mappings, shows their ImportHeader, and writes the chosen ImportIndex into a HeaderIndex
 * property of the mapping object through designer data bindings.
 */
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using System.Reflection;
using Inlite.ClearImpexFramework;

namespace Renrenex.Rapid.Module
{
    public partial class CtrlImportWizardMapVendor : UserControl, ICtrlImportWizardMap
    {

        /// <summary>
        /// The object the combos edit. It is null until InitMappings runs and is replaced on every
        /// call.
        /// </summary>
        ImpExpMappingVendor mapping;

        /// <summary>
        /// Every mapping drop-down on the page, in a new array per call. A combo added in the
        /// designer must also be listed here, or it is neither configured nor refreshed.
        /// </summary>
        private CtrlNullableComboBox[] GetComboBoxes()
        {
            return new CtrlNullableComboBox[]
            {
                ctrlStyledComboBox1,
                ctrlStyledComboBox2,
                ctrlNullableComboBox1,
                ctrlNullableComboBox2,
                ctrlNullableComboBox3,
                ctrlNullableComboBox4,
                ctrlNullableComboBox5,
                ctrlNullableComboBox6,
                ctrlNullableComboBox7,
                ctrlNullableComboBox8,
                ctrlNullableComboBox9,
                ctrlNullableComboBox10,
                ctrlNullableComboBox27,
                ctrlNullableComboBox30,
                ctrlNullableComboBox32,
                ctrlNullableComboBox33,
                ctrlNullableComboBox34,
                ctrlNullableComboBox11,
                ctrlNullableComboBox12,
                ctrlNullableComboBox13,
                ctrlNullableComboBox14,
                ctrlNullableComboBox15,
                ctrlNullableComboBox16,
                ctrlNullableComboBox17,
                ctrlNullableComboBox18,
                ctrlNullableComboBox19,
                ctrlNullableComboBox20,
                ctrlNullableComboBox21,
                ctrlNullableComboBox22,
                ctrlNullableComboBox23
            };
        }
        /// <summary>
        /// Every column-list source, in a new array per call. InitMappings points each one at the
        /// parsed column mappings.
        /// </summary>
        private BindingSource[] GetBindingSources()
        {
            return new BindingSource[]
            {
                bindingSource1,
                bindingSource2,
                bindingSource3,
                bindingSource4,
                bindingSource5,
                bindingSource6,
                bindingSource7,
                bindingSource8,
                bindingSource9,
                bindingSource10,
                bindingSource11,
                bindingSource12,
                bindingSource13,
                bindingSource14,
                bindingSource15,
                bindingSource16,
                bindingSource17,
                bindingSource18,
                bindingSource19,
                bindingSource20,
                bindingSource21,
                bindingSource22,
                bindingSource23,
                bindingSource24,
                bindingSource25,
                bindingSource29,
                bindingSource32,
                bindingSource33,
                bindingSource34,
                bindingSource35,
                bindingSource26
            };
        }

        public CtrlImportWizardMapVendor()
        {
            InitializeComponent();

            FmImportWizard.SetBindingSources(GetComboBoxes(), GetBindingSources());


            CtrlNullableComboBox.FlushCachedType(typeof(CSVParseResult.CSVFieldMapping));

            foreach (CtrlNullableComboBox cb in GetComboBoxes())
            {
                cb.ItemType = typeof(CSVParseResult.CSVFieldMapping);
                // DropDownList restricts the user to the listed columns, with no free text.
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
            }

            UILanguage.RegisterAndUpdateAll(this);
        }

        public void InitMappings(ImpExpManager.ImportResultCSV importResult)
        {
            // A fresh mapping on each call discards choices made for an earlier file.
            mapping = new ImpExpMappingVendor();

            foreach (BindingSource bs in GetBindingSources())
            {
                // All sources share one Mappings list, so every combo offers the same columns.
                bs.DataSource = importResult.ParseResult.Mappings;
            }


            foreach (CtrlNullableComboBox cb in GetComboBoxes())
            {
                // Reloads each combo's items now that its source holds real data.
                cb.RefreshDataSource();
            }

            // Filled only after the combos have their items, so the indices bound below can match
            // listed ImportIndex values.
            mapping.FetchMappings(importResult.ParseResult);

            // fire the ListChanged event!
            impExpMappingVendorBindingSource.DataSource = null;
            impExpMappingVendorBindingSource.DataSource = mapping;
        }

        public IImpExpMapping GetMapping()
        {
            // Commits any pending edit from the bound combos into mapping before it is handed out.
            impExpMappingVendorBindingSource.EndEdit();
            return mapping;
        }

    }
}
