/*
 * A Windows Forms panel for one step of an import wizard, where 43 nullable combo boxes let the
 * user pick, from the fields of a parsed CSV file, the values an ImpExpMappingItem holds. The
 * constructor hands the combo boxes and their binding sources to FmImportWizard.SetBindingSources
 * and makes every box list CSVParseResult.CSVFieldMapping entries. InitMappings must run before
 * GetMapping: it points each listed binding source at the parse result's mapping list, fills a new
 * ImpExpMappingItem from that result and binds it. GetMapping then commits pending edits and
 * returns that same object through ICtrlImportWizardMap.
 */
namespace Renrenex.Rapid.Module
{
    using Renrenex.Rapid.Base;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Inlite.ClearImpexFramework;

    public partial class CtrlImportWizardMapItem : UserControl, ICtrlImportWizardMap
    {
        /// <summary>
        /// Designer-created list sources for the combo boxes; this class only touches the ones
        /// named in GetBindingSources, and InitMappings points all of those at one shared mapping
        /// list.
        /// </summary>
        private BindingSource bindingSource1;
        private BindingSource bindingSource10;
        private BindingSource bindingSource11;
        private BindingSource bindingSource12;
        private BindingSource bindingSource13;
        private BindingSource bindingSource14;
        private BindingSource bindingSource15;
        private BindingSource bindingSource16;
        private BindingSource bindingSource17;
        private BindingSource bindingSource18;
        private BindingSource bindingSource19;
        private BindingSource bindingSource2;
        private BindingSource bindingSource20;
        private BindingSource bindingSource21;
        private BindingSource bindingSource22;
        private BindingSource bindingSource23;
        private BindingSource bindingSource24;
        private BindingSource bindingSource25;
        private BindingSource bindingSource26;
        private BindingSource bindingSource27;
        private BindingSource bindingSource28;
        private BindingSource bindingSource29;
        private BindingSource bindingSource3;
        private BindingSource bindingSource30;
        private BindingSource bindingSource31;
        private BindingSource bindingSource32;
        private BindingSource bindingSource33;
        private BindingSource bindingSource34;
        private BindingSource bindingSource35;
        private BindingSource bindingSource36;
        private BindingSource bindingSource37;
        private BindingSource bindingSource38;
        private BindingSource bindingSource39;
        private BindingSource bindingSource4;
        private BindingSource bindingSource40;
        private BindingSource bindingSource41;
        private BindingSource bindingSource42;
        private BindingSource bindingSource43;
        private BindingSource bindingSource44;
        private BindingSource bindingSource45;
        private BindingSource bindingSource46;
        private BindingSource bindingSource5;
        private BindingSource bindingSource6;
        private BindingSource bindingSource7;
        private BindingSource bindingSource8;
        private BindingSource bindingSource9;
        /// <summary>
        /// Container for designer-created components; Dispose releases it when disposing.
        /// </summary>
        private IContainer components = null;
        private CtrlCustomPanel ctrlCustomPanel5;
        private CtrlCustomPanel ctrlCustomPanel6;
        private CtrlLineWithText ctrlLineWithText1;
        private CtrlLineWithText ctrlLineWithText2;
        private CtrlLineWithText ctrlLineWithText3;
        private CtrlLineWithText ctrlLineWithText4;
        private CtrlLineWithText ctrlLineWithText5;
        private CtrlLineWithText ctrlLineWithText6;
        private CtrlLineWithText ctrlLineWithText8;
        private Label ctrlLblCost;
        private CtrlNullableComboBox ctrlNullableComboBox1;
        private CtrlNullableComboBox ctrlNullableComboBox10;
        private CtrlNullableComboBox ctrlNullableComboBox11;
        private CtrlNullableComboBox ctrlNullableComboBox12;
        private CtrlNullableComboBox ctrlNullableComboBox13;
        private CtrlNullableComboBox ctrlNullableComboBox14;
        private CtrlNullableComboBox ctrlNullableComboBox15;
        private CtrlNullableComboBox ctrlNullableComboBox16;
        private CtrlNullableComboBox ctrlNullableComboBox17;
        private CtrlNullableComboBox ctrlNullableComboBox18;
        private CtrlNullableComboBox ctrlNullableComboBox19;
        private CtrlNullableComboBox ctrlNullableComboBox2;
        private CtrlNullableComboBox ctrlNullableComboBox20;
        private CtrlNullableComboBox ctrlNullableComboBox21;
        private CtrlNullableComboBox ctrlNullableComboBox22;
        private CtrlNullableComboBox ctrlNullableComboBox23;
        private CtrlNullableComboBox ctrlNullableComboBox24;
        private CtrlNullableComboBox ctrlNullableComboBox25;
        private CtrlNullableComboBox ctrlNullableComboBox26;
        private CtrlNullableComboBox ctrlNullableComboBox27;
        private CtrlNullableComboBox ctrlNullableComboBox28;
        private CtrlNullableComboBox ctrlNullableComboBox29;
        private CtrlNullableComboBox ctrlNullableComboBox3;
        private CtrlNullableComboBox ctrlNullableComboBox30;
        private CtrlNullableComboBox ctrlNullableComboBox31;
        private CtrlNullableComboBox ctrlNullableComboBox32;
        private CtrlNullableComboBox ctrlNullableComboBox33;
        private CtrlNullableComboBox ctrlNullableComboBox34;
        private CtrlNullableComboBox ctrlNullableComboBox35;
        private CtrlNullableComboBox ctrlNullableComboBox36;
        private CtrlNullableComboBox ctrlNullableComboBox37;
        private CtrlNullableComboBox ctrlNullableComboBox4;
        private CtrlNullableComboBox ctrlNullableComboBox40;
        private CtrlNullableComboBox ctrlNullableComboBox41;
        private CtrlNullableComboBox ctrlNullableComboBox42;
        private CtrlNullableComboBox ctrlNullableComboBox43;
        private CtrlNullableComboBox ctrlNullableComboBox44;
        private CtrlNullableComboBox ctrlNullableComboBox5;
        private CtrlNullableComboBox ctrlNullableComboBox6;
        private CtrlNullableComboBox ctrlNullableComboBox7;
        private CtrlNullableComboBox ctrlNullableComboBox8;
        private CtrlNullableComboBox ctrlNullableComboBox9;
        private CtrlNullableComboBox ctrlStyledComboBox1;
        /// <summary>
        /// Binding source for the mapping object itself; InitMappings rebinds it and GetMapping
        /// calls EndEdit on it.
        /// </summary>
        private BindingSource impExpMappingItemBindingSource;
        /// <summary>
        /// Stays null until InitMappings runs, and each call replaces it with a new instance.
        /// </summary>
        private ImpExpMappingItem mapping;
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label2;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label3;
        private Label label30;
        private Label label31;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label4;
        private Label label40;
        private Label label42;
        private Label label43;
        private Label label44;
        private Label label45;
        private Label label46;
        private Label label47;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private PictureBox pictureBox1;
        private TooltipBase visualTipProvider1;

