using Inlite.ClearImpexFramework;
namespace Renrenex.Rapid.Module
{
    partial class CtrlImportWizardMapVendor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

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
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip visualTip71 = new Skybound.VisualTips.VisualTip();
            this.ctrlCustomPanel5 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ctrlCustomPanel6 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlNullableComboBox23 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.impExpMappingVendorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource23 = new System.Windows.Forms.BindingSource(this.components);
            this.label35 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox22 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource25 = new System.Windows.Forms.BindingSource(this.components);
            this.label26 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox21 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource24 = new System.Windows.Forms.BindingSource(this.components);
            this.label25 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox20 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox19 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource22 = new System.Windows.Forms.BindingSource(this.components);
            this.label23 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox18 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource20 = new System.Windows.Forms.BindingSource(this.components);
            this.label22 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox17 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource19 = new System.Windows.Forms.BindingSource(this.components);
            this.label21 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox16 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource18 = new System.Windows.Forms.BindingSource(this.components);
            this.label20 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox15 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource17 = new System.Windows.Forms.BindingSource(this.components);
            this.label19 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox14 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource16 = new System.Windows.Forms.BindingSource(this.components);
            this.label18 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox13 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource15 = new System.Windows.Forms.BindingSource(this.components);
            this.label17 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox12 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource21 = new System.Windows.Forms.BindingSource(this.components);
            this.label16 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox11 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource14 = new System.Windows.Forms.BindingSource(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox30 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource32 = new System.Windows.Forms.BindingSource(this.components);
            this.label34 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox32 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource35 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox33 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource34 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox34 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource33 = new System.Windows.Forms.BindingSource(this.components);
            this.label33 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox27 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource29 = new System.Windows.Forms.BindingSource(this.components);
            this.label32 = new System.Windows.Forms.Label();
            this.ctrlNullableComboBox10 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource12 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox9 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource11 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox8 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource10 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox7 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource9 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox6 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource8 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox5 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource7 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox4 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource6 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox3 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource5 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox2 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource4 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlNullableComboBox1 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlStyledComboBox2 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlStyledComboBox1 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.bindingSource13 = new System.Windows.Forms.BindingSource(this.components);
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.bindingSource26 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlCustomPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ctrlCustomPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.impExpMappingVendorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource26)).BeginInit();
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
            this.pictureBox1.Image = Renrenex.Rapid.Base.Properties.Resources.NewIcon_General_importdata;
            this.pictureBox1.Location = new System.Drawing.Point(15, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 393;
            this.pictureBox1.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.pictureBox1, visualTip2);
            // 
            // ctrlCustomPanel6
            // 
            this.ctrlCustomPanel6.AutoScroll = true;
            this.ctrlCustomPanel6.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel6.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox23);
            this.ctrlCustomPanel6.Controls.Add(this.label35);
            this.ctrlCustomPanel6.Controls.Add(this.label31);
            this.ctrlCustomPanel6.Controls.Add(this.label30);
            this.ctrlCustomPanel6.Controls.Add(this.label29);
            this.ctrlCustomPanel6.Controls.Add(this.label28);
            this.ctrlCustomPanel6.Controls.Add(this.label27);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox22);
            this.ctrlCustomPanel6.Controls.Add(this.label26);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox21);
            this.ctrlCustomPanel6.Controls.Add(this.label25);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox20);
            this.ctrlCustomPanel6.Controls.Add(this.label24);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox19);
            this.ctrlCustomPanel6.Controls.Add(this.label23);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox18);
            this.ctrlCustomPanel6.Controls.Add(this.label22);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox17);
            this.ctrlCustomPanel6.Controls.Add(this.label21);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox16);
            this.ctrlCustomPanel6.Controls.Add(this.label20);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox15);
            this.ctrlCustomPanel6.Controls.Add(this.label19);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox14);
            this.ctrlCustomPanel6.Controls.Add(this.label18);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox13);
            this.ctrlCustomPanel6.Controls.Add(this.label17);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox12);
            this.ctrlCustomPanel6.Controls.Add(this.label16);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox11);
            this.ctrlCustomPanel6.Controls.Add(this.label7);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox30);
            this.ctrlCustomPanel6.Controls.Add(this.label34);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox32);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox33);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox34);
            this.ctrlCustomPanel6.Controls.Add(this.label33);
            this.ctrlCustomPanel6.Controls.Add(this.label36);
            this.ctrlCustomPanel6.Controls.Add(this.label37);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox27);
            this.ctrlCustomPanel6.Controls.Add(this.label32);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox10);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox9);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox8);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox7);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox6);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox5);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox4);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox3);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox2);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlNullableComboBox1);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlStyledComboBox2);
            this.ctrlCustomPanel6.Controls.Add(this.ctrlStyledComboBox1);
            this.ctrlCustomPanel6.Controls.Add(this.label15);
            this.ctrlCustomPanel6.Controls.Add(this.label14);
            this.ctrlCustomPanel6.Controls.Add(this.label13);
            this.ctrlCustomPanel6.Controls.Add(this.label12);
            this.ctrlCustomPanel6.Controls.Add(this.label11);
            this.ctrlCustomPanel6.Controls.Add(this.label10);
            this.ctrlCustomPanel6.Controls.Add(this.label8);
            this.ctrlCustomPanel6.Controls.Add(this.label6);
            this.ctrlCustomPanel6.Controls.Add(this.label5);
            this.ctrlCustomPanel6.Controls.Add(this.label2);
            this.ctrlCustomPanel6.Controls.Add(this.label4);
            this.ctrlCustomPanel6.Controls.Add(this.label3);
            this.ctrlCustomPanel6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlCustomPanel6.Location = new System.Drawing.Point(18, 87);
            this.ctrlCustomPanel6.Name = "ctrlCustomPanel6";
            this.ctrlCustomPanel6.Size = new System.Drawing.Size(451, 423);
            this.ctrlCustomPanel6.StickyParent = null;
            this.ctrlCustomPanel6.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel6, visualTip3);
            // 
            // ctrlNullableComboBox23
            // 
            this.ctrlNullableComboBox23.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox23.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox23.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox23.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "CurrencyIdHeaderIndex", true));
            this.ctrlNullableComboBox23.DataSource = this.bindingSource26;
            this.ctrlNullableComboBox23.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox23.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox23.FormattingEnabled = true;
            this.ctrlNullableComboBox23.ItemType = null;
            this.ctrlNullableComboBox23.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox23.Location = new System.Drawing.Point(126, 592);
            this.ctrlNullableComboBox23.Name = "ctrlNullableComboBox23";
            this.ctrlNullableComboBox23.Nullable = true;
            this.ctrlNullableComboBox23.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox23.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox23.SeparatorMargin = 1;
            this.ctrlNullableComboBox23.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox23.SeparatorWidth = 1;
            this.ctrlNullableComboBox23.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox23.TabIndex = 17;
            this.ctrlNullableComboBox23.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox23, visualTip4);
            // 
            // impExpMappingVendorBindingSource
            // 
            this.impExpMappingVendorBindingSource.DataSource = typeof(ImpExpMappingVendor);
            // 
            // bindingSource23
            // 
            this.bindingSource23.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label35
            // 
            this.label35.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label35.Location = new System.Drawing.Point(15, 595);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(110, 15);
            this.label35.TabIndex = 395;
            this.label35.Text = "Currency";
            visualTip5.Text = "This is the currency the vendor usually charges you in.";
            this.visualTipProvider1.SetVisualTip(this.label35, visualTip5);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label31.ForeColor = System.Drawing.Color.FromArgb(178, 178, 178);
            this.label31.Location = new System.Drawing.Point(11, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(49, 21);
            this.label31.TabIndex = 343;
            this.label31.Text = "Basic";
            this.visualTipProvider1.SetVisualTip(this.label31, visualTip6);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label30.ForeColor = System.Drawing.Color.FromArgb(178, 178, 178);
            this.label30.Location = new System.Drawing.Point(11, 67);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(67, 21);
            this.label30.TabIndex = 342;
            this.label30.Text = "Contact";
            this.visualTipProvider1.SetVisualTip(this.label30, visualTip7);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label29.ForeColor = System.Drawing.Color.FromArgb(178, 178, 178);
            this.label29.Location = new System.Drawing.Point(14, 234);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(87, 21);
            this.label29.TabIndex = 341;
            this.label29.Text = "Addresses";
            this.visualTipProvider1.SetVisualTip(this.label29, visualTip8);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label28.ForeColor = System.Drawing.Color.FromArgb(178, 178, 178);
            this.label28.Location = new System.Drawing.Point(14, 487);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(111, 21);
            this.label28.TabIndex = 340;
            this.label28.Text = "Purchase Info";
            this.visualTipProvider1.SetVisualTip(this.label28, visualTip9);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label27.ForeColor = System.Drawing.Color.FromArgb(178, 178, 178);
            this.label27.Location = new System.Drawing.Point(14, 627);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(48, 21);
            this.label27.TabIndex = 339;
            this.label27.Text = "Misc.";
            this.visualTipProvider1.SetVisualTip(this.label27, visualTip10);
            // 
            // ctrlNullableComboBox22
            // 
            this.ctrlNullableComboBox22.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox22.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox22.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox22.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "WebsiteHeaderIndex", true));
            this.ctrlNullableComboBox22.DataSource = this.bindingSource25;
            this.ctrlNullableComboBox22.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox22.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox22.FormattingEnabled = true;
            this.ctrlNullableComboBox22.ItemType = null;
            this.ctrlNullableComboBox22.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox22.Location = new System.Drawing.Point(129, 201);
            this.ctrlNullableComboBox22.Name = "ctrlNullableComboBox22";
            this.ctrlNullableComboBox22.Nullable = true;
            this.ctrlNullableComboBox22.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox22.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox22.SeparatorMargin = 1;
            this.ctrlNullableComboBox22.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox22.SeparatorWidth = 1;
            this.ctrlNullableComboBox22.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox22.TabIndex = 5;
            this.ctrlNullableComboBox22.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox22, visualTip11);
            // 
            // bindingSource25
            // 
            this.bindingSource25.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label26
            // 
            this.label26.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label26.Location = new System.Drawing.Point(15, 205);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(110, 15);
            this.label26.TabIndex = 338;
            this.label26.Text = "Website";
            visualTip12.Text = "This is the email for the vendor.";
            this.visualTipProvider1.SetVisualTip(this.label26, visualTip12);
            // 
            // ctrlNullableComboBox21
            // 
            this.ctrlNullableComboBox21.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox21.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox21.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox21.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "AddressTypeHeaderIndex", true));
            this.ctrlNullableComboBox21.DataSource = this.bindingSource24;
            this.ctrlNullableComboBox21.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox21.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox21.FormattingEnabled = true;
            this.ctrlNullableComboBox21.ItemType = null;
            this.ctrlNullableComboBox21.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox21.Location = new System.Drawing.Point(129, 450);
            this.ctrlNullableComboBox21.Name = "ctrlNullableComboBox21";
            this.ctrlNullableComboBox21.Nullable = true;
            this.ctrlNullableComboBox21.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox21.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox21.SeparatorMargin = 1;
            this.ctrlNullableComboBox21.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox21.SeparatorWidth = 1;
            this.ctrlNullableComboBox21.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox21.TabIndex = 13;
            this.ctrlNullableComboBox21.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox21, visualTip13);
            // 
            // bindingSource24
            // 
            this.bindingSource24.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label25
            // 
            this.label25.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label25.Location = new System.Drawing.Point(15, 454);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(110, 15);
            this.label25.TabIndex = 336;
            this.label25.Text = "Address Type";
            this.visualTipProvider1.SetVisualTip(this.label25, visualTip14);
            // 
            // ctrlNullableComboBox20
            // 
            this.ctrlNullableComboBox20.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox20.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox20.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox20.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "DefaultCarrierHeaderIndex", true));
            this.ctrlNullableComboBox20.DataSource = this.bindingSource23;
            this.ctrlNullableComboBox20.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox20.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox20.FormattingEnabled = true;
            this.ctrlNullableComboBox20.ItemType = null;
            this.ctrlNullableComboBox20.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox20.Location = new System.Drawing.Point(126, 565);
            this.ctrlNullableComboBox20.Name = "ctrlNullableComboBox20";
            this.ctrlNullableComboBox20.Nullable = true;
            this.ctrlNullableComboBox20.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox20.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox20.SeparatorMargin = 1;
            this.ctrlNullableComboBox20.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox20.SeparatorWidth = 1;
            this.ctrlNullableComboBox20.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox20.TabIndex = 16;
            this.ctrlNullableComboBox20.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox20, visualTip15);
            // 
            // label24
            // 
            this.label24.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label24.Location = new System.Drawing.Point(15, 568);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(110, 15);
            this.label24.TabIndex = 334;
            this.label24.Text = "Carrier";
            visualTip16.Text = "This is the shipping carrier that the vendor typically uses to ship to you.";
            this.visualTipProvider1.SetVisualTip(this.label24, visualTip16);
            // 
            // ctrlNullableComboBox19
            // 
            this.ctrlNullableComboBox19.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox19.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox19.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox19.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "DefaultOrderTaxCodeIdHeaderIndex", true));
            this.ctrlNullableComboBox19.DataSource = this.bindingSource22;
            this.ctrlNullableComboBox19.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox19.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox19.FormattingEnabled = true;
            this.ctrlNullableComboBox19.ItemType = null;
            this.ctrlNullableComboBox19.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox19.Location = new System.Drawing.Point(126, 538);
            this.ctrlNullableComboBox19.Name = "ctrlNullableComboBox19";
            this.ctrlNullableComboBox19.Nullable = true;
            this.ctrlNullableComboBox19.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox19.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox19.SeparatorMargin = 1;
            this.ctrlNullableComboBox19.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox19.SeparatorWidth = 1;
            this.ctrlNullableComboBox19.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox19.TabIndex = 15;
            this.ctrlNullableComboBox19.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox19, visualTip17);
            // 
            // bindingSource22
            // 
            this.bindingSource22.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label23
            // 
            this.label23.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label23.Location = new System.Drawing.Point(15, 541);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(110, 15);
            this.label23.TabIndex = 332;
            this.label23.Text = "Taxing Scheme";
            visualTip18.Text = "This is the default type of tax to be charged by this vendor.";
            this.visualTipProvider1.SetVisualTip(this.label23, visualTip18);
            // 
            // ctrlNullableComboBox18
            // 
            this.ctrlNullableComboBox18.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox18.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox18.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox18.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "Custom9HeaderIndex", true));
            this.ctrlNullableComboBox18.DataSource = this.bindingSource20;
            this.ctrlNullableComboBox18.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox18.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox18.FormattingEnabled = true;
            this.ctrlNullableComboBox18.ItemType = null;
            this.ctrlNullableComboBox18.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox18.Location = new System.Drawing.Point(123, 920);
            this.ctrlNullableComboBox18.Name = "ctrlNullableComboBox18";
            this.ctrlNullableComboBox18.Nullable = true;
            this.ctrlNullableComboBox18.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox18.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox18.SeparatorMargin = 1;
            this.ctrlNullableComboBox18.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox18.SeparatorWidth = 1;
            this.ctrlNullableComboBox18.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox18.TabIndex = 28;
            this.ctrlNullableComboBox18.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox18, visualTip19);
            // 
            // bindingSource20
            // 
            this.bindingSource20.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label22.Location = new System.Drawing.Point(12, 923);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(110, 15);
            this.label22.TabIndex = 330;
            this.label22.Text = "Custom Field 9";
            visualTip20.Text = "Data for your fourth custom field on the extra info tab of the vendor information.";
            this.visualTipProvider1.SetVisualTip(this.label22, visualTip20);
            // 
            // ctrlNullableComboBox17
            // 
            this.ctrlNullableComboBox17.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox17.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox17.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox17.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "Custom8HeaderIndex", true));
            this.ctrlNullableComboBox17.DataSource = this.bindingSource19;
            this.ctrlNullableComboBox17.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox17.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox17.FormattingEnabled = true;
            this.ctrlNullableComboBox17.ItemType = null;
            this.ctrlNullableComboBox17.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox17.Location = new System.Drawing.Point(123, 893);
            this.ctrlNullableComboBox17.Name = "ctrlNullableComboBox17";
            this.ctrlNullableComboBox17.Nullable = true;
            this.ctrlNullableComboBox17.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox17.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox17.SeparatorMargin = 1;
            this.ctrlNullableComboBox17.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox17.SeparatorWidth = 1;
            this.ctrlNullableComboBox17.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox17.TabIndex = 27;
            this.ctrlNullableComboBox17.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox17, visualTip21);
            // 
            // bindingSource19
            // 
            this.bindingSource19.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label21.Location = new System.Drawing.Point(12, 896);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(110, 15);
            this.label21.TabIndex = 328;
            this.label21.Text = "Custom Field 8";
            visualTip22.Text = "Data for your third custom field on the extra info tab of the vendor information.";
            this.visualTipProvider1.SetVisualTip(this.label21, visualTip22);
            // 
            // ctrlNullableComboBox16
            // 
            this.ctrlNullableComboBox16.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox16.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox16.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox16.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "Custom7HeaderIndex", true));
            this.ctrlNullableComboBox16.DataSource = this.bindingSource18;
            this.ctrlNullableComboBox16.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox16.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox16.FormattingEnabled = true;
            this.ctrlNullableComboBox16.ItemType = null;
            this.ctrlNullableComboBox16.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox16.Location = new System.Drawing.Point(123, 866);
            this.ctrlNullableComboBox16.Name = "ctrlNullableComboBox16";
            this.ctrlNullableComboBox16.Nullable = true;
            this.ctrlNullableComboBox16.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox16.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox16.SeparatorMargin = 1;
            this.ctrlNullableComboBox16.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox16.SeparatorWidth = 1;
            this.ctrlNullableComboBox16.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox16.TabIndex = 26;
            this.ctrlNullableComboBox16.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox16, visualTip23);
            // 
            // bindingSource18
            // 
            this.bindingSource18.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label20.Location = new System.Drawing.Point(12, 869);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(110, 15);
            this.label20.TabIndex = 326;
            this.label20.Text = "Custom Field 7";
            visualTip24.Text = "Data for your second custom field on the extra info tab of the vendor information.";
            this.visualTipProvider1.SetVisualTip(this.label20, visualTip24);
            // 
            // ctrlNullableComboBox15
            // 
            this.ctrlNullableComboBox15.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox15.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox15.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox15.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "Custom6HeaderIndex", true));
            this.ctrlNullableComboBox15.DataSource = this.bindingSource17;
            this.ctrlNullableComboBox15.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox15.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox15.FormattingEnabled = true;
            this.ctrlNullableComboBox15.ItemType = null;
            this.ctrlNullableComboBox15.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox15.Location = new System.Drawing.Point(123, 839);
            this.ctrlNullableComboBox15.Name = "ctrlNullableComboBox15";
            this.ctrlNullableComboBox15.Nullable = true;
            this.ctrlNullableComboBox15.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox15.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox15.SeparatorMargin = 1;
            this.ctrlNullableComboBox15.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox15.SeparatorWidth = 1;
            this.ctrlNullableComboBox15.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox15.TabIndex = 25;
            this.ctrlNullableComboBox15.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox15, visualTip25);
            // 
            // bindingSource17
            // 
            this.bindingSource17.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label19.Location = new System.Drawing.Point(12, 842);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(110, 15);
            this.label19.TabIndex = 324;
            this.label19.Text = "Custom Field 6";
            visualTip26.Text = "Data for your first custom field on the extra info tab of the vendor information.";
            this.visualTipProvider1.SetVisualTip(this.label19, visualTip26);
            // 
            // ctrlNullableComboBox14
            // 
            this.ctrlNullableComboBox14.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox14.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox14.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox14.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "Custom5HeaderIndex", true));
            this.ctrlNullableComboBox14.DataSource = this.bindingSource16;
            this.ctrlNullableComboBox14.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox14.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox14.FormattingEnabled = true;
            this.ctrlNullableComboBox14.ItemType = null;
            this.ctrlNullableComboBox14.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox14.Location = new System.Drawing.Point(123, 812);
            this.ctrlNullableComboBox14.Name = "ctrlNullableComboBox14";
            this.ctrlNullableComboBox14.Nullable = true;
            this.ctrlNullableComboBox14.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox14.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox14.SeparatorMargin = 1;
            this.ctrlNullableComboBox14.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox14.SeparatorWidth = 1;
            this.ctrlNullableComboBox14.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox14.TabIndex = 24;
            this.ctrlNullableComboBox14.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox14, visualTip27);
            // 
            // bindingSource16
            // 
            this.bindingSource16.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label18.Location = new System.Drawing.Point(12, 815);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(110, 15);
            this.label18.TabIndex = 322;
            this.label18.Text = "Custom Field 5";
            visualTip28.Text = "Data for your fifth custom field on the main tab of the customer information.";
            this.visualTipProvider1.SetVisualTip(this.label18, visualTip28);
            // 
            // ctrlNullableComboBox13
            // 
            this.ctrlNullableComboBox13.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox13.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox13.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox13.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "Custom4HeaderIndex", true));
            this.ctrlNullableComboBox13.DataSource = this.bindingSource15;
            this.ctrlNullableComboBox13.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox13.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox13.FormattingEnabled = true;
            this.ctrlNullableComboBox13.ItemType = null;
            this.ctrlNullableComboBox13.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox13.Location = new System.Drawing.Point(123, 785);
            this.ctrlNullableComboBox13.Name = "ctrlNullableComboBox13";
            this.ctrlNullableComboBox13.Nullable = true;
            this.ctrlNullableComboBox13.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox13.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox13.SeparatorMargin = 1;
            this.ctrlNullableComboBox13.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox13.SeparatorWidth = 1;
            this.ctrlNullableComboBox13.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox13.TabIndex = 23;
            this.ctrlNullableComboBox13.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox13, visualTip29);
            // 
            // bindingSource15
            // 
            this.bindingSource15.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label17.Location = new System.Drawing.Point(12, 788);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(110, 15);
            this.label17.TabIndex = 320;
            this.label17.Text = "Custom Field 4";
            visualTip30.Text = "Data for your fourth custom field on the main tab of the customer information.";
            this.visualTipProvider1.SetVisualTip(this.label17, visualTip30);
            // 
            // ctrlNullableComboBox12
            // 
            this.ctrlNullableComboBox12.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox12.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox12.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox12.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "Custom10HeaderIndex", true));
            this.ctrlNullableComboBox12.DataSource = this.bindingSource21;
            this.ctrlNullableComboBox12.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox12.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox12.FormattingEnabled = true;
            this.ctrlNullableComboBox12.ItemType = null;
            this.ctrlNullableComboBox12.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox12.Location = new System.Drawing.Point(123, 947);
            this.ctrlNullableComboBox12.Name = "ctrlNullableComboBox12";
            this.ctrlNullableComboBox12.Nullable = true;
            this.ctrlNullableComboBox12.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox12.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox12.SeparatorMargin = 1;
            this.ctrlNullableComboBox12.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox12.SeparatorWidth = 1;
            this.ctrlNullableComboBox12.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox12.TabIndex = 29;
            this.ctrlNullableComboBox12.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox12, visualTip31);
            // 
            // bindingSource21
            // 
            this.bindingSource21.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label16.Location = new System.Drawing.Point(12, 950);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 15);
            this.label16.TabIndex = 318;
            this.label16.Text = "Custom Field 10";
            visualTip32.Text = "Data for your fifth custom field on the extra info tab of the vendor information.";
            this.visualTipProvider1.SetVisualTip(this.label16, visualTip32);
            // 
            // ctrlNullableComboBox11
            // 
            this.ctrlNullableComboBox11.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox11.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox11.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox11.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "IsActiveHeaderIndex", true));
            this.ctrlNullableComboBox11.DataSource = this.bindingSource14;
            this.ctrlNullableComboBox11.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox11.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox11.FormattingEnabled = true;
            this.ctrlNullableComboBox11.ItemType = null;
            this.ctrlNullableComboBox11.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox11.Location = new System.Drawing.Point(123, 678);
            this.ctrlNullableComboBox11.Name = "ctrlNullableComboBox11";
            this.ctrlNullableComboBox11.Nullable = true;
            this.ctrlNullableComboBox11.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox11.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox11.SeparatorMargin = 1;
            this.ctrlNullableComboBox11.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox11.SeparatorWidth = 1;
            this.ctrlNullableComboBox11.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox11.TabIndex = 19;
            this.ctrlNullableComboBox11.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox11, visualTip33);
            // 
            // bindingSource14
            // 
            this.bindingSource14.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label7.Location = new System.Drawing.Point(12, 682);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 15);
            this.label7.TabIndex = 316;
            this.label7.Text = "Is Active";
            visualTip34.Text = "Whether or not this vendor is active and will usually be shown in inFlow.";
            this.visualTipProvider1.SetVisualTip(this.label7, visualTip34);
            // 
            // ctrlNullableComboBox30
            // 
            this.ctrlNullableComboBox30.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox30.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox30.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox30.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "RemarksHeaderIndex", true));
            this.ctrlNullableComboBox30.DataSource = this.bindingSource32;
            this.ctrlNullableComboBox30.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox30.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox30.FormattingEnabled = true;
            this.ctrlNullableComboBox30.ItemType = null;
            this.ctrlNullableComboBox30.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox30.Location = new System.Drawing.Point(123, 651);
            this.ctrlNullableComboBox30.Name = "ctrlNullableComboBox30";
            this.ctrlNullableComboBox30.Nullable = true;
            this.ctrlNullableComboBox30.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox30.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox30.SeparatorMargin = 1;
            this.ctrlNullableComboBox30.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox30.SeparatorWidth = 1;
            this.ctrlNullableComboBox30.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox30.TabIndex = 18;
            this.ctrlNullableComboBox30.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox30, visualTip35);
            // 
            // bindingSource32
            // 
            this.bindingSource32.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label34
            // 
            this.label34.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label34.Location = new System.Drawing.Point(12, 655);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(110, 15);
            this.label34.TabIndex = 314;
            this.label34.Text = "Remarks";
            visualTip36.Text = "Any additional comments related to this vendor here.";
            this.visualTipProvider1.SetVisualTip(this.label34, visualTip36);
            // 
            // ctrlNullableComboBox32
            // 
            this.ctrlNullableComboBox32.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox32.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox32.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox32.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "Custom3HeaderIndex", true));
            this.ctrlNullableComboBox32.DataSource = this.bindingSource35;
            this.ctrlNullableComboBox32.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox32.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox32.FormattingEnabled = true;
            this.ctrlNullableComboBox32.ItemType = null;
            this.ctrlNullableComboBox32.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox32.Location = new System.Drawing.Point(123, 758);
            this.ctrlNullableComboBox32.Name = "ctrlNullableComboBox32";
            this.ctrlNullableComboBox32.Nullable = true;
            this.ctrlNullableComboBox32.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox32.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox32.SeparatorMargin = 1;
            this.ctrlNullableComboBox32.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox32.SeparatorWidth = 1;
            this.ctrlNullableComboBox32.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox32.TabIndex = 22;
            this.ctrlNullableComboBox32.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox32, visualTip37);
            // 
            // bindingSource35
            // 
            this.bindingSource35.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox33
            // 
            this.ctrlNullableComboBox33.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox33.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox33.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox33.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "Custom2HeaderIndex", true));
            this.ctrlNullableComboBox33.DataSource = this.bindingSource34;
            this.ctrlNullableComboBox33.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox33.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox33.FormattingEnabled = true;
            this.ctrlNullableComboBox33.ItemType = null;
            this.ctrlNullableComboBox33.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox33.Location = new System.Drawing.Point(123, 731);
            this.ctrlNullableComboBox33.Name = "ctrlNullableComboBox33";
            this.ctrlNullableComboBox33.Nullable = true;
            this.ctrlNullableComboBox33.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox33.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox33.SeparatorMargin = 1;
            this.ctrlNullableComboBox33.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox33.SeparatorWidth = 1;
            this.ctrlNullableComboBox33.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox33.TabIndex = 21;
            this.ctrlNullableComboBox33.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox33, visualTip38);
            // 
            // bindingSource34
            // 
            this.bindingSource34.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox34
            // 
            this.ctrlNullableComboBox34.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox34.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox34.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox34.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "Custom1HeaderIndex", true));
            this.ctrlNullableComboBox34.DataSource = this.bindingSource33;
            this.ctrlNullableComboBox34.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox34.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox34.FormattingEnabled = true;
            this.ctrlNullableComboBox34.ItemType = null;
            this.ctrlNullableComboBox34.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox34.Location = new System.Drawing.Point(123, 704);
            this.ctrlNullableComboBox34.Name = "ctrlNullableComboBox34";
            this.ctrlNullableComboBox34.Nullable = true;
            this.ctrlNullableComboBox34.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox34.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox34.SeparatorMargin = 1;
            this.ctrlNullableComboBox34.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox34.SeparatorWidth = 1;
            this.ctrlNullableComboBox34.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox34.TabIndex = 20;
            this.ctrlNullableComboBox34.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox34, visualTip39);
            // 
            // bindingSource33
            // 
            this.bindingSource33.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label33.Location = new System.Drawing.Point(12, 761);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(110, 15);
            this.label33.TabIndex = 310;
            this.label33.Text = "Custom Field 3";
            visualTip40.Text = "Data for your third custom field on the main tab of the customer information.";
            this.visualTipProvider1.SetVisualTip(this.label33, visualTip40);
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label36.Location = new System.Drawing.Point(12, 708);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(110, 15);
            this.label36.TabIndex = 306;
            this.label36.Text = "Custom Field 1";
            visualTip41.Text = "Data for your first custom field on the main tab of the vendor information.";
            this.visualTipProvider1.SetVisualTip(this.label36, visualTip41);
            // 
            // label37
            // 
            this.label37.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label37.Location = new System.Drawing.Point(12, 736);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(110, 15);
            this.label37.TabIndex = 305;
            this.label37.Text = "Custom Field 2";
            visualTip42.Text = "Data for your second custom field on the main tab of the customer information.";
            this.visualTipProvider1.SetVisualTip(this.label37, visualTip42);
            // 
            // ctrlNullableComboBox27
            // 
            this.ctrlNullableComboBox27.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox27.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox27.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox27.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "DefaultPaymentTermsIdHeaderIndex", true));
            this.ctrlNullableComboBox27.DataSource = this.bindingSource29;
            this.ctrlNullableComboBox27.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox27.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox27.FormattingEnabled = true;
            this.ctrlNullableComboBox27.ItemType = null;
            this.ctrlNullableComboBox27.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox27.Location = new System.Drawing.Point(126, 511);
            this.ctrlNullableComboBox27.Name = "ctrlNullableComboBox27";
            this.ctrlNullableComboBox27.Nullable = true;
            this.ctrlNullableComboBox27.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox27.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox27.SeparatorMargin = 1;
            this.ctrlNullableComboBox27.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox27.SeparatorWidth = 1;
            this.ctrlNullableComboBox27.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox27.TabIndex = 14;
            this.ctrlNullableComboBox27.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox27, visualTip43);
            // 
            // bindingSource29
            // 
            this.bindingSource29.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label32
            // 
            this.label32.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label32.Location = new System.Drawing.Point(15, 514);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(110, 15);
            this.label32.TabIndex = 299;
            this.label32.Text = "Payment Terms";
            visualTip44.Text = "These are the payment terms that this vendor typically gives you.";
            this.visualTipProvider1.SetVisualTip(this.label32, visualTip44);
            // 
            // ctrlNullableComboBox10
            // 
            this.ctrlNullableComboBox10.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox10.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox10.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox10.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "AddressRemarksHeaderIndex", true));
            this.ctrlNullableComboBox10.DataSource = this.bindingSource12;
            this.ctrlNullableComboBox10.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox10.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox10.FormattingEnabled = true;
            this.ctrlNullableComboBox10.ItemType = null;
            this.ctrlNullableComboBox10.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox10.Location = new System.Drawing.Point(129, 423);
            this.ctrlNullableComboBox10.Name = "ctrlNullableComboBox10";
            this.ctrlNullableComboBox10.Nullable = true;
            this.ctrlNullableComboBox10.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox10.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox10.SeparatorMargin = 1;
            this.ctrlNullableComboBox10.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox10.SeparatorWidth = 1;
            this.ctrlNullableComboBox10.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox10.TabIndex = 12;
            this.ctrlNullableComboBox10.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox10, visualTip45);
            // 
            // bindingSource12
            // 
            this.bindingSource12.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox9
            // 
            this.ctrlNullableComboBox9.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox9.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox9.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox9.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "PostalCodeHeaderIndex", true));
            this.ctrlNullableComboBox9.DataSource = this.bindingSource11;
            this.ctrlNullableComboBox9.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox9.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox9.FormattingEnabled = true;
            this.ctrlNullableComboBox9.ItemType = null;
            this.ctrlNullableComboBox9.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox9.Location = new System.Drawing.Point(129, 396);
            this.ctrlNullableComboBox9.Name = "ctrlNullableComboBox9";
            this.ctrlNullableComboBox9.Nullable = true;
            this.ctrlNullableComboBox9.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox9.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox9.SeparatorMargin = 1;
            this.ctrlNullableComboBox9.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox9.SeparatorWidth = 1;
            this.ctrlNullableComboBox9.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox9.TabIndex = 11;
            this.ctrlNullableComboBox9.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox9, visualTip46);
            // 
            // bindingSource11
            // 
            this.bindingSource11.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox8
            // 
            this.ctrlNullableComboBox8.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox8.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox8.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox8.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "CountryHeaderIndex", true));
            this.ctrlNullableComboBox8.DataSource = this.bindingSource10;
            this.ctrlNullableComboBox8.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox8.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox8.FormattingEnabled = true;
            this.ctrlNullableComboBox8.ItemType = null;
            this.ctrlNullableComboBox8.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox8.Location = new System.Drawing.Point(129, 369);
            this.ctrlNullableComboBox8.Name = "ctrlNullableComboBox8";
            this.ctrlNullableComboBox8.Nullable = true;
            this.ctrlNullableComboBox8.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox8.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox8.SeparatorMargin = 1;
            this.ctrlNullableComboBox8.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox8.SeparatorWidth = 1;
            this.ctrlNullableComboBox8.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox8.TabIndex = 10;
            this.ctrlNullableComboBox8.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox8, visualTip47);
            // 
            // bindingSource10
            // 
            this.bindingSource10.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox7
            // 
            this.ctrlNullableComboBox7.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox7.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox7.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox7.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "StateHeaderIndex", true));
            this.ctrlNullableComboBox7.DataSource = this.bindingSource9;
            this.ctrlNullableComboBox7.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox7.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox7.FormattingEnabled = true;
            this.ctrlNullableComboBox7.ItemType = null;
            this.ctrlNullableComboBox7.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox7.Location = new System.Drawing.Point(129, 342);
            this.ctrlNullableComboBox7.Name = "ctrlNullableComboBox7";
            this.ctrlNullableComboBox7.Nullable = true;
            this.ctrlNullableComboBox7.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox7.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox7.SeparatorMargin = 1;
            this.ctrlNullableComboBox7.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox7.SeparatorWidth = 1;
            this.ctrlNullableComboBox7.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox7.TabIndex = 9;
            this.ctrlNullableComboBox7.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox7, visualTip48);
            // 
            // bindingSource9
            // 
            this.bindingSource9.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox6
            // 
            this.ctrlNullableComboBox6.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox6.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox6.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox6.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "CityHeaderIndex", true));
            this.ctrlNullableComboBox6.DataSource = this.bindingSource8;
            this.ctrlNullableComboBox6.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox6.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox6.FormattingEnabled = true;
            this.ctrlNullableComboBox6.ItemType = null;
            this.ctrlNullableComboBox6.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox6.Location = new System.Drawing.Point(129, 315);
            this.ctrlNullableComboBox6.Name = "ctrlNullableComboBox6";
            this.ctrlNullableComboBox6.Nullable = true;
            this.ctrlNullableComboBox6.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox6.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox6.SeparatorMargin = 1;
            this.ctrlNullableComboBox6.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox6.SeparatorWidth = 1;
            this.ctrlNullableComboBox6.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox6.TabIndex = 8;
            this.ctrlNullableComboBox6.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox6, visualTip49);
            // 
            // bindingSource8
            // 
            this.bindingSource8.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox5
            // 
            this.ctrlNullableComboBox5.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox5.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox5.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox5.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "Address2HeaderIndex", true));
            this.ctrlNullableComboBox5.DataSource = this.bindingSource7;
            this.ctrlNullableComboBox5.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox5.FormattingEnabled = true;
            this.ctrlNullableComboBox5.ItemType = null;
            this.ctrlNullableComboBox5.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox5.Location = new System.Drawing.Point(129, 288);
            this.ctrlNullableComboBox5.Name = "ctrlNullableComboBox5";
            this.ctrlNullableComboBox5.Nullable = true;
            this.ctrlNullableComboBox5.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox5.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox5.SeparatorMargin = 1;
            this.ctrlNullableComboBox5.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox5.SeparatorWidth = 1;
            this.ctrlNullableComboBox5.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox5.TabIndex = 7;
            this.ctrlNullableComboBox5.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox5, visualTip50);
            // 
            // bindingSource7
            // 
            this.bindingSource7.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox4
            // 
            this.ctrlNullableComboBox4.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox4.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox4.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox4.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "Address1HeaderIndex", true));
            this.ctrlNullableComboBox4.DataSource = this.bindingSource6;
            this.ctrlNullableComboBox4.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox4.FormattingEnabled = true;
            this.ctrlNullableComboBox4.ItemType = null;
            this.ctrlNullableComboBox4.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox4.Location = new System.Drawing.Point(129, 261);
            this.ctrlNullableComboBox4.Name = "ctrlNullableComboBox4";
            this.ctrlNullableComboBox4.Nullable = true;
            this.ctrlNullableComboBox4.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox4.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox4.SeparatorMargin = 1;
            this.ctrlNullableComboBox4.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox4.SeparatorWidth = 1;
            this.ctrlNullableComboBox4.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox4.TabIndex = 6;
            this.ctrlNullableComboBox4.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox4, visualTip51);
            // 
            // bindingSource6
            // 
            this.bindingSource6.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox3
            // 
            this.ctrlNullableComboBox3.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox3.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox3.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "EmailHeaderIndex", true));
            this.ctrlNullableComboBox3.DataSource = this.bindingSource5;
            this.ctrlNullableComboBox3.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox3.FormattingEnabled = true;
            this.ctrlNullableComboBox3.ItemType = null;
            this.ctrlNullableComboBox3.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox3.Location = new System.Drawing.Point(129, 174);
            this.ctrlNullableComboBox3.Name = "ctrlNullableComboBox3";
            this.ctrlNullableComboBox3.Nullable = true;
            this.ctrlNullableComboBox3.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox3.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox3.SeparatorMargin = 1;
            this.ctrlNullableComboBox3.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox3.SeparatorWidth = 1;
            this.ctrlNullableComboBox3.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox3.TabIndex = 4;
            this.ctrlNullableComboBox3.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox3, visualTip52);
            // 
            // bindingSource5
            // 
            this.bindingSource5.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox2
            // 
            this.ctrlNullableComboBox2.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox2.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox2.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "FaxHeaderIndex", true));
            this.ctrlNullableComboBox2.DataSource = this.bindingSource4;
            this.ctrlNullableComboBox2.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox2.FormattingEnabled = true;
            this.ctrlNullableComboBox2.ItemType = null;
            this.ctrlNullableComboBox2.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox2.Location = new System.Drawing.Point(129, 147);
            this.ctrlNullableComboBox2.Name = "ctrlNullableComboBox2";
            this.ctrlNullableComboBox2.Nullable = true;
            this.ctrlNullableComboBox2.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox2.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox2.SeparatorMargin = 1;
            this.ctrlNullableComboBox2.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox2.SeparatorWidth = 1;
            this.ctrlNullableComboBox2.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox2.TabIndex = 3;
            this.ctrlNullableComboBox2.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox2, visualTip53);
            // 
            // bindingSource4
            // 
            this.bindingSource4.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlNullableComboBox1
            // 
            this.ctrlNullableComboBox1.AutoAdjustItemHeight = false;
            this.ctrlNullableComboBox1.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlNullableComboBox1.ConvertEnterToTabForDialogs = false;
            this.ctrlNullableComboBox1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "PhoneHeaderIndex", true));
            this.ctrlNullableComboBox1.DataSource = this.bindingSource3;
            this.ctrlNullableComboBox1.DisplayMember = "ImportHeader";
            this.ctrlNullableComboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlNullableComboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlNullableComboBox1.FormattingEnabled = true;
            this.ctrlNullableComboBox1.ItemType = null;
            this.ctrlNullableComboBox1.ItemTypeUniqueList = true;
            this.ctrlNullableComboBox1.Location = new System.Drawing.Point(129, 120);
            this.ctrlNullableComboBox1.Name = "ctrlNullableComboBox1";
            this.ctrlNullableComboBox1.Nullable = true;
            this.ctrlNullableComboBox1.SelectedNullableIntValue = null;
            this.ctrlNullableComboBox1.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlNullableComboBox1.SeparatorMargin = 1;
            this.ctrlNullableComboBox1.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlNullableComboBox1.SeparatorWidth = 1;
            this.ctrlNullableComboBox1.Size = new System.Drawing.Size(165, 22);
            this.ctrlNullableComboBox1.TabIndex = 2;
            this.ctrlNullableComboBox1.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlNullableComboBox1, visualTip54);
            // 
            // bindingSource3
            // 
            this.bindingSource3.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlStyledComboBox2
            // 
            this.ctrlStyledComboBox2.AutoAdjustItemHeight = false;
            this.ctrlStyledComboBox2.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlStyledComboBox2.ConvertEnterToTabForDialogs = false;
            this.ctrlStyledComboBox2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "ContactNameHeaderIndex", true));
            this.ctrlStyledComboBox2.DataSource = this.bindingSource2;
            this.ctrlStyledComboBox2.DisplayMember = "ImportHeader";
            this.ctrlStyledComboBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlStyledComboBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlStyledComboBox2.FormattingEnabled = true;
            this.ctrlStyledComboBox2.ItemType = null;
            this.ctrlStyledComboBox2.ItemTypeUniqueList = true;
            this.ctrlStyledComboBox2.Location = new System.Drawing.Point(129, 93);
            this.ctrlStyledComboBox2.Name = "ctrlStyledComboBox2";
            this.ctrlStyledComboBox2.Nullable = true;
            this.ctrlStyledComboBox2.SelectedNullableIntValue = null;
            this.ctrlStyledComboBox2.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlStyledComboBox2.SeparatorMargin = 1;
            this.ctrlStyledComboBox2.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlStyledComboBox2.SeparatorWidth = 1;
            this.ctrlStyledComboBox2.Size = new System.Drawing.Size(165, 22);
            this.ctrlStyledComboBox2.TabIndex = 1;
            this.ctrlStyledComboBox2.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlStyledComboBox2, visualTip55);
            // 
            // bindingSource2
            // 
            this.bindingSource2.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // ctrlStyledComboBox1
            // 
            this.ctrlStyledComboBox1.AutoAdjustItemHeight = false;
            this.ctrlStyledComboBox1.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlStyledComboBox1.ConvertEnterToTabForDialogs = false;
            this.ctrlStyledComboBox1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.impExpMappingVendorBindingSource, "NameHeaderIndex", true));
            this.ctrlStyledComboBox1.DataSource = this.bindingSource1;
            this.ctrlStyledComboBox1.DisplayMember = "ImportHeader";
            this.ctrlStyledComboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlStyledComboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlStyledComboBox1.FormattingEnabled = true;
            this.ctrlStyledComboBox1.ItemType = null;
            this.ctrlStyledComboBox1.ItemTypeUniqueList = true;
            this.ctrlStyledComboBox1.Location = new System.Drawing.Point(129, 34);
            this.ctrlStyledComboBox1.Name = "ctrlStyledComboBox1";
            this.ctrlStyledComboBox1.Nullable = true;
            this.ctrlStyledComboBox1.SelectedNullableIntValue = null;
            this.ctrlStyledComboBox1.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.ctrlStyledComboBox1.SeparatorMargin = 1;
            this.ctrlStyledComboBox1.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlStyledComboBox1.SeparatorWidth = 1;
            this.ctrlStyledComboBox1.Size = new System.Drawing.Size(165, 22);
            this.ctrlStyledComboBox1.TabIndex = 0;
            this.ctrlStyledComboBox1.ValueMember = "ImportIndex";
            this.visualTipProvider1.SetVisualTip(this.ctrlStyledComboBox1, visualTip56);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // label15
            // 
            this.label15.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label15.Location = new System.Drawing.Point(15, 427);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(110, 15);
            this.label15.TabIndex = 246;
            this.label15.Text = "Address Remarks";
            this.visualTipProvider1.SetVisualTip(this.label15, visualTip57);
            // 
            // label14
            // 
            this.label14.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label14.Location = new System.Drawing.Point(15, 400);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(110, 15);
            this.label14.TabIndex = 245;
            this.label14.Text = "Zip/Postal Code";
            this.visualTipProvider1.SetVisualTip(this.label14, visualTip58);
            // 
            // label13
            // 
            this.label13.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label13.Location = new System.Drawing.Point(15, 373);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 15);
            this.label13.TabIndex = 223;
            this.label13.Text = "Country";
            this.visualTipProvider1.SetVisualTip(this.label13, visualTip59);
            // 
            // label12
            // 
            this.label12.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label12.Location = new System.Drawing.Point(15, 346);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 15);
            this.label12.TabIndex = 222;
            this.label12.Text = "State/Province";
            this.visualTipProvider1.SetVisualTip(this.label12, visualTip60);
            // 
            // label11
            // 
            this.label11.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label11.Location = new System.Drawing.Point(15, 319);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 15);
            this.label11.TabIndex = 221;
            this.label11.Text = "City";
            this.visualTipProvider1.SetVisualTip(this.label11, visualTip61);
            // 
            // label10
            // 
            this.label10.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label10.Location = new System.Drawing.Point(15, 292);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 15);
            this.label10.TabIndex = 220;
            this.label10.Text = "Address Line 2";
            this.visualTipProvider1.SetVisualTip(this.label10, visualTip62);
            // 
            // label8
            // 
            this.label8.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label8.Location = new System.Drawing.Point(15, 265);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 15);
            this.label8.TabIndex = 219;
            this.label8.Text = "Address Line 1";
            this.visualTipProvider1.SetVisualTip(this.label8, visualTip63);
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label6.Location = new System.Drawing.Point(15, 178);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 15);
            this.label6.TabIndex = 217;
            this.label6.Text = "Email";
            visualTip64.Text = "This is the email for the vendor.";
            this.visualTipProvider1.SetVisualTip(this.label6, visualTip64);
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label5.Location = new System.Drawing.Point(15, 151);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 15);
            this.label5.TabIndex = 216;
            this.label5.Text = "Fax";
            visualTip65.Text = "This is the fax number of the vendor.";
            this.visualTipProvider1.SetVisualTip(this.label5, visualTip65);
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label2.Location = new System.Drawing.Point(15, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 15);
            this.label2.TabIndex = 213;
            this.label2.Text = "Name";
            visualTip66.Text = "This is the name or code for this vendor.";
            this.visualTipProvider1.SetVisualTip(this.label2, visualTip66);
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label4.Location = new System.Drawing.Point(15, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 15);
            this.label4.TabIndex = 215;
            this.label4.Text = "Phone";
            visualTip67.Text = "This is the phone number of the vendor.";
            this.visualTipProvider1.SetVisualTip(this.label4, visualTip67);
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label3.Location = new System.Drawing.Point(15, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 15);
            this.label3.TabIndex = 214;
            this.label3.Text = "Name";
            visualTip68.Text = "This is the name of the contact person for this vendor.";
            this.visualTipProvider1.SetVisualTip(this.label3, visualTip68);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label1.Location = new System.Drawing.Point(18, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(451, 14);
            this.label1.TabIndex = 212;
            this.label1.Text = "Please choose the corresponding column for each field, or leave it blank.";
            this.visualTipProvider1.SetVisualTip(this.label1, visualTip69);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(178, 178, 178);
            this.label9.Location = new System.Drawing.Point(50, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(419, 21);
            this.label9.TabIndex = 211;
            this.label9.Text = "Import Data - Vendor";
            this.visualTipProvider1.SetVisualTip(this.label9, visualTip70);
            // 
            // bindingSource13
            // 
            this.bindingSource13.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(209, 209, 209);
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.Gray;
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.SystemDefault;
            // 
            // bindingSource26
            // 
            this.bindingSource26.DataSource = typeof(CSVParseResult.CSVFieldMapping);
            // 
            // CtrlImportWizardMapVendor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctrlCustomPanel5);
            this.Name = "CtrlImportWizardMapVendor";
            this.Size = new System.Drawing.Size(484, 532);
            this.visualTipProvider1.SetVisualTip(this, visualTip71);
            this.ctrlCustomPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ctrlCustomPanel6.ResumeLayout(false);
            this.ctrlCustomPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.impExpMappingVendorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource26)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel6;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlStyledComboBox2;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlStyledComboBox1;
        private System.Windows.Forms.BindingSource impExpMappingVendorBindingSource;
        private System.Windows.Forms.BindingSource bindingSource2;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox5;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox4;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox3;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox2;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox1;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox10;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox9;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox8;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox7;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox6;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox32;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox33;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox27;
        private System.Windows.Forms.Label label32;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox30;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.BindingSource bindingSource12;
        private System.Windows.Forms.BindingSource bindingSource11;
        private System.Windows.Forms.BindingSource bindingSource10;
        private System.Windows.Forms.BindingSource bindingSource9;
        private System.Windows.Forms.BindingSource bindingSource8;
        private System.Windows.Forms.BindingSource bindingSource7;
        private System.Windows.Forms.BindingSource bindingSource6;
        private System.Windows.Forms.BindingSource bindingSource5;
        private System.Windows.Forms.BindingSource bindingSource4;
        private System.Windows.Forms.BindingSource bindingSource3;
        private System.Windows.Forms.BindingSource bindingSource29;
        private System.Windows.Forms.BindingSource bindingSource32;
        private System.Windows.Forms.BindingSource bindingSource33;
        private System.Windows.Forms.BindingSource bindingSource34;
        private System.Windows.Forms.BindingSource bindingSource35;
        private System.Windows.Forms.BindingSource bindingSource13;
        private Renrenex.Rapid.Base.TooltipBase visualTipProvider1;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox11;
        private System.Windows.Forms.Label label7;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox18;
        private System.Windows.Forms.Label label22;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox17;
        private System.Windows.Forms.Label label21;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox16;
        private System.Windows.Forms.BindingSource bindingSource18;
        private System.Windows.Forms.Label label20;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox15;
        private System.Windows.Forms.BindingSource bindingSource17;
        private System.Windows.Forms.Label label19;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox14;
        private System.Windows.Forms.BindingSource bindingSource16;
        private System.Windows.Forms.Label label18;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox13;
        private System.Windows.Forms.BindingSource bindingSource15;
        private System.Windows.Forms.Label label17;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox12;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.BindingSource bindingSource14;
        private System.Windows.Forms.BindingSource bindingSource19;
        private System.Windows.Forms.BindingSource bindingSource20;
        private System.Windows.Forms.BindingSource bindingSource21;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox20;
        private System.Windows.Forms.Label label24;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox19;
        private System.Windows.Forms.BindingSource bindingSource22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.BindingSource bindingSource23;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox21;
        private System.Windows.Forms.BindingSource bindingSource24;
        private System.Windows.Forms.Label label25;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox22;
        private System.Windows.Forms.BindingSource bindingSource25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlNullableComboBox23;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.BindingSource bindingSource26;
    }
}
