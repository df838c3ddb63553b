/*
 * Lays out the product import mapping form, where each combo box binds a chosen CSV column's
 * ImportIndex to an ImpExpMappingItem header-index property.
 */
#region

using System;
using Renrenex.Rapid.Base;
using Inlite.ClearImpexFramework;

#endregion

namespace Renrenex.Rapid.Module
{
    public partial class CtrlImportWizardMapItem : System.Windows.Forms.UserControl, ICtrlImportWizardMap
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip12 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip13 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip14 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip15 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip16 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip17 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip18 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip19 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip20 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip21 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip22 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip23 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip24 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip25 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip26 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip27 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip28 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip29 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip30 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip31 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip32 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip33 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip34 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip35 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip36 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip37 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip38 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip39 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip40 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip41 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip42 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip43 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip44 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip45 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip46 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip47 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip48 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip49 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip50 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip51 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip52 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip53 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip54 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip55 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip56 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip57 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip58 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip59 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip60 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip61 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip62 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip63 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip64 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip65 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip66 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip67 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip68 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip69 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip70 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip71 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip72 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip73 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip74 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip75 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip76 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip77 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip78 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip79 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip80 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip81 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip82 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip83 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip84 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip85 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip86 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip87 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip88 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip89 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip90 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip91 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip92 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip93 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip94 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip95 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip96 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip visualTip97 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip98 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip99 = new Skybound.VisualTips.VisualTip();
            this.ctrlCustomPanel5 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ctrlCustomPanel6 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlNullableComboBox36 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.impExpMappingItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource38 = new System.Windows.Forms.BindingSource(this.components);
            this.label16 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox43 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource44 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox44 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource45 = new System.Windows.Forms.BindingSource(this.components);
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox9 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource10 = new System.Windows.Forms.BindingSource(this.components);
            this.label25 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox15 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource16 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox42 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource43 = new System.Windows.Forms.BindingSource(this.components);
            this.label26 = new System.Windows.Forms.Label();
            this.ctrlLineWithText8 = new Renrenex.Rapid.Base.CtrlLineWithText();
            this.label22 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox8 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource9 = new System.Windows.Forms.BindingSource(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox5 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource6 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox13 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource14 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox41 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource42 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox14 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource15 = new System.Windows.Forms.BindingSource(this.components);
            this.label44 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox16 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource17 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox40 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource41 = new System.Windows.Forms.BindingSource(this.components);
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox24 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource36 = new System.Windows.Forms.BindingSource(this.components);
            this.label23 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox35 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource35 = new System.Windows.Forms.BindingSource(this.components);
            this.label32 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox31 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource34 = new System.Windows.Forms.BindingSource(this.components);
            this.label31 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox29 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource33 = new System.Windows.Forms.BindingSource(this.components);
            this.label30 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox28 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource32 = new System.Windows.Forms.BindingSource(this.components);
            this.label29 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox27 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource31 = new System.Windows.Forms.BindingSource(this.components);
            this.label28 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox26 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource30 = new System.Windows.Forms.BindingSource(this.components);
            this.label27 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox25 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource29 = new System.Windows.Forms.BindingSource(this.components);
            this.label24 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox23 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource28 = new System.Windows.Forms.BindingSource(this.components);
            this.label20 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox22 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource23 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox21 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource22 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox20 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource21 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox19 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource20 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox18 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource19 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox17 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource18 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlLineWithText4 = new Renrenex.Rapid.Base.CtrlLineWithText();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox11 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource13 = new System.Windows.Forms.BindingSource(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.ctrlLineWithText3 = new Renrenex.Rapid.Base.CtrlLineWithText();
            this.ctrlNullableComboBox12 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource12 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlLineWithText2 = new Renrenex.Rapid.Base.CtrlLineWithText();
            this.label14 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox10 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource11 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox7 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource8 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox6 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource7 = new System.Windows.Forms.BindingSource(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ctrlLblCost = new System.Windows.Forms.Label();
            this.ctrlLineWithText5 = new Renrenex.Rapid.Base.CtrlLineWithText();
            this.ctrlNullableComboBox4 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource5 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox3 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource4 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox2 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox1 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.label40 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox30 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource24 = new System.Windows.Forms.BindingSource(this.components);
            this.label34 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox32 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource27 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox33 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource26 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox34 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource25 = new System.Windows.Forms.BindingSource(this.components);
            this.label33 = new System.Windows.Forms.Label();
            this.ctrlLineWithText1 = new Renrenex.Rapid.Base.CtrlLineWithText();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.ctrlStyledComboBox1 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlLineWithText6 = new Renrenex.Rapid.Base.CtrlLineWithText();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.bindingSource40 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource39 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource37 = new System.Windows.Forms.BindingSource(this.components);
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.ctrlNullableComboBox37 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.bindingSource46 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlCustomPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ctrlCustomPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.impExpMappingItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource46)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlCustomPanel5
            // 
            this.ctrlCustomPanel5.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel5.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel5.BorderColor = System.Drawing.Color.DarkGray;
            this.ctrlCustomPanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel5.Controls.Add(this.pictureBox1);
            this.ctrlCustomPanel5.Controls.Add(this.ctrlCustomPanel6);
            this.ctrlCustomPanel5.Controls.Add(this.label1);
            this.ctrlCustomPanel5.Controls.Add(this.label9);
            this.ctrlCustomPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel5.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel5.Name = "ctrlCustomPanel5";
            this.ctrlCustomPanel5.Size = new System.Drawing.Size(484, 532);
            this.ctrlCustomPanel5.StickyParent = null;
            this.ctrlCustomPanel5.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel5, visualTip1);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_General_importdata;
            this.pictureBox1.Location = new System.Drawing.Point(15, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 393;
            this.pictureBox1.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.pictureBox1, visualTip2);
            // 
            // ctrlCustomPanel6
            // 
            this.ctrlCustomPanel6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlCustomPanel6.AutoScroll = true;
            this.ctrlCustomPanel6.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel6.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox37);
            this.ctrlCustomPanel6.Controls.Add(this.label35);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox36);
            this.ctrlCustomPanel6.Controls.Add(this.label16);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox43);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox44);
            this.ctrlCustomPanel6.Controls.Add(this.label46);
            this.ctrlCustomPanel6.Controls.Add(this.label47);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox9);
            this.ctrlCustomPanel6.Controls.Add(this.label25);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox15);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox42);
            this.ctrlCustomPanel6.Controls.Add(this.label26);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlLineWithText8);
            this.ctrlCustomPanel6.Controls.Add(this.label22);
            this.ctrlCustomPanel6.Controls.Add(this.label13);
            this.ctrlCustomPanel6.Controls.Add(this.label21);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox8);
            this.ctrlCustomPanel6.Controls.Add(this.label7);
            this.ctrlCustomPanel6.Controls.Add(this.label45);
            this.ctrlCustomPanel6.Controls.Add(this.label6);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox5);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox13);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox41);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox14);
            this.ctrlCustomPanel6.Controls.Add(this.label44);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox16);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox40);
            this.ctrlCustomPanel6.Controls.Add(this.label43);
            this.ctrlCustomPanel6.Controls.Add(this.label42);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox24);
            this.ctrlCustomPanel6.Controls.Add(this.label23);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox35);
            this.ctrlCustomPanel6.Controls.Add(this.label32);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox31);
            this.ctrlCustomPanel6.Controls.Add(this.label31);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox29);
            this.ctrlCustomPanel6.Controls.Add(this.label30);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox28);
            this.ctrlCustomPanel6.Controls.Add(this.label29);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox27);
            this.ctrlCustomPanel6.Controls.Add(this.label28);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox26);
            this.ctrlCustomPanel6.Controls.Add(this.label27);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox25);
            this.ctrlCustomPanel6.Controls.Add(this.label24);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox23);
            this.ctrlCustomPanel6.Controls.Add(this.label20);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox22);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox21);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox20);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox19);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox18);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox17);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlLineWithText4);
            this.ctrlCustomPanel6.Controls.Add(this.label18);
            this.ctrlCustomPanel6.Controls.Add(this.label17);
            this.ctrlCustomPanel6.Controls.Add(this.label15);
            this.ctrlCustomPanel6.Controls.Add(this.label12);
            this.ctrlCustomPanel6.Controls.Add(this.label19);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox11);
            this.ctrlCustomPanel6.Controls.Add(this.label5);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlLineWithText3);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox12);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlLineWithText2);
            this.ctrlCustomPanel6.Controls.Add(this.label14);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox10);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox7);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox6);
            this.ctrlCustomPanel6.Controls.Add(this.label4);
            this.ctrlCustomPanel6.Controls.Add(this.label10);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlLblCost);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlLineWithText5);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox4);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox3);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox2);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox1);
            this.ctrlCustomPanel6.Controls.Add(this.label40);
            this.ctrlCustomPanel6.Controls.Add(this.label11);
            this.ctrlCustomPanel6.Controls.Add(this.label8);
            this.ctrlCustomPanel6.Controls.Add(this.label3);
            this.ctrlCustomPanel6.Controls.Add(this.label2);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox30);
            this.ctrlCustomPanel6.Controls.Add(this.label34);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox32);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox33);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox34);
            this.ctrlCustomPanel6.Controls.Add(this.label33);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlLineWithText1);
            this.ctrlCustomPanel6.Controls.Add(this.label36);
            this.ctrlCustomPanel6.Controls.Add(this.label37);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlStyledComboBox1);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlLineWithText6);
            this.ctrlCustomPanel6.Location = new System.Drawing.Point(18, 89);
            this.ctrlCustomPanel6.Name = "ctrlCustomPanel6";
            this.ctrlCustomPanel6.Size = new System.Drawing.Size(433, 440);
            this.ctrlCustomPanel6.StickyParent = null;
            this.ctrlCustomPanel6.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel6, visualTip3);
            // 
            // ctrlNullableComboBox36
            // 
            this.ctrlNullableComboBox36.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox36.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox36.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox36.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "PicturePathHeaderIndex", true));
            this.ctrlNullableComboBox36.DataSource = this.bindingSource38;
            this.ctrlNullableComboBox36.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox36.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox36.FormattingEnabled = true;
            this.ctrlNullableComboBox36.ItemType = null;
            this.ctrlNullableComboBox36.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox36.Location = new System.Drawing.Point(144, 1255);
            this.ctrlNullableComboBox36.Name = "ctrlNullableComboBox36";
            this.ctrlNullableComboBox36.Nullable = true;
            this.ctrlNullableComboBox36.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox36.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox36.SeparatorMargin = 1;
            this.ctrlNullableComboBox36.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox36.SeparatorWidth = 1;
            this.ctrlNullableComboBox36.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox36.TabIndex = 41;
            this.ctrlNullableComboBox36.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox36, visualTip4);
            // 
            // impExpMappingItemBindingSource
            // 
            this.impExpMappingItemBindingSource.DataSource = typeof(Renrenex.Rapid.Module.ImpExpMappingItem);
            // 
            // bindingSource38
            // 
            this.bindingSource38.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label16
            // 
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label16.Location = new System.Drawing.Point(12, 1258);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(125, 15);
            this.label16.TabIndex = 409;
            this.label16.Text = "Picture Path";
            visualTip5.Text = "The file location to import pictures from.  This needs to be a local file, not a" +
                    " web URL.";
            this.visualTipProvider1.SetVisualTip(this.label16, visualTip5);
            // 
            // ctrlNullableComboBox43
            // 
            this.ctrlNullableComboBox43.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox43.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox43.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox43.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "PoUomRatioHeaderIndex", true));
            this.ctrlNullableComboBox43.DataSource = this.bindingSource44;
            this.ctrlNullableComboBox43.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox43.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox43.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox43.FormattingEnabled = true;
            this.ctrlNullableComboBox43.ItemType = null;
            this.ctrlNullableComboBox43.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox43.Location = new System.Drawing.Point(144, 766);
            this.ctrlNullableComboBox43.Name = "ctrlNullableComboBox43";
            this.ctrlNullableComboBox43.Nullable = true;
            this.ctrlNullableComboBox43.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox43.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox43.SeparatorMargin = 1;
            this.ctrlNullableComboBox43.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox43.SeparatorWidth = 1;
            this.ctrlNullableComboBox43.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox43.TabIndex = 24;
            this.ctrlNullableComboBox43.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox43, visualTip6);
            // 
            // bindingSource44
            // 
            this.bindingSource44.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox44
            // 
            this.ctrlNullableComboBox44.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox44.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox44.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox44.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "PoUomRatioStdHeaderIndex", true));
            this.ctrlNullableComboBox44.DataSource = this.bindingSource45;
            this.ctrlNullableComboBox44.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox44.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox44.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox44.FormattingEnabled = true;
            this.ctrlNullableComboBox44.ItemType = null;
            this.ctrlNullableComboBox44.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox44.Location = new System.Drawing.Point(144, 791);
            this.ctrlNullableComboBox44.Name = "ctrlNullableComboBox44";
            this.ctrlNullableComboBox44.Nullable = true;
            this.ctrlNullableComboBox44.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox44.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox44.SeparatorMargin = 1;
            this.ctrlNullableComboBox44.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox44.SeparatorWidth = 1;
            this.ctrlNullableComboBox44.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox44.TabIndex = 25;
            this.ctrlNullableComboBox44.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox44, visualTip7);
            // 
            // bindingSource45
            // 
            this.bindingSource45.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label46
            // 
            this.label46.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label46.Location = new System.Drawing.Point(12, 794);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(125, 15);
            this.label46.TabIndex = 408;
            this.label46.Text = "Purchasing UoM Ratio 2";
            visualTip8.Text = "This is the conversion factor between the Purchasing UoM and the Standard UoM.  " +
                    "e.g. for 1 Purchasing UoM = 12 Standard UoM, set this to 12.";
            this.visualTipProvider1.SetVisualTip(this.label46, visualTip8);
            // 
            // label47
            // 
            this.label47.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label47.Location = new System.Drawing.Point(12, 769);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(125, 15);
            this.label47.TabIndex = 407;
            this.label47.Text = "Purchasing UoM Ratio 1";
            visualTip9.Text = "This is the conversion factor between the Purchasing UoM and the Standard UoM.  " +
                    "e.g. for 1 Purchasing UoM = 12 Standard UoM, set this to 1.";
            this.visualTipProvider1.SetVisualTip(this.label47, visualTip9);
            // 
            // ctrlNullableComboBox9
            // 
            this.ctrlNullableComboBox9.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox9.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox9.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox9.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "DefaultSublocationHeaderIndex", true));
            this.ctrlNullableComboBox9.DataSource = this.bindingSource10;
            this.ctrlNullableComboBox9.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox9.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox9.FormattingEnabled = true;
            this.ctrlNullableComboBox9.ItemType = null;
            this.ctrlNullableComboBox9.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox9.Location = new System.Drawing.Point(144, 591);
            this.ctrlNullableComboBox9.Name = "ctrlNullableComboBox9";
            this.ctrlNullableComboBox9.Nullable = true;
            this.ctrlNullableComboBox9.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox9.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox9.SeparatorMargin = 1;
            this.ctrlNullableComboBox9.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox9.SeparatorWidth = 1;
            this.ctrlNullableComboBox9.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox9.TabIndex = 18;
            this.ctrlNullableComboBox9.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox9, visualTip10);
            // 
            // bindingSource10
            // 
            this.bindingSource10.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label25
            // 
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label25.Location = new System.Drawing.Point(12, 568);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(125, 15);
            this.label25.TabIndex = 331;
            this.label25.Text = "Default Location";
            visualTip11.Text = "This is the default primary location where you want to store this product.";
            this.visualTipProvider1.SetVisualTip(this.label25, visualTip11);
            // 
            // ctrlNullableComboBox15
            // 
            this.ctrlNullableComboBox15.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox15.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox15.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox15.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "ProductHeightHeaderIndex", true));
            this.ctrlNullableComboBox15.DataSource = this.bindingSource16;
            this.ctrlNullableComboBox15.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox15.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox15.FormattingEnabled = true;
            this.ctrlNullableComboBox15.ItemType = null;
            this.ctrlNullableComboBox15.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox15.Location = new System.Drawing.Point(144, 892);
            this.ctrlNullableComboBox15.Name = "ctrlNullableComboBox15";
            this.ctrlNullableComboBox15.Nullable = true;
            this.ctrlNullableComboBox15.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox15.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox15.SeparatorMargin = 1;
            this.ctrlNullableComboBox15.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox15.SeparatorWidth = 1;
            this.ctrlNullableComboBox15.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox15.TabIndex = 28;
            this.ctrlNullableComboBox15.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox15, visualTip12);
            // 
            // bindingSource16
            // 
            this.bindingSource16.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox42
            // 
            this.ctrlNullableComboBox42.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox42.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox42.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox42.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "LastPurchaseCostHeaderIndex", true));
            this.ctrlNullableComboBox42.DataSource = this.bindingSource43;
            this.ctrlNullableComboBox42.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox42.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox42.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox42.FormattingEnabled = true;
            this.ctrlNullableComboBox42.ItemType = null;
            this.ctrlNullableComboBox42.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox42.Location = new System.Drawing.Point(144, 356);
            this.ctrlNullableComboBox42.Name = "ctrlNullableComboBox42";
            this.ctrlNullableComboBox42.Nullable = true;
            this.ctrlNullableComboBox42.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox42.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox42.SeparatorMargin = 1;
            this.ctrlNullableComboBox42.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox42.SeparatorWidth = 1;
            this.ctrlNullableComboBox42.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox42.TabIndex = 10;
            this.ctrlNullableComboBox42.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox42, visualTip13);
            // 
            // bindingSource43
            // 
            this.bindingSource43.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label26
            // 
            this.label26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label26.Location = new System.Drawing.Point(12, 594);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(125, 15);
            this.label26.TabIndex = 332;
            this.label26.Text = "Default Sublocation";
            visualTip14.Text = "This is the default sublocation where you want to store this product.";
            this.visualTipProvider1.SetVisualTip(this.label26, visualTip14);
            // 
            // ctrlLineWithText8
            // 
            this.ctrlLineWithText8.Caption = "Measurements";
            this.ctrlLineWithText8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLineWithText8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlLineWithText8.LineColor = System.Drawing.Color.DimGray;
            this.ctrlLineWithText8.Location = new System.Drawing.Point(15, 818);
            this.ctrlLineWithText8.Name = "ctrlLineWithText8";
            this.ctrlLineWithText8.Size = new System.Drawing.Size(294, 17);
            this.ctrlLineWithText8.TabIndex = 355;
            this.ctrlLineWithText8.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.ctrlLineWithText8, visualTip15);
            // 
            // label22
            // 
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label22.Location = new System.Drawing.Point(12, 845);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(125, 15);
            this.label22.TabIndex = 357;
            this.label22.Text = "Length";
            visualTip16.Text = "This is the length of a single unit of this product.";
            this.visualTipProvider1.SetVisualTip(this.label22, visualTip16);
            // 
            // label13
            // 
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label13.Location = new System.Drawing.Point(12, 487);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(125, 15);
            this.label13.TabIndex = 319;
            this.label13.Text = "Barcode";
            visualTip17.Text = "This is the barcode of the product.";
            this.visualTipProvider1.SetVisualTip(this.label13, visualTip17);
            // 
            // label21
            // 
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label21.Location = new System.Drawing.Point(12, 870);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(125, 15);
            this.label21.TabIndex = 358;
            this.label21.Text = "Width";
            visualTip18.Text = "This is the width of a single unit of this product.";
            this.visualTipProvider1.SetVisualTip(this.label21, visualTip18);
            // 
            // ctrlNullableComboBox8
            // 
            this.ctrlNullableComboBox8.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox8.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox8.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox8.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "DefaultLocationIdHeaderIndex", true));
            this.ctrlNullableComboBox8.DataSource = this.bindingSource9;
            this.ctrlNullableComboBox8.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox8.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox8.FormattingEnabled = true;
            this.ctrlNullableComboBox8.ItemType = null;
            this.ctrlNullableComboBox8.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox8.Location = new System.Drawing.Point(144, 565);
            this.ctrlNullableComboBox8.Name = "ctrlNullableComboBox8";
            this.ctrlNullableComboBox8.Nullable = true;
            this.ctrlNullableComboBox8.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox8.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox8.SeparatorMargin = 1;
            this.ctrlNullableComboBox8.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox8.SeparatorWidth = 1;
            this.ctrlNullableComboBox8.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox8.TabIndex = 17;
            this.ctrlNullableComboBox8.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox8, visualTip19);
            // 
            // bindingSource9
            // 
            this.bindingSource9.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label7
            // 
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label7.Location = new System.Drawing.Point(12, 895);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(125, 15);
            this.label7.TabIndex = 359;
            this.label7.Text = "Height";
            visualTip20.Text = "This is the height of a single unit of this product.";
            this.visualTipProvider1.SetVisualTip(this.label7, visualTip20);
            // 
            // label45
            // 
            this.label45.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label45.Location = new System.Drawing.Point(12, 359);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(125, 15);
            this.label45.TabIndex = 404;
            this.label45.Text = "Last Purchase Cost";
            visualTip21.Text = "The Cost per unit stored the last time a purchase order was completed.  This is u" +
                    "sually automatically set by inFlow.  Leave this blank unless you specifically int" +
                    "end to change it.";
            this.visualTipProvider1.SetVisualTip(this.label45, visualTip21);
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label6.Location = new System.Drawing.Point(12, 920);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(125, 15);
            this.label6.TabIndex = 360;
            this.label6.Text = "Weight";
            visualTip22.Text = "This is the weight of a single unit of this product.";
            this.visualTipProvider1.SetVisualTip(this.label6, visualTip22);
            // 
            // ctrlNullableComboBox5
            // 
            this.ctrlNullableComboBox5.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox5.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox5.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox5.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "BarCodeHeaderIndex", true));
            this.ctrlNullableComboBox5.DataSource = this.bindingSource6;
            this.ctrlNullableComboBox5.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox5.FormattingEnabled = true;
            this.ctrlNullableComboBox5.ItemType = null;
            this.ctrlNullableComboBox5.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox5.Location = new System.Drawing.Point(144, 484);
            this.ctrlNullableComboBox5.Name = "ctrlNullableComboBox5";
            this.ctrlNullableComboBox5.Nullable = true;
            this.ctrlNullableComboBox5.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox5.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox5.SeparatorMargin = 1;
            this.ctrlNullableComboBox5.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox5.SeparatorWidth = 1;
            this.ctrlNullableComboBox5.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox5.TabIndex = 14;
            this.ctrlNullableComboBox5.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox5, visualTip23);
            // 
            // bindingSource6
            // 
            this.bindingSource6.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox13
            // 
            this.ctrlNullableComboBox13.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox13.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox13.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox13.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "ProductLengthHeaderIndex", true));
            this.ctrlNullableComboBox13.DataSource = this.bindingSource14;
            this.ctrlNullableComboBox13.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox13.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox13.FormattingEnabled = true;
            this.ctrlNullableComboBox13.ItemType = null;
            this.ctrlNullableComboBox13.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox13.Location = new System.Drawing.Point(144, 842);
            this.ctrlNullableComboBox13.Name = "ctrlNullableComboBox13";
            this.ctrlNullableComboBox13.Nullable = true;
            this.ctrlNullableComboBox13.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox13.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox13.SeparatorMargin = 1;
            this.ctrlNullableComboBox13.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox13.SeparatorWidth = 1;
            this.ctrlNullableComboBox13.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox13.TabIndex = 26;
            this.ctrlNullableComboBox13.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox13, visualTip24);
            // 
            // bindingSource14
            // 
            this.bindingSource14.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox41
            // 
            this.ctrlNullableComboBox41.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox41.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox41.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox41.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "AverageCostHeaderIndex", true));
            this.ctrlNullableComboBox41.DataSource = this.bindingSource42;
            this.ctrlNullableComboBox41.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox41.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox41.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox41.FormattingEnabled = true;
            this.ctrlNullableComboBox41.ItemType = null;
            this.ctrlNullableComboBox41.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox41.Location = new System.Drawing.Point(144, 329);
            this.ctrlNullableComboBox41.Name = "ctrlNullableComboBox41";
            this.ctrlNullableComboBox41.Nullable = true;
            this.ctrlNullableComboBox41.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox41.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox41.SeparatorMargin = 1;
            this.ctrlNullableComboBox41.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox41.SeparatorWidth = 1;
            this.ctrlNullableComboBox41.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox41.TabIndex = 9;
            this.ctrlNullableComboBox41.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox41, visualTip25);
            // 
            // bindingSource42
            // 
            this.bindingSource42.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox14
            // 
            this.ctrlNullableComboBox14.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox14.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox14.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox14.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "ProductWidthHeaderIndex", true));
            this.ctrlNullableComboBox14.DataSource = this.bindingSource15;
            this.ctrlNullableComboBox14.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox14.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox14.FormattingEnabled = true;
            this.ctrlNullableComboBox14.ItemType = null;
            this.ctrlNullableComboBox14.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox14.Location = new System.Drawing.Point(144, 867);
            this.ctrlNullableComboBox14.Name = "ctrlNullableComboBox14";
            this.ctrlNullableComboBox14.Nullable = true;
            this.ctrlNullableComboBox14.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox14.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox14.SeparatorMargin = 1;
            this.ctrlNullableComboBox14.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox14.SeparatorWidth = 1;
            this.ctrlNullableComboBox14.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox14.TabIndex = 27;
            this.ctrlNullableComboBox14.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox14, visualTip26);
            // 
            // bindingSource15
            // 
            this.bindingSource15.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label44
            // 
            this.label44.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label44.Location = new System.Drawing.Point(12, 332);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(125, 15);
            this.label44.TabIndex = 402;
            this.label44.Text = "Moving Average Cost";
            visualTip27.Text = "The Moving Average Cost per unit.  This is usually automatically calculated by i" +
                    "nFlow.  Leave this blank unless you specifically intend to change this cost.";
            this.visualTipProvider1.SetVisualTip(this.label44, visualTip27);
            // 
            // ctrlNullableComboBox16
            // 
            this.ctrlNullableComboBox16.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox16.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox16.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox16.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "ProductWeightHeaderIndex", true));
            this.ctrlNullableComboBox16.DataSource = this.bindingSource17;
            this.ctrlNullableComboBox16.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox16.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox16.FormattingEnabled = true;
            this.ctrlNullableComboBox16.ItemType = null;
            this.ctrlNullableComboBox16.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox16.Location = new System.Drawing.Point(144, 917);
            this.ctrlNullableComboBox16.Name = "ctrlNullableComboBox16";
            this.ctrlNullableComboBox16.Nullable = true;
            this.ctrlNullableComboBox16.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox16.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox16.SeparatorMargin = 1;
            this.ctrlNullableComboBox16.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox16.SeparatorWidth = 1;
            this.ctrlNullableComboBox16.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox16.TabIndex = 29;
            this.ctrlNullableComboBox16.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox16, visualTip28);
            // 
            // bindingSource17
            // 
            this.bindingSource17.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox40
            // 
            this.ctrlNullableComboBox40.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox40.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox40.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox40.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "CostingMethodHeaderIndex", true));
            this.ctrlNullableComboBox40.DataSource = this.bindingSource41;
            this.ctrlNullableComboBox40.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox40.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox40.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox40.FormattingEnabled = true;
            this.ctrlNullableComboBox40.ItemType = null;
            this.ctrlNullableComboBox40.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox40.Location = new System.Drawing.Point(144, 280);
            this.ctrlNullableComboBox40.Name = "ctrlNullableComboBox40";
            this.ctrlNullableComboBox40.Nullable = true;
            this.ctrlNullableComboBox40.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox40.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox40.SeparatorMargin = 1;
            this.ctrlNullableComboBox40.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox40.SeparatorWidth = 1;
            this.ctrlNullableComboBox40.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox40.TabIndex = 7;
            this.ctrlNullableComboBox40.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox40, visualTip29);
            // 
            // bindingSource41
            // 
            this.bindingSource41.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label43
            // 
            this.label43.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label43.Location = new System.Drawing.Point(12, 283);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(125, 15);
            this.label43.TabIndex = 400;
            this.label43.Text = "Costing Method";
            visualTip30.Text = "The method used for cost tracking.  This isn\'t the same as the vendor\'s price, a" +
                    "s it can include shipping costs, customs, etc.  Can be \"Manual\" (1), \"Moving A" +
                    "verage\" (2), or \"Last Purchase\" (3).";
            this.visualTipProvider1.SetVisualTip(this.label43, visualTip30);
            // 
            // label42
            // 
            this.label42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label42.Location = new System.Drawing.Point(12, 438);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(125, 15);
            this.label42.TabIndex = 398;
            this.label42.Text = "Vendor Price";
            visualTip31.Text = "This is the price per Purchasing UOM that the Last Vendor charges you for this pr" +
                    "oduct.";
            this.visualTipProvider1.SetVisualTip(this.label42, visualTip31);
            // 
            // ctrlNullableComboBox24
            // 
            this.ctrlNullableComboBox24.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox24.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox24.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox24.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "IsActiveHeaderIndex", true));
            this.ctrlNullableComboBox24.DataSource = this.bindingSource36;
            this.ctrlNullableComboBox24.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox24.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox24.FormattingEnabled = true;
            this.ctrlNullableComboBox24.ItemType = null;
            this.ctrlNullableComboBox24.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox24.Location = new System.Drawing.Point(144, 1282);
            this.ctrlNullableComboBox24.Name = "ctrlNullableComboBox24";
            this.ctrlNullableComboBox24.Nullable = true;
            this.ctrlNullableComboBox24.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox24.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox24.SeparatorMargin = 1;
            this.ctrlNullableComboBox24.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox24.SeparatorWidth = 1;
            this.ctrlNullableComboBox24.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox24.TabIndex = 42;
            this.ctrlNullableComboBox24.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox24, visualTip32);
            // 
            // bindingSource36
            // 
            this.bindingSource36.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label23
            // 
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label23.Location = new System.Drawing.Point(12, 1286);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(125, 15);
            this.label23.TabIndex = 389;
            this.label23.Text = "Is Active";
            visualTip33.Text = "Whether or not this product is active and will usually be shown in inFlow.";
            this.visualTipProvider1.SetVisualTip(this.label23, visualTip33);
            // 
            // ctrlNullableComboBox35
            // 
            this.ctrlNullableComboBox35.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox35.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox35.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox35.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "Custom10HeaderIndex", true));
            this.ctrlNullableComboBox35.DataSource = this.bindingSource35;
            this.ctrlNullableComboBox35.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox35.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox35.FormattingEnabled = true;
            this.ctrlNullableComboBox35.ItemType = null;
            this.ctrlNullableComboBox35.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox35.Location = new System.Drawing.Point(144, 1228);
            this.ctrlNullableComboBox35.Name = "ctrlNullableComboBox35";
            this.ctrlNullableComboBox35.Nullable = true;
            this.ctrlNullableComboBox35.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox35.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox35.SeparatorMargin = 1;
            this.ctrlNullableComboBox35.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox35.SeparatorWidth = 1;
            this.ctrlNullableComboBox35.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox35.TabIndex = 40;
            this.ctrlNullableComboBox35.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox35, visualTip34);
            // 
            // bindingSource35
            // 
            this.bindingSource35.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label32
            // 
            this.label32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label32.Location = new System.Drawing.Point(12, 1231);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(125, 15);
            this.label32.TabIndex = 387;
            this.label32.Text = "Custom Field 10";
            visualTip35.Text = "Data for your fifth custom field on the extra info tab of the product informatio" +
                    "n.";
            this.visualTipProvider1.SetVisualTip(this.label32, visualTip35);
            // 
            // ctrlNullableComboBox31
            // 
            this.ctrlNullableComboBox31.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox31.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox31.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox31.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "Custom9HeaderIndex", true));
            this.ctrlNullableComboBox31.DataSource = this.bindingSource34;
            this.ctrlNullableComboBox31.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox31.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox31.FormattingEnabled = true;
            this.ctrlNullableComboBox31.ItemType = null;
            this.ctrlNullableComboBox31.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox31.Location = new System.Drawing.Point(144, 1201);
            this.ctrlNullableComboBox31.Name = "ctrlNullableComboBox31";
            this.ctrlNullableComboBox31.Nullable = true;
            this.ctrlNullableComboBox31.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox31.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox31.SeparatorMargin = 1;
            this.ctrlNullableComboBox31.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox31.SeparatorWidth = 1;
            this.ctrlNullableComboBox31.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox31.TabIndex = 39;
            this.ctrlNullableComboBox31.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox31, visualTip36);
            // 
            // bindingSource34
            // 
            this.bindingSource34.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label31
            // 
            this.label31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label31.Location = new System.Drawing.Point(12, 1204);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(125, 15);
            this.label31.TabIndex = 385;
            this.label31.Text = "Custom Field 9";
            visualTip37.Text = "Data for your fourth custom field on the extra info tab of the product informati" +
                    "on.";
            this.visualTipProvider1.SetVisualTip(this.label31, visualTip37);
            // 
            // ctrlNullableComboBox29
            // 
            this.ctrlNullableComboBox29.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox29.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox29.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox29.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "Custom8HeaderIndex", true));
            this.ctrlNullableComboBox29.DataSource = this.bindingSource33;
            this.ctrlNullableComboBox29.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox29.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox29.FormattingEnabled = true;
            this.ctrlNullableComboBox29.ItemType = null;
            this.ctrlNullableComboBox29.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox29.Location = new System.Drawing.Point(144, 1174);
            this.ctrlNullableComboBox29.Name = "ctrlNullableComboBox29";
            this.ctrlNullableComboBox29.Nullable = true;
            this.ctrlNullableComboBox29.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox29.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox29.SeparatorMargin = 1;
            this.ctrlNullableComboBox29.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox29.SeparatorWidth = 1;
            this.ctrlNullableComboBox29.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox29.TabIndex = 38;
            this.ctrlNullableComboBox29.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox29, visualTip38);
            // 
            // bindingSource33
            // 
            this.bindingSource33.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label30
            // 
            this.label30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label30.Location = new System.Drawing.Point(12, 1177);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(125, 15);
            this.label30.TabIndex = 383;
            this.label30.Text = "Custom Field 8";
            visualTip39.Text = "Data for your third custom field on the extra info tab of the product informatio" +
                    "n.";
            this.visualTipProvider1.SetVisualTip(this.label30, visualTip39);
            // 
            // ctrlNullableComboBox28
            // 
            this.ctrlNullableComboBox28.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox28.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox28.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox28.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "Custom7HeaderIndex", true));
            this.ctrlNullableComboBox28.DataSource = this.bindingSource32;
            this.ctrlNullableComboBox28.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox28.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox28.FormattingEnabled = true;
            this.ctrlNullableComboBox28.ItemType = null;
            this.ctrlNullableComboBox28.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox28.Location = new System.Drawing.Point(144, 1149);
            this.ctrlNullableComboBox28.Name = "ctrlNullableComboBox28";
            this.ctrlNullableComboBox28.Nullable = true;
            this.ctrlNullableComboBox28.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox28.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox28.SeparatorMargin = 1;
            this.ctrlNullableComboBox28.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox28.SeparatorWidth = 1;
            this.ctrlNullableComboBox28.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox28.TabIndex = 37;
            this.ctrlNullableComboBox28.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox28, visualTip40);
            // 
            // bindingSource32
            // 
            this.bindingSource32.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label29
            // 
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label29.Location = new System.Drawing.Point(12, 1152);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(125, 15);
            this.label29.TabIndex = 381;
            this.label29.Text = "Custom Field 7";
            visualTip41.Text = "Data for your second custom field on the extra info tab of the product informati" +
                    "on.";
            this.visualTipProvider1.SetVisualTip(this.label29, visualTip41);
            // 
            // ctrlNullableComboBox27
            // 
            this.ctrlNullableComboBox27.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox27.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox27.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox27.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "Custom6HeaderIndex", true));
            this.ctrlNullableComboBox27.DataSource = this.bindingSource31;
            this.ctrlNullableComboBox27.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox27.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox27.FormattingEnabled = true;
            this.ctrlNullableComboBox27.ItemType = null;
            this.ctrlNullableComboBox27.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox27.Location = new System.Drawing.Point(144, 1124);
            this.ctrlNullableComboBox27.Name = "ctrlNullableComboBox27";
            this.ctrlNullableComboBox27.Nullable = true;
            this.ctrlNullableComboBox27.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox27.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox27.SeparatorMargin = 1;
            this.ctrlNullableComboBox27.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox27.SeparatorWidth = 1;
            this.ctrlNullableComboBox27.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox27.TabIndex = 36;
            this.ctrlNullableComboBox27.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox27, visualTip42);
            // 
            // bindingSource31
            // 
            this.bindingSource31.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label28
            // 
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label28.Location = new System.Drawing.Point(12, 1127);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(125, 15);
            this.label28.TabIndex = 379;
            this.label28.Text = "Custom Field 6";
            visualTip43.Text = "Data for your first custom field on the extra info tab of the product informatio" +
                    "n.";
            this.visualTipProvider1.SetVisualTip(this.label28, visualTip43);
            // 
            // ctrlNullableComboBox26
            // 
            this.ctrlNullableComboBox26.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox26.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox26.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox26.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "Custom5HeaderIndex", true));
            this.ctrlNullableComboBox26.DataSource = this.bindingSource30;
            this.ctrlNullableComboBox26.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox26.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox26.FormattingEnabled = true;
            this.ctrlNullableComboBox26.ItemType = null;
            this.ctrlNullableComboBox26.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox26.Location = new System.Drawing.Point(144, 1100);
            this.ctrlNullableComboBox26.Name = "ctrlNullableComboBox26";
            this.ctrlNullableComboBox26.Nullable = true;
            this.ctrlNullableComboBox26.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox26.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox26.SeparatorMargin = 1;
            this.ctrlNullableComboBox26.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox26.SeparatorWidth = 1;
            this.ctrlNullableComboBox26.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox26.TabIndex = 35;
            this.ctrlNullableComboBox26.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox26, visualTip44);
            // 
            // bindingSource30
            // 
            this.bindingSource30.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label27
            // 
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label27.Location = new System.Drawing.Point(12, 1103);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(125, 15);
            this.label27.TabIndex = 377;
            this.label27.Text = "Custom Field 5";
            visualTip45.Text = "Data for your fifth custom field on the main tab of the product information.";
            this.visualTipProvider1.SetVisualTip(this.label27, visualTip45);
            // 
            // ctrlNullableComboBox25
            // 
            this.ctrlNullableComboBox25.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox25.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox25.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox25.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "Custom4HeaderIndex", true));
            this.ctrlNullableComboBox25.DataSource = this.bindingSource29;
            this.ctrlNullableComboBox25.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox25.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox25.FormattingEnabled = true;
            this.ctrlNullableComboBox25.ItemType = null;
            this.ctrlNullableComboBox25.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox25.Location = new System.Drawing.Point(144, 1073);
            this.ctrlNullableComboBox25.Name = "ctrlNullableComboBox25";
            this.ctrlNullableComboBox25.Nullable = true;
            this.ctrlNullableComboBox25.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox25.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox25.SeparatorMargin = 1;
            this.ctrlNullableComboBox25.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox25.SeparatorWidth = 1;
            this.ctrlNullableComboBox25.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox25.TabIndex = 34;
            this.ctrlNullableComboBox25.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox25, visualTip46);
            // 
            // bindingSource29
            // 
            this.bindingSource29.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label24
            // 
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label24.Location = new System.Drawing.Point(12, 1076);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(125, 15);
            this.label24.TabIndex = 375;
            this.label24.Text = "Custom Field 4";
            visualTip47.Text = "Data for your fourth custom field on the main tab of the product information.";
            this.visualTipProvider1.SetVisualTip(this.label24, visualTip47);
            // 
            // ctrlNullableComboBox23
            // 
            this.ctrlNullableComboBox23.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox23.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox23.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox23.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "UnitPriceHeaderIndex", true));
            this.ctrlNullableComboBox23.DataSource = this.bindingSource28;
            this.ctrlNullableComboBox23.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox23.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox23.FormattingEnabled = true;
            this.ctrlNullableComboBox23.ItemType = null;
            this.ctrlNullableComboBox23.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox23.Location = new System.Drawing.Point(144, 214);
            this.ctrlNullableComboBox23.Name = "ctrlNullableComboBox23";
            this.ctrlNullableComboBox23.Nullable = true;
            this.ctrlNullableComboBox23.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox23.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox23.SeparatorMargin = 1;
            this.ctrlNullableComboBox23.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox23.SeparatorWidth = 1;
            this.ctrlNullableComboBox23.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox23.TabIndex = 6;
            this.ctrlNullableComboBox23.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox23, visualTip48);
            // 
            // bindingSource28
            // 
            this.bindingSource28.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label20
            // 
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label20.Location = new System.Drawing.Point(12, 217);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(125, 15);
            this.label20.TabIndex = 371;
            this.label20.Text = "Default Unit Price";
            visualTip49.Text = "This is the price you usually charge per unit.";
            this.visualTipProvider1.SetVisualTip(this.label20, visualTip49);
            // 
            // ctrlNullableComboBox22
            // 
            this.ctrlNullableComboBox22.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox22.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox22.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox22.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "PoUomNameHeaderIndex", true));
            this.ctrlNullableComboBox22.DataSource = this.bindingSource23;
            this.ctrlNullableComboBox22.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox22.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox22.FormattingEnabled = true;
            this.ctrlNullableComboBox22.ItemType = null;
            this.ctrlNullableComboBox22.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox22.Location = new System.Drawing.Point(144, 739);
            this.ctrlNullableComboBox22.Name = "ctrlNullableComboBox22";
            this.ctrlNullableComboBox22.Nullable = true;
            this.ctrlNullableComboBox22.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox22.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox22.SeparatorMargin = 1;
            this.ctrlNullableComboBox22.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox22.SeparatorWidth = 1;
            this.ctrlNullableComboBox22.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox22.TabIndex = 23;
            this.ctrlNullableComboBox22.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox22, visualTip50);
            // 
            // bindingSource23
            // 
            this.bindingSource23.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox21
            // 
            this.ctrlNullableComboBox21.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox21.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox21.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox21.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "SoUomRatioStdHeaderIndex", true));
            this.ctrlNullableComboBox21.DataSource = this.bindingSource22;
            this.ctrlNullableComboBox21.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox21.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox21.FormattingEnabled = true;
            this.ctrlNullableComboBox21.ItemType = null;
            this.ctrlNullableComboBox21.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox21.Location = new System.Drawing.Point(144, 714);
            this.ctrlNullableComboBox21.Name = "ctrlNullableComboBox21";
            this.ctrlNullableComboBox21.Nullable = true;
            this.ctrlNullableComboBox21.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox21.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox21.SeparatorMargin = 1;
            this.ctrlNullableComboBox21.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox21.SeparatorWidth = 1;
            this.ctrlNullableComboBox21.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox21.TabIndex = 22;
            this.ctrlNullableComboBox21.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox21, visualTip51);
            // 
            // bindingSource22
            // 
            this.bindingSource22.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox20
            // 
            this.ctrlNullableComboBox20.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox20.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox20.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox20.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "SoUomRatioHeaderIndex", true));
            this.ctrlNullableComboBox20.DataSource = this.bindingSource21;
            this.ctrlNullableComboBox20.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox20.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox20.FormattingEnabled = true;
            this.ctrlNullableComboBox20.ItemType = null;
            this.ctrlNullableComboBox20.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox20.Location = new System.Drawing.Point(144, 689);
            this.ctrlNullableComboBox20.Name = "ctrlNullableComboBox20";
            this.ctrlNullableComboBox20.Nullable = true;
            this.ctrlNullableComboBox20.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox20.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox20.SeparatorMargin = 1;
            this.ctrlNullableComboBox20.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox20.SeparatorWidth = 1;
            this.ctrlNullableComboBox20.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox20.TabIndex = 21;
            this.ctrlNullableComboBox20.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox20, visualTip52);
            // 
            // bindingSource21
            // 
            this.bindingSource21.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox19
            // 
            this.ctrlNullableComboBox19.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox19.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox19.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox19.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "SoUomNameHeaderIndex", true));
            this.ctrlNullableComboBox19.DataSource = this.bindingSource20;
            this.ctrlNullableComboBox19.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox19.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox19.FormattingEnabled = true;
            this.ctrlNullableComboBox19.ItemType = null;
            this.ctrlNullableComboBox19.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox19.Location = new System.Drawing.Point(144, 664);
            this.ctrlNullableComboBox19.Name = "ctrlNullableComboBox19";
            this.ctrlNullableComboBox19.Nullable = true;
            this.ctrlNullableComboBox19.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox19.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox19.SeparatorMargin = 1;
            this.ctrlNullableComboBox19.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox19.SeparatorWidth = 1;
            this.ctrlNullableComboBox19.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox19.TabIndex = 20;
            this.ctrlNullableComboBox19.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox19, visualTip53);
            // 
            // bindingSource20
            // 
            this.bindingSource20.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox18
            // 
            this.ctrlNullableComboBox18.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox18.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox18.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox18.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "VendorPriceHeaderIndex", true));
            this.ctrlNullableComboBox18.DataSource = this.bindingSource19;
            this.ctrlNullableComboBox18.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox18.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox18.FormattingEnabled = true;
            this.ctrlNullableComboBox18.ItemType = null;
            this.ctrlNullableComboBox18.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox18.Location = new System.Drawing.Point(144, 435);
            this.ctrlNullableComboBox18.Name = "ctrlNullableComboBox18";
            this.ctrlNullableComboBox18.Nullable = true;
            this.ctrlNullableComboBox18.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox18.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox18.SeparatorMargin = 1;
            this.ctrlNullableComboBox18.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox18.SeparatorWidth = 1;
            this.ctrlNullableComboBox18.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox18.TabIndex = 13;
            this.ctrlNullableComboBox18.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox18, visualTip54);
            // 
            // bindingSource19
            // 
            this.bindingSource19.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox17
            // 
            this.ctrlNullableComboBox17.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox17.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox17.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox17.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "VendorProductCodeHeaderIndex", true));
            this.ctrlNullableComboBox17.DataSource = this.bindingSource18;
            this.ctrlNullableComboBox17.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox17.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox17.FormattingEnabled = true;
            this.ctrlNullableComboBox17.ItemType = null;
            this.ctrlNullableComboBox17.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox17.Location = new System.Drawing.Point(144, 410);
            this.ctrlNullableComboBox17.Name = "ctrlNullableComboBox17";
            this.ctrlNullableComboBox17.Nullable = true;
            this.ctrlNullableComboBox17.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox17.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox17.SeparatorMargin = 1;
            this.ctrlNullableComboBox17.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox17.SeparatorWidth = 1;
            this.ctrlNullableComboBox17.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox17.TabIndex = 12;
            this.ctrlNullableComboBox17.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox17, visualTip55);
            // 
            // bindingSource18
            // 
            this.bindingSource18.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlLineWithText4
            // 
            this.ctrlLineWithText4.Caption = "Unit of Measure";
            this.ctrlLineWithText4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLineWithText4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlLineWithText4.LineColor = System.Drawing.Color.DimGray;
            this.ctrlLineWithText4.Location = new System.Drawing.Point(15, 620);
            this.ctrlLineWithText4.Name = "ctrlLineWithText4";
            this.ctrlLineWithText4.Size = new System.Drawing.Size(294, 17);
            this.ctrlLineWithText4.TabIndex = 354;
            this.ctrlLineWithText4.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.ctrlLineWithText4, visualTip56);
            // 
            // label18
            // 
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label18.Location = new System.Drawing.Point(12, 742);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(125, 15);
            this.label18.TabIndex = 353;
            this.label18.Text = "Purchasing UoM Name";
            visualTip57.Text = "This is the unit of measure usually used when buying from vendors (e.g. cases, p" +
                    "acks).  This should be left blank if it\'s the same as the standard unit of measu" +
                    "re.";
            this.visualTipProvider1.SetVisualTip(this.label18, visualTip57);
            // 
            // label17
            // 
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label17.Location = new System.Drawing.Point(12, 717);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(125, 15);
            this.label17.TabIndex = 352;
            this.label17.Text = "Sales UoM Ratio 2";
            visualTip58.Text = "This is the conversion factor between the Sales UoM and the Standard UoM.  e.g. " +
                    "for 1 Sales UoM = 3 Standard UoM, set this to 3.";
            this.visualTipProvider1.SetVisualTip(this.label17, visualTip58);
            // 
            // label15
            // 
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label15.Location = new System.Drawing.Point(12, 692);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(125, 15);
            this.label15.TabIndex = 351;
            this.label15.Text = "Sales UoM Ratio 1";
            visualTip59.Text = "This is the conversion factor between the Sales UoM and the Standard UoM.  e.g. " +
                    "for 1 Sales UoM = 3 Standard UoM, set this to 1.";
            this.visualTipProvider1.SetVisualTip(this.label15, visualTip59);
            // 
            // label12
            // 
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label12.Location = new System.Drawing.Point(12, 667);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(125, 15);
            this.label12.TabIndex = 350;
            this.label12.Text = "Sales UoM Name";
            visualTip60.Text = "This is the unit of measure usually used when selling to customers.  This should" +
                    " be left blank if it\'s the same as the standard unit of measure.";
            this.visualTipProvider1.SetVisualTip(this.label12, visualTip60);
            // 
            // label19
            // 
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label19.Location = new System.Drawing.Point(12, 413);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(125, 15);
            this.label19.TabIndex = 348;
            this.label19.Text = "Vendor Product Code";
            visualTip61.Text = "This is the product code that the Last Vendor uses for this product.";
            this.visualTipProvider1.SetVisualTip(this.label19, visualTip61);
            // 
            // ctrlNullableComboBox11
            // 
            this.ctrlNullableComboBox11.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox11.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox11.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox11.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "LastVendorIdHeaderIndex", true));
            this.ctrlNullableComboBox11.DataSource = this.bindingSource13;
            this.ctrlNullableComboBox11.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox11.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox11.FormattingEnabled = true;
            this.ctrlNullableComboBox11.ItemType = null;
            this.ctrlNullableComboBox11.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox11.Location = new System.Drawing.Point(144, 383);
            this.ctrlNullableComboBox11.Name = "ctrlNullableComboBox11";
            this.ctrlNullableComboBox11.Nullable = true;
            this.ctrlNullableComboBox11.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox11.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox11.SeparatorMargin = 1;
            this.ctrlNullableComboBox11.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox11.SeparatorWidth = 1;
            this.ctrlNullableComboBox11.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox11.TabIndex = 11;
            this.ctrlNullableComboBox11.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox11, visualTip62);
            // 
            // bindingSource13
            // 
            this.bindingSource13.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label5.Location = new System.Drawing.Point(12, 386);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 15);
            this.label5.TabIndex = 346;
            this.label5.Text = "Last Vendor";
            visualTip63.Text = "This is the last vendor from whom you purchased this product.  This is usually a" +
                    "utomatically set by inFlow.";
            this.visualTipProvider1.SetVisualTip(this.label5, visualTip63);
            // 
            // ctrlLineWithText3
            // 
            this.ctrlLineWithText3.Caption = "Purchasing Info";
            this.ctrlLineWithText3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLineWithText3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlLineWithText3.LineColor = System.Drawing.Color.DimGray;
            this.ctrlLineWithText3.Location = new System.Drawing.Point(15, 253);
            this.ctrlLineWithText3.Name = "ctrlLineWithText3";
            this.ctrlLineWithText3.Size = new System.Drawing.Size(294, 17);
            this.ctrlLineWithText3.TabIndex = 345;
            this.ctrlLineWithText3.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.ctrlLineWithText3, visualTip64);
            // 
            // ctrlNullableComboBox12
            // 
            this.ctrlNullableComboBox12.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox12.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox12.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox12.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "ItemTaxCodeIdHeaderIndex", true));
            this.ctrlNullableComboBox12.DataSource = this.bindingSource12;
            this.ctrlNullableComboBox12.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox12.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox12.FormattingEnabled = true;
            this.ctrlNullableComboBox12.ItemType = null;
            this.ctrlNullableComboBox12.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox12.Location = new System.Drawing.Point(144, 188);
            this.ctrlNullableComboBox12.Name = "ctrlNullableComboBox12";
            this.ctrlNullableComboBox12.Nullable = true;
            this.ctrlNullableComboBox12.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox12.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox12.SeparatorMargin = 1;
            this.ctrlNullableComboBox12.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox12.SeparatorWidth = 1;
            this.ctrlNullableComboBox12.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox12.TabIndex = 5;
            this.ctrlNullableComboBox12.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox12, visualTip65);
            // 
            // bindingSource12
            // 
            this.bindingSource12.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlLineWithText2
            // 
            this.ctrlLineWithText2.Caption = "Sales Info";
            this.ctrlLineWithText2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLineWithText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlLineWithText2.LineColor = System.Drawing.Color.DimGray;
            this.ctrlLineWithText2.Location = new System.Drawing.Point(15, 164);
            this.ctrlLineWithText2.Name = "ctrlLineWithText2";
            this.ctrlLineWithText2.Size = new System.Drawing.Size(294, 17);
            this.ctrlLineWithText2.TabIndex = 339;
            this.ctrlLineWithText2.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.ctrlLineWithText2, visualTip66);
            // 
            // label14
            // 
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label14.Location = new System.Drawing.Point(12, 191);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(125, 15);
            this.label14.TabIndex = 338;
            this.label14.Text = "Tax Code";
            visualTip67.Text = "This is the tax code which determines how the product is usually taxed.";
            this.visualTipProvider1.SetVisualTip(this.label14, visualTip67);
            // 
            // ctrlNullableComboBox10
            // 
            this.ctrlNullableComboBox10.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox10.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox10.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox10.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "ManualCostHeaderIndex", true));
            this.ctrlNullableComboBox10.DataSource = this.bindingSource11;
            this.ctrlNullableComboBox10.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox10.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox10.FormattingEnabled = true;
            this.ctrlNullableComboBox10.ItemType = null;
            this.ctrlNullableComboBox10.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox10.Location = new System.Drawing.Point(144, 305);
            this.ctrlNullableComboBox10.Name = "ctrlNullableComboBox10";
            this.ctrlNullableComboBox10.Nullable = true;
            this.ctrlNullableComboBox10.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox10.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox10.SeparatorMargin = 1;
            this.ctrlNullableComboBox10.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox10.SeparatorWidth = 1;
            this.ctrlNullableComboBox10.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox10.TabIndex = 8;
            this.ctrlNullableComboBox10.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox10, visualTip68);
            // 
            // bindingSource11
            // 
            this.bindingSource11.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox7
            // 
            this.ctrlNullableComboBox7.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox7.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox7.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox7.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "ReorderQuantityHeaderIndex", true));
            this.ctrlNullableComboBox7.DataSource = this.bindingSource8;
            this.ctrlNullableComboBox7.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox7.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox7.FormattingEnabled = true;
            this.ctrlNullableComboBox7.ItemType = null;
            this.ctrlNullableComboBox7.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox7.Location = new System.Drawing.Point(144, 536);
            this.ctrlNullableComboBox7.Name = "ctrlNullableComboBox7";
            this.ctrlNullableComboBox7.Nullable = true;
            this.ctrlNullableComboBox7.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox7.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox7.SeparatorMargin = 1;
            this.ctrlNullableComboBox7.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox7.SeparatorWidth = 1;
            this.ctrlNullableComboBox7.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox7.TabIndex = 16;
            this.ctrlNullableComboBox7.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox7, visualTip69);
            // 
            // bindingSource8
            // 
            this.bindingSource8.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox6
            // 
            this.ctrlNullableComboBox6.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox6.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox6.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox6.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "ReorderPointHeaderIndex", true));
            this.ctrlNullableComboBox6.DataSource = this.bindingSource7;
            this.ctrlNullableComboBox6.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox6.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox6.FormattingEnabled = true;
            this.ctrlNullableComboBox6.ItemType = null;
            this.ctrlNullableComboBox6.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox6.Location = new System.Drawing.Point(144, 511);
            this.ctrlNullableComboBox6.Name = "ctrlNullableComboBox6";
            this.ctrlNullableComboBox6.Nullable = true;
            this.ctrlNullableComboBox6.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox6.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox6.SeparatorMargin = 1;
            this.ctrlNullableComboBox6.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox6.SeparatorWidth = 1;
            this.ctrlNullableComboBox6.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox6.TabIndex = 15;
            this.ctrlNullableComboBox6.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox6, visualTip70);
            // 
            // bindingSource7
            // 
            this.bindingSource7.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label4.Location = new System.Drawing.Point(12, 514);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 15);
            this.label4.TabIndex = 329;
            this.label4.Text = "Reorder Point";
            visualTip71.Text = "This is the minimum number of units which will trigger the need for a reorder.";
            this.visualTipProvider1.SetVisualTip(this.label4, visualTip71);
            // 
            // label10
            // 
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label10.Location = new System.Drawing.Point(12, 539);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(125, 15);
            this.label10.TabIndex = 330;
            this.label10.Text = "Reorder Quantity";
            visualTip72.Text = "This is the default number of units of the product which will be reordered when " +
                    "the quantity falls below the Reorder Point.";
            this.visualTipProvider1.SetVisualTip(this.label10, visualTip72);
            // 
            // ctrlLblCost
            // 
            this.ctrlLblCost.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCost.Location = new System.Drawing.Point(12, 308);
            this.ctrlLblCost.Name = "ctrlLblCost";
            this.ctrlLblCost.Size = new System.Drawing.Size(125, 15);
            this.ctrlLblCost.TabIndex = 328;
            this.ctrlLblCost.Text = "Manual Cost";
            visualTip73.Text = "The product cost per unit as manually entered into inFlow.";
            this.visualTipProvider1.SetVisualTip(this.ctrlLblCost, visualTip73);
            // 
            // ctrlLineWithText5
            // 
            this.ctrlLineWithText5.Caption = "Reordering";
            this.ctrlLineWithText5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLineWithText5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlLineWithText5.LineColor = System.Drawing.Color.DimGray;
            this.ctrlLineWithText5.Location = new System.Drawing.Point(15, 464);
            this.ctrlLineWithText5.Name = "ctrlLineWithText5";
            this.ctrlLineWithText5.Size = new System.Drawing.Size(294, 17);
            this.ctrlLineWithText5.TabIndex = 327;
            this.ctrlLineWithText5.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.ctrlLineWithText5, visualTip74);
            // 
            // ctrlNullableComboBox4
            // 
            this.ctrlNullableComboBox4.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox4.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox4.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox4.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "UomHeaderIndex", true));
            this.ctrlNullableComboBox4.DataSource = this.bindingSource5;
            this.ctrlNullableComboBox4.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox4.FormattingEnabled = true;
            this.ctrlNullableComboBox4.ItemType = null;
            this.ctrlNullableComboBox4.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox4.Location = new System.Drawing.Point(144, 637);
            this.ctrlNullableComboBox4.Name = "ctrlNullableComboBox4";
            this.ctrlNullableComboBox4.Nullable = true;
            this.ctrlNullableComboBox4.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox4.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox4.SeparatorMargin = 1;
            this.ctrlNullableComboBox4.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox4.SeparatorWidth = 1;
            this.ctrlNullableComboBox4.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox4.TabIndex = 19;
            this.ctrlNullableComboBox4.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox4, visualTip75);
            // 
            // bindingSource5
            // 
            this.bindingSource5.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox3
            // 
            this.ctrlNullableComboBox3.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox3.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox3.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "CategoryIdHeaderIndex", true));
            this.ctrlNullableComboBox3.DataSource = this.bindingSource4;
            this.ctrlNullableComboBox3.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox3.FormattingEnabled = true;
            this.ctrlNullableComboBox3.ItemType = null;
            this.ctrlNullableComboBox3.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox3.Location = new System.Drawing.Point(144, 59);
            this.ctrlNullableComboBox3.Name = "ctrlNullableComboBox3";
            this.ctrlNullableComboBox3.Nullable = true;
            this.ctrlNullableComboBox3.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox3.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox3.SeparatorMargin = 1;
            this.ctrlNullableComboBox3.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox3.SeparatorWidth = 1;
            this.ctrlNullableComboBox3.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox3.TabIndex = 1;
            this.ctrlNullableComboBox3.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox3, visualTip76);
            // 
            // bindingSource4
            // 
            this.bindingSource4.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox2
            // 
            this.ctrlNullableComboBox2.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox2.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox2.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "ItemTypeHeaderIndex", true));
            this.ctrlNullableComboBox2.DataSource = this.bindingSource3;
            this.ctrlNullableComboBox2.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox2.FormattingEnabled = true;
            this.ctrlNullableComboBox2.ItemType = null;
            this.ctrlNullableComboBox2.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox2.Location = new System.Drawing.Point(144, 84);
            this.ctrlNullableComboBox2.Name = "ctrlNullableComboBox2";
            this.ctrlNullableComboBox2.Nullable = true;
            this.ctrlNullableComboBox2.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox2.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox2.SeparatorMargin = 1;
            this.ctrlNullableComboBox2.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox2.SeparatorWidth = 1;
            this.ctrlNullableComboBox2.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox2.TabIndex = 2;
            this.ctrlNullableComboBox2.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox2, visualTip77);
            // 
            // bindingSource3
            // 
            this.bindingSource3.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox1
            // 
            this.ctrlNullableComboBox1.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox1.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox1.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "DescriptionHeaderIndex", true));
            this.ctrlNullableComboBox1.DataSource = this.bindingSource2;
            this.ctrlNullableComboBox1.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox1.FormattingEnabled = true;
            this.ctrlNullableComboBox1.ItemType = null;
            this.ctrlNullableComboBox1.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox1.Location = new System.Drawing.Point(144, 110);
            this.ctrlNullableComboBox1.Name = "ctrlNullableComboBox1";
            this.ctrlNullableComboBox1.Nullable = true;
            this.ctrlNullableComboBox1.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox1.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox1.SeparatorMargin = 1;
            this.ctrlNullableComboBox1.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox1.SeparatorWidth = 1;
            this.ctrlNullableComboBox1.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox1.TabIndex = 3;
            this.ctrlNullableComboBox1.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox1, visualTip78);
            // 
            // bindingSource2
            // 
            this.bindingSource2.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label40
            // 
            this.label40.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label40.Location = new System.Drawing.Point(12, 87);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(125, 15);
            this.label40.TabIndex = 321;
            this.label40.Text = "Type";
            visualTip79.Text = "Whether this item is a product or service.  The default import value is a Stocka" +
                    "ble Product.";
            this.visualTipProvider1.SetVisualTip(this.label40, visualTip79);
            // 
            // label11
            // 
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label11.Location = new System.Drawing.Point(12, 62);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(125, 15);
            this.label11.TabIndex = 320;
            this.label11.Text = "Category";
            visualTip80.Text = "This is the category in which this product has been classified.";
            this.visualTipProvider1.SetVisualTip(this.label11, visualTip80);
            // 
            // label8
            // 
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label8.Location = new System.Drawing.Point(12, 640);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(125, 15);
            this.label8.TabIndex = 318;
            this.label8.Text = "Unit of Measure";
            visualTip81.Text = "This is an optional label for the standard unit of measure of this product by wh" +
                    "ich inventory is kept.  (e.g. pcs., each, lbs)";
            this.visualTipProvider1.SetVisualTip(this.label8, visualTip81);
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label3.Location = new System.Drawing.Point(12, 113);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(125, 15);
            this.label3.TabIndex = 317;
            this.label3.Text = "Description";
            visualTip82.Text = "A brief description of the product here.";
            this.visualTipProvider1.SetVisualTip(this.label3, visualTip82);
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label2.Location = new System.Drawing.Point(12, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 15);
            this.label2.TabIndex = 316;
            this.label2.Text = "Item Name/Code";
            visualTip83.Text = "This is the name or code of the product.";
            this.visualTipProvider1.SetVisualTip(this.label2, visualTip83);
            // 
            // ctrlNullableComboBox30
            // 
            this.ctrlNullableComboBox30.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox30.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox30.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox30.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "RemarksHeaderIndex", true));
            this.ctrlNullableComboBox30.DataSource = this.bindingSource24;
            this.ctrlNullableComboBox30.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox30.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox30.FormattingEnabled = true;
            this.ctrlNullableComboBox30.ItemType = null;
            this.ctrlNullableComboBox30.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox30.Location = new System.Drawing.Point(144, 968);
            this.ctrlNullableComboBox30.Name = "ctrlNullableComboBox30";
            this.ctrlNullableComboBox30.Nullable = true;
            this.ctrlNullableComboBox30.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox30.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox30.SeparatorMargin = 1;
            this.ctrlNullableComboBox30.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox30.SeparatorWidth = 1;
            this.ctrlNullableComboBox30.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox30.TabIndex = 30;
            this.ctrlNullableComboBox30.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox30, visualTip84);
            // 
            // bindingSource24
            // 
            this.bindingSource24.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label34
            // 
            this.label34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label34.Location = new System.Drawing.Point(12, 972);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(125, 15);
            this.label34.TabIndex = 314;
            this.label34.Text = "Remarks";
            visualTip85.Text = "Any misc comments within this box related to the product.";
            this.visualTipProvider1.SetVisualTip(this.label34, visualTip85);
            // 
            // ctrlNullableComboBox32
            // 
            this.ctrlNullableComboBox32.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox32.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox32.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox32.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "Custom3HeaderIndex", true));
            this.ctrlNullableComboBox32.DataSource = this.bindingSource27;
            this.ctrlNullableComboBox32.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox32.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox32.FormattingEnabled = true;
            this.ctrlNullableComboBox32.ItemType = null;
            this.ctrlNullableComboBox32.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox32.Location = new System.Drawing.Point(144, 1047);
            this.ctrlNullableComboBox32.Name = "ctrlNullableComboBox32";
            this.ctrlNullableComboBox32.Nullable = true;
            this.ctrlNullableComboBox32.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox32.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox32.SeparatorMargin = 1;
            this.ctrlNullableComboBox32.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox32.SeparatorWidth = 1;
            this.ctrlNullableComboBox32.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox32.TabIndex = 33;
            this.ctrlNullableComboBox32.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox32, visualTip86);
            // 
            // bindingSource27
            // 
            this.bindingSource27.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox33
            // 
            this.ctrlNullableComboBox33.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox33.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox33.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox33.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "Custom2HeaderIndex", true));
            this.ctrlNullableComboBox33.DataSource = this.bindingSource26;
            this.ctrlNullableComboBox33.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox33.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox33.FormattingEnabled = true;
            this.ctrlNullableComboBox33.ItemType = null;
            this.ctrlNullableComboBox33.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox33.Location = new System.Drawing.Point(144, 1019);
            this.ctrlNullableComboBox33.Name = "ctrlNullableComboBox33";
            this.ctrlNullableComboBox33.Nullable = true;
            this.ctrlNullableComboBox33.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox33.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox33.SeparatorMargin = 1;
            this.ctrlNullableComboBox33.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox33.SeparatorWidth = 1;
            this.ctrlNullableComboBox33.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox33.TabIndex = 32;
            this.ctrlNullableComboBox33.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox33, visualTip87);
            // 
            // bindingSource26
            // 
            this.bindingSource26.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox34
            // 
            this.ctrlNullableComboBox34.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox34.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox34.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox34.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "Custom1HeaderIndex", true));
            this.ctrlNullableComboBox34.DataSource = this.bindingSource25;
            this.ctrlNullableComboBox34.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox34.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox34.FormattingEnabled = true;
            this.ctrlNullableComboBox34.ItemType = null;
            this.ctrlNullableComboBox34.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox34.Location = new System.Drawing.Point(144, 992);
            this.ctrlNullableComboBox34.Name = "ctrlNullableComboBox34";
            this.ctrlNullableComboBox34.Nullable = true;
            this.ctrlNullableComboBox34.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox34.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox34.SeparatorMargin = 1;
            this.ctrlNullableComboBox34.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox34.SeparatorWidth = 1;
            this.ctrlNullableComboBox34.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox34.TabIndex = 31;
            this.ctrlNullableComboBox34.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox34, visualTip88);
            // 
            // bindingSource25
            // 
            this.bindingSource25.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label33
            // 
            this.label33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label33.Location = new System.Drawing.Point(12, 1050);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(125, 15);
            this.label33.TabIndex = 310;
            this.label33.Text = "Custom Field 3";
            visualTip89.Text = "Data for your third custom field on the main tab of the product information.";
            this.visualTipProvider1.SetVisualTip(this.label33, visualTip89);
            // 
            // ctrlLineWithText1
            // 
            this.ctrlLineWithText1.Caption = "Misc.";
            this.ctrlLineWithText1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLineWithText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlLineWithText1.LineColor = System.Drawing.Color.DimGray;
            this.ctrlLineWithText1.Location = new System.Drawing.Point(15, 945);
            this.ctrlLineWithText1.Name = "ctrlLineWithText1";
            this.ctrlLineWithText1.Size = new System.Drawing.Size(294, 17);
            this.ctrlLineWithText1.TabIndex = 309;
            this.ctrlLineWithText1.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.ctrlLineWithText1, visualTip90);
            // 
            // label36
            // 
            this.label36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label36.Location = new System.Drawing.Point(12, 996);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(125, 15);
            this.label36.TabIndex = 306;
            this.label36.Text = "Custom Field 1";
            visualTip91.Text = "Data for your first custom field on the main tab of the product information.";
            this.visualTipProvider1.SetVisualTip(this.label36, visualTip91);
            // 
            // label37
            // 
            this.label37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label37.Location = new System.Drawing.Point(12, 1024);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(125, 15);
            this.label37.TabIndex = 305;
            this.label37.Text = "Custom Field 2";
            visualTip92.Text = "Data for your second custom field on the main tab of the product information.";
            this.visualTipProvider1.SetVisualTip(this.label37, visualTip92);
            // 
            // ctrlStyledComboBox1
            // 
            this.ctrlStyledComboBox1.AutoAdjustItemHeight = false;
            this.ctrlStyledComboBox1.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlStyledComboBox1.ConvertEnterToTabForDialogs = false;
            this.ctrlStyledComboBox1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "NameHeaderIndex", true));
            this.ctrlStyledComboBox1.DataSource = this.bindingSource1;
            this.ctrlStyledComboBox1.DisplayMember = "ImportHeader";
            this.ctrlStyledComboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlStyledComboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlStyledComboBox1.FormattingEnabled = true;
            this.ctrlStyledComboBox1.ItemType = null;
            this.ctrlStyledComboBox1.ItemTypeUniqueList = true;
            this.ctrlStyledComboBox1.Location = new System.Drawing.Point(144, 34);
            this.ctrlStyledComboBox1.Name = "ctrlStyledComboBox1";
            this.ctrlStyledComboBox1.Nullable = true;
            this.ctrlStyledComboBox1.SelectedNullableIntValue = null;
            this.ctrlStyledComboBox1.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlStyledComboBox1.SeparatorMargin = 1;
            this.ctrlStyledComboBox1.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlStyledComboBox1.SeparatorWidth = 1;
            this.ctrlStyledComboBox1.Size = new System.Drawing.Size(165, 21);
            this.ctrlStyledComboBox1.TabIndex = 0;
            this.ctrlStyledComboBox1.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlStyledComboBox1, visualTip93);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlLineWithText6
            // 
            this.ctrlLineWithText6.Caption = "Basic";
            this.ctrlLineWithText6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLineWithText6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlLineWithText6.LineColor = System.Drawing.Color.DimGray;
            this.ctrlLineWithText6.Location = new System.Drawing.Point(15, 12);
            this.ctrlLineWithText6.Name = "ctrlLineWithText6";
            this.ctrlLineWithText6.Size = new System.Drawing.Size(294, 17);
            this.ctrlLineWithText6.TabIndex = 224;
            this.ctrlLineWithText6.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.ctrlLineWithText6, visualTip94);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label1.Location = new System.Drawing.Point(18, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(442, 14);
            this.label1.TabIndex = 212;
            this.label1.Text = "Please choose the corresponding column for each field, or leave it blank.";
            this.visualTipProvider1.SetVisualTip(this.label1, visualTip95);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
            this.label9.Location = new System.Drawing.Point(50, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(401, 21);
            this.label9.TabIndex = 211;
            this.label9.Text = "Import Data - Product";
            this.visualTipProvider1.SetVisualTip(this.label9, visualTip96);
            // 
            // bindingSource40
            // 
            this.bindingSource40.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // bindingSource39
            // 
            this.bindingSource39.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // bindingSource37
            // 
            this.bindingSource37.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.Gray;
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Never;
            // 
            // ctrlNullableComboBox37
            // 
            this.ctrlNullableComboBox37.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox37.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox37.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox37.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingItemBindingSource, "DefaultLocationQuantityHeaderIndex", true));
            this.ctrlNullableComboBox37.DataSource = this.bindingSource46;
            this.ctrlNullableComboBox37.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox37.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox37.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox37.FormattingEnabled = true;
            this.ctrlNullableComboBox37.ItemType = null;
            this.ctrlNullableComboBox37.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox37.Location = new System.Drawing.Point(144, 137);
            this.ctrlNullableComboBox37.Name = "ctrlNullableComboBox37";
            this.ctrlNullableComboBox37.Nullable = true;
            this.ctrlNullableComboBox37.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox37.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlNullableComboBox37.SeparatorMargin = 1;
            this.ctrlNullableComboBox37.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox37.SeparatorWidth = 1;
            this.ctrlNullableComboBox37.Size = new System.Drawing.Size(165, 21);
            this.ctrlNullableComboBox37.TabIndex = 4;
            this.ctrlNullableComboBox37.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox37, visualTip97);
            // 
            // label35
            // 
            this.label35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label35.Location = new System.Drawing.Point(12, 140);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(125, 15);
            this.label35.TabIndex = 411;
            this.label35.Text = "Default Location Qty";
            visualTip98.Text = "This is the number of units that you currently have of this product in its defa" +
                    "ult location.";
            this.visualTipProvider1.SetVisualTip(this.label35, visualTip98);
            // 
            // bindingSource46
            // 
            this.bindingSource46.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // CtrlImportWizardMapItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctrlCustomPanel5);
            this.Name = "CtrlImportWizardMapItem";
            this.Size = new System.Drawing.Size(484, 532);
            this.visualTipProvider1.SetVisualTip(this, visualTip99);
            this.ctrlCustomPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ctrlCustomPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.impExpMappingItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource46)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