        public CtrlImportWizardMapItem()
        {
            // Must come first, because the arrays built below read the designer fields and would
            // hold nulls before the controls exist.
            this.InitializeComponent();
            // Both arrays are built fresh on each call and have 43 entries in matching order, so
            // they arrive here position by position.
            FmImportWizard.SetBindingSources(this.GetComboBoxes(), this.GetBindingSources());
            // Called once, before the loop below gives every box CSVFieldMapping as its item type.
            CtrlNullableComboBox.FlushCachedType(typeof(CSVParseResult.CSVFieldMapping));
            foreach (CtrlNullableComboBox box in this.GetComboBoxes())
            {
                // DropDownList stops free typing, so a box can only hold an entry from its list or
                // the nullable box's empty choice.
                box.ItemType = typeof(CSVParseResult.CSVFieldMapping);
                box.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            // Runs after the boxes are configured, so the language update sees the finished
            // control.
            UILanguage.RegisterAndUpdateAll(this);
        }

        /// <summary>
        /// The order is fixed and not numeric: the styled box first, then boxes 3, 2, 1, 4 to 35,
        /// 40 to 44, and last 36 and 37. Position i matches position i of GetBindingSources, e.g.
        /// position 0 pairs ctrlStyledComboBox1 with bindingSource1 and position 1 pairs
        /// ctrlNullableComboBox3 with bindingSource4.
        /// </summary>
        private CtrlNullableComboBox[] GetComboBoxes()
        {
            return new CtrlNullableComboBox[] { this.ctrlStyledComboBox1, this.ctrlNullableComboBox3, this.ctrlNullableComboBox2, this.ctrlNullableComboBox1, this.ctrlNullableComboBox4, this.ctrlNullableComboBox5, this.ctrlNullableComboBox6, this.ctrlNullableComboBox7, this.ctrlNullableComboBox8, this.ctrlNullableComboBox9, this.ctrlNullableComboBox10, this.ctrlNullableComboBox11, this.ctrlNullableComboBox12, this.ctrlNullableComboBox13, this.ctrlNullableComboBox14, this.ctrlNullableComboBox15, this.ctrlNullableComboBox16, this.ctrlNullableComboBox17, this.ctrlNullableComboBox18, this.ctrlNullableComboBox19, this.ctrlNullableComboBox20, this.ctrlNullableComboBox21, this.ctrlNullableComboBox22, this.ctrlNullableComboBox23, this.ctrlNullableComboBox24, this.ctrlNullableComboBox25, this.ctrlNullableComboBox26, this.ctrlNullableComboBox27, this.ctrlNullableComboBox28, this.ctrlNullableComboBox29, this.ctrlNullableComboBox30, this.ctrlNullableComboBox31, this.ctrlNullableComboBox32, this.ctrlNullableComboBox33, this.ctrlNullableComboBox34, this.ctrlNullableComboBox35, this.ctrlNullableComboBox40, this.ctrlNullableComboBox41, this.ctrlNullableComboBox42, this.ctrlNullableComboBox43, this.ctrlNullableComboBox44, this.ctrlNullableComboBox36, this.ctrlNullableComboBox37 };
        }

        /// <summary>
        /// Lists sources 1, 4, 3, 2, then 5 to 36, 41 to 45, then 38 and 46, again 43 entries. When
        /// a box is added, removed or reordered, edit both arrays at the same position, or a box
        /// ends up beside the wrong source.
        /// </summary>
        private BindingSource[] GetBindingSources()
        {
            return new BindingSource[] { this.bindingSource1, this.bindingSource4, this.bindingSource3, this.bindingSource2, this.bindingSource5, this.bindingSource6, this.bindingSource7, this.bindingSource8, this.bindingSource9, this.bindingSource10, this.bindingSource11, this.bindingSource12, this.bindingSource13, this.bindingSource14, this.bindingSource15, this.bindingSource16, this.bindingSource17, this.bindingSource18, this.bindingSource19, this.bindingSource20, this.bindingSource21, this.bindingSource22, this.bindingSource23, this.bindingSource24, this.bindingSource25, this.bindingSource26, this.bindingSource27, this.bindingSource28, this.bindingSource29, this.bindingSource30, this.bindingSource31, this.bindingSource32, this.bindingSource33, this.bindingSource34, this.bindingSource35, this.bindingSource36, this.bindingSource41, this.bindingSource42, this.bindingSource43, this.bindingSource44, this.bindingSource45, this.bindingSource38, this.bindingSource46 };
        }

        /// <summary>
        /// Returns null if InitMappings has not run yet.
        /// </summary>
        public IImpExpMapping GetMapping()
        {
            // Pushes any value still being edited in a bound control into the mapping object;
            // without it the last change made before leaving the page could be missing from the
            // result.
            this.impExpMappingItemBindingSource.EndEdit();
            return this.mapping;
        }

        public void InitMappings(ImpExpManager.ImportResultCSV importResult)
        {
            // A new instance per call keeps values from an earlier import out of this one.
            this.mapping = new ImpExpMappingItem();
            // Every source gets the same Mappings list, so each combo box offers the same set of
            // CSV fields to choose from.
            foreach (BindingSource source in this.GetBindingSources())
            {
                source.DataSource = importResult.ParseResult.Mappings;
            }
            // Makes each box reload its items now that its source has new data; this happens
            // before the mapping is bound so the boxes already hold the entries its values refer
            // to.
            foreach (CtrlNullableComboBox box in this.GetComboBoxes())
            {
                box.RefreshDataSource();
            }
            // Fills the new mapping from the parse result before it is bound, so the bound boxes
            // show the fetched choices at once.
            this.mapping.FetchMappings(importResult.ParseResult);
            // Clearing the source first drops the binding to the previous mapping object;
            // assigning the new one then makes every bound control read its values again.
            this.impExpMappingItemBindingSource.DataSource = null;
            this.impExpMappingItemBindingSource.DataSource = this.mapping;
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer added nothing needing disposal, so the check
            // avoids a null call; the base call runs in every case.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
