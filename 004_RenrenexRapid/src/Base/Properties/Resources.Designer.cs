namespace Renrenex.Rapid.Base.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Renrenex.Rapid.Base.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap ajax_loader_2_ {
            get {
                object obj = ResourceManager.GetObject("ajax_loader_2_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_adjust_stock {
            get {
                object obj = ResourceManager.GetObject("BigBttn_adjust_stock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_adjust_stock_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_adjust_stock_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_count_stock {
            get {
                object obj = ResourceManager.GetObject("BigBttn_count_stock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_count_stock_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_count_stock_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_current_stock {
            get {
                object obj = ResourceManager.GetObject("BigBttn_current_stock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_current_stock_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_current_stock_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_customer {
            get {
                object obj = ResourceManager.GetObject("BigBttn_customer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_customer_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_customer_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_history {
            get {
                object obj = ResourceManager.GetObject("BigBttn_history", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_history_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_history_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_invoice {
            get {
                object obj = ResourceManager.GetObject("BigBttn_invoice", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_invoice_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_invoice_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_order {
            get {
                object obj = ResourceManager.GetObject("BigBttn_order", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_order_1 {
            get {
                object obj = ResourceManager.GetObject("BigBttn_order_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_order_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_order_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_order_inactivate_1 {
            get {
                object obj = ResourceManager.GetObject("BigBttn_order_inactivate_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_pack {
            get {
                object obj = ResourceManager.GetObject("BigBttn_pack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_pack_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_pack_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_payment {
            get {
                object obj = ResourceManager.GetObject("BigBttn_payment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_payment_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_payment_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_pick {
            get {
                object obj = ResourceManager.GetObject("BigBttn_pick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_pick_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_pick_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_product {
            get {
                object obj = ResourceManager.GetObject("BigBttn_product", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_product_category {
            get {
                object obj = ResourceManager.GetObject("BigBttn_product_category", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_product_category_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_product_category_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_product_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_product_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_quote {
            get {
                object obj = ResourceManager.GetObject("BigBttn_quote", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_quote_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_quote_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_receive {
            get {
                object obj = ResourceManager.GetObject("BigBttn_receive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_receive_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_receive_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_reorder_stock {
            get {
                object obj = ResourceManager.GetObject("BigBttn_reorder_stock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_reorder_stock_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_reorder_stock_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_restock {
            get {
                object obj = ResourceManager.GetObject("BigBttn_restock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_restock_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_restock_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_return {
            get {
                object obj = ResourceManager.GetObject("BigBttn_return", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_return_1 {
            get {
                object obj = ResourceManager.GetObject("BigBttn_return_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_return_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_return_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_return_inactivate_1 {
            get {
                object obj = ResourceManager.GetObject("BigBttn_return_inactivate_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_ship {
            get {
                object obj = ResourceManager.GetObject("BigBttn_ship", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_ship_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_ship_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_transfer_stock {
            get {
                object obj = ResourceManager.GetObject("BigBttn_transfer_stock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_transfer_stock_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_transfer_stock_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_unstock {
            get {
                object obj = ResourceManager.GetObject("BigBttn_unstock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_unstock_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_unstock_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_vendor {
            get {
                object obj = ResourceManager.GetObject("BigBttn_vendor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BigBttn_vendor_inactivate {
            get {
                object obj = ResourceManager.GetObject("BigBttn_vendor_inactivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BlankPlaceHolder {
            get {
                object obj = ResourceManager.GetObject("BlankPlaceHolder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboBoxTransparent {
            get {
                object obj = ResourceManager.GetObject("ComboBoxTransparent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboBoxTransparentDisabled {
            get {
                object obj = ResourceManager.GetObject("ComboBoxTransparentDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap curved_arrow {
            get {
                object obj = ResourceManager.GetObject("curved_arrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DlgCustomDocumentType_Purchasing1 {
            get {
                object obj = ResourceManager.GetObject("DlgCustomDocumentType_Purchasing1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DlgCustomDocumentType_Purchasing2 {
            get {
                object obj = ResourceManager.GetObject("DlgCustomDocumentType_Purchasing2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DlgCustomDocumentType_Sales1 {
            get {
                object obj = ResourceManager.GetObject("DlgCustomDocumentType_Sales1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DlgCustomDocumentType_Sales2 {
            get {
                object obj = ResourceManager.GetObject("DlgCustomDocumentType_Sales2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap i600_help_16 {
            get {
                object obj = ResourceManager.GetObject("i600_help_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap i600_light_green_16 {
            get {
                object obj = ResourceManager.GetObject("i600_light_green_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap i600_light_red_16 {
            get {
                object obj = ResourceManager.GetObject("i600_light_red_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Activate_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Activate_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_AlignMiddleCenter_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_AlignMiddleCenter_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_AlignMiddleLeft_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_AlignMiddleLeft_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_AlignMiddleRight_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_AlignMiddleRight_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Arrow_32 {
            get {
                object obj = ResourceManager.GetObject("Icon_Arrow_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Attachment_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Attachment_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Bullets_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Bullets_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Calculator_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Calculator_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Check_32 {
            get {
                object obj = ResourceManager.GetObject("Icon_Check_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_CheckedTask_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_CheckedTask_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Close_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Close_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Color_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Color_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Copy_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Copy_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Dashboard_Bar {
            get {
                object obj = ResourceManager.GetObject("Icon_Dashboard_Bar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Dashboard_Line {
            get {
                object obj = ResourceManager.GetObject("Icon_Dashboard_Line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Dashboard_Pie {
            get {
                object obj = ResourceManager.GetObject("Icon_Dashboard_Pie", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Deactivate_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Deactivate_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_EditRedo_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_EditRedo_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_EditUndo_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_EditUndo_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Email_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Email_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Export_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Export_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Font_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Font_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_FontColor_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_FontColor_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Help_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Help_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Help_32 {
            get {
                object obj = ResourceManager.GetObject("Icon_Help_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Indent_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Indent_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_inFlowLogo_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_inFlowLogo_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_inFlowLogo_32 {
            get {
                object obj = ResourceManager.GetObject("Icon_inFlowLogo_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_inFlowLogo_48 {
            get {
                object obj = ResourceManager.GetObject("Icon_inFlowLogo_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_inFlowLogo_64 {
            get {
                object obj = ResourceManager.GetObject("Icon_inFlowLogo_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Info_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Info_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Inventory_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Inventory_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Inventory_32 {
            get {
                object obj = ResourceManager.GetObject("Icon_Inventory_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_MoveFirst_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_MoveFirst_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_MoveLast_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_MoveLast_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_MoveNext_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_MoveNext_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_MovePrev_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_MovePrev_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_New_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_New_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_NewTab_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_NewTab_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_OnlineForum_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_OnlineForum_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Outdent_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Outdent_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Paste_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Paste_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Popup_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Popup_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Print_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Print_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_PrintPreview_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_PrintPreview_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Product_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Product_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_ProductList_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_ProductList_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Purchase_32 {
            get {
                object obj = ResourceManager.GetObject("Icon_Purchase_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Reference_32 {
            get {
                object obj = ResourceManager.GetObject("Icon_Reference_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Report_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Report_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Report_32 {
            get {
                object obj = ResourceManager.GetObject("Icon_Report_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_RequiredField_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_RequiredField_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_ResizeGrip_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_ResizeGrip_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Sales_32 {
            get {
                object obj = ResourceManager.GetObject("Icon_Sales_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Save_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Save_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Search_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Search_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Search_32 {
            get {
                object obj = ResourceManager.GetObject("Icon_Search_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Sticky_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Sticky_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Version_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Version_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_WarningField_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_WarningField_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_Zoom_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_Zoom_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_ZoomIn {
            get {
                object obj = ResourceManager.GetObject("Icon_ZoomIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Icon_ZoomOut {
            get {
                object obj = ResourceManager.GetObject("Icon_ZoomOut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Loader {
            get {
                object obj = ResourceManager.GetObject("Loader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Loader_white_bkgd {
            get {
                object obj = ResourceManager.GetObject("Loader_white_bkgd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LogoWithText_200x77 {
            get {
                object obj = ResourceManager.GetObject("LogoWithText_200x77", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Auto_Backup {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Auto_Backup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Back {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Back_Disable {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Back_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Back_Mouseclick {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Back_Mouseclick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Back_Mouseover {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Back_Mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Company_Settings_Field_Naming {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Company_Settings_Field_Naming", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Company_Settings_Users {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Company_Settings_Users", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Custom_Fields {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Custom_Fields", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_customer_list {
            get {
                object obj = ResourceManager.GetObject("NewIcon_customer_list", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Doc_Numbers {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Doc_Numbers", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Dot_Green {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Dot_Green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Dot_Red {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Dot_Red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Dot_Yellow {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Dot_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Error1 {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Error1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Forward {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Forward", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Forward_Disable {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Forward_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Forward_Mouseclick {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Forward_Mouseclick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Forward_Mouseover {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Forward_Mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_General_backupdata {
            get {
                object obj = ResourceManager.GetObject("NewIcon_General_backupdata", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_General_changeuser {
            get {
                object obj = ResourceManager.GetObject("NewIcon_General_changeuser", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_General_dashboard {
            get {
                object obj = ResourceManager.GetObject("NewIcon_General_dashboard", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_General_exportdata {
            get {
                object obj = ResourceManager.GetObject("NewIcon_General_exportdata", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_General_general {
            get {
                object obj = ResourceManager.GetObject("NewIcon_General_general", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_General_getstarted {
            get {
                object obj = ResourceManager.GetObject("NewIcon_General_getstarted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_General_importdata {
            get {
                object obj = ResourceManager.GetObject("NewIcon_General_importdata", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_General_overview {
            get {
                object obj = ResourceManager.GetObject("NewIcon_General_overview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_General_resetalldata {
            get {
                object obj = ResourceManager.GetObject("NewIcon_General_resetalldata", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_General_restoredata {
            get {
                object obj = ResourceManager.GetObject("NewIcon_General_restoredata", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Help_24 {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Help_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Help_32 {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Help_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Info {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Inventory_adjuststock {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Inventory_adjuststock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Inventory_countstock {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Inventory_countstock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Inventory_currentstock {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Inventory_currentstock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Inventory_inventory {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Inventory_inventory", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Inventory_movementhistory {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Inventory_movementhistory", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Inventory_newproduct {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Inventory_newproduct", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Inventory_Product {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Inventory_Product", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Inventory_productcat {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Inventory_productcat", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Inventory_productlist {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Inventory_productlist", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Inventory_productpricing {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Inventory_productpricing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Inventory_reorderstock {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Inventory_reorderstock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Inventory_transferstock {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Inventory_transferstock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Inventory_workorder {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Inventory_workorder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Listing_Table_Collapse {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Listing_Table_Collapse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Listing_Table_Expand {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Listing_Table_Expand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Menu_Items_Expand {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Menu_Items_Expand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_MenuButton1 {
            get {
                object obj = ResourceManager.GetObject("NewIcon_MenuButton1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_MenuButton1_Mouseclick {
            get {
                object obj = ResourceManager.GetObject("NewIcon_MenuButton1_Mouseclick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_MenuButton1_Mouseover {
            get {
                object obj = ResourceManager.GetObject("NewIcon_MenuButton1_Mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_MenuButton2 {
            get {
                object obj = ResourceManager.GetObject("NewIcon_MenuButton2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_MenuButton2_Mouseclick {
            get {
                object obj = ResourceManager.GetObject("NewIcon_MenuButton2_Mouseclick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_MenuButton2_Mouseover {
            get {
                object obj = ResourceManager.GetObject("NewIcon_MenuButton2_Mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_MenuButton3 {
            get {
                object obj = ResourceManager.GetObject("NewIcon_MenuButton3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_MenuButton3_Mouseclick {
            get {
                object obj = ResourceManager.GetObject("NewIcon_MenuButton3_Mouseclick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_MenuButton3_Mouseover {
            get {
                object obj = ResourceManager.GetObject("NewIcon_MenuButton3_Mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_MenuButtonClip {
            get {
                object obj = ResourceManager.GetObject("NewIcon_MenuButtonClip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_MenuButtonClip_Mouseclick {
            get {
                object obj = ResourceManager.GetObject("NewIcon_MenuButtonClip_Mouseclick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_MenuButtonClip_Mouseover {
            get {
                object obj = ResourceManager.GetObject("NewIcon_MenuButtonClip_Mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_PrintSettings_CustomDocs {
            get {
                object obj = ResourceManager.GetObject("NewIcon_PrintSettings_CustomDocs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_PrintSettings_General {
            get {
                object obj = ResourceManager.GetObject("NewIcon_PrintSettings_General", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_PrintSettings_Template {
            get {
                object obj = ResourceManager.GetObject("NewIcon_PrintSettings_Template", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Purchase_newpurchaseorder {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Purchase_newpurchaseorder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Purchase_newvendor {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Purchase_newvendor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Purchase_purchase {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Purchase_purchase", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Purchase_purchaseorder {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Purchase_purchaseorder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Purchase_purchaseorderlist {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Purchase_purchaseorderlist", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Purchase_vendor {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Purchase_vendor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Purchase_vendorlist {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Purchase_vendorlist", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_References {
            get {
                object obj = ResourceManager.GetObject("NewIcon_References", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Refresh {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Reports_reports {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Reports_reports", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Reports_reportslist {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Reports_reportslist", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Reports_reportssettings {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Reports_reportssettings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Sale_customer {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Sale_customer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Sale_customerlist {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Sale_customerlist", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Sale_newcustomer {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Sale_newcustomer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Sale_newsalesorder {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Sale_newsalesorder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Sale_newsalesquote {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Sale_newsalesquote", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Sale_sale {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Sale_sale", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Sale_salesorder {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Sale_salesorder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Sale_salesorderslist {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Sale_salesorderslist", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Settings_aboutinflow1 {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Settings_aboutinflow1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Settings_checkforupdates {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Settings_checkforupdates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Settings_downgradetofreeedition {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Settings_downgradetofreeedition", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Settings_generalsettings {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Settings_generalsettings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Settings_personalsetting {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Settings_personalsetting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Settings_printsettings {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Settings_printsettings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Settings_settings {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Settings_settings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Settings_switchtonetworkmode {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Settings_switchtonetworkmode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Settings_switchtosampledata {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Settings_switchtosampledata", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Users {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Users", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewIcon_Warning {
            get {
                object obj = ResourceManager.GetObject("NewIcon_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Overview_Arc {
            get {
                object obj = ResourceManager.GetObject("Overview_Arc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Overview_Customer {
            get {
                object obj = ResourceManager.GetObject("Overview_Customer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Overview_Customer_Normal {
            get {
                object obj = ResourceManager.GetObject("Overview_Customer_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Overview_Inventory {
            get {
                object obj = ResourceManager.GetObject("Overview_Inventory", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Overview_Inventory_Normal {
            get {
                object obj = ResourceManager.GetObject("Overview_Inventory_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Overview_PO {
            get {
                object obj = ResourceManager.GetObject("Overview_PO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Overview_PO_Normal {
            get {
                object obj = ResourceManager.GetObject("Overview_PO_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Overview_SO {
            get {
                object obj = ResourceManager.GetObject("Overview_SO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Overview_SO_Normal {
            get {
                object obj = ResourceManager.GetObject("Overview_SO_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Overview_Vendor {
            get {
                object obj = ResourceManager.GetObject("Overview_Vendor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Overview_Vendor_Normal {
            get {
                object obj = ResourceManager.GetObject("Overview_Vendor_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PopupDialogBttn_Cancel {
            get {
                return ResourceManager.GetString("PopupDialogBttn_Cancel", resourceCulture);
            }
        }
        
        internal static string PopupDialogBttn_No {
            get {
                return ResourceManager.GetString("PopupDialogBttn_No", resourceCulture);
            }
        }
        
        internal static string PopupDialogBttn_Ok {
            get {
                return ResourceManager.GetString("PopupDialogBttn_Ok", resourceCulture);
            }
        }
        
        internal static string PopupDialogBttn_Proceed {
            get {
                return ResourceManager.GetString("PopupDialogBttn_Proceed", resourceCulture);
            }
        }
        
        internal static string PopupDialogBttn_Yes {
            get {
                return ResourceManager.GetString("PopupDialogBttn_Yes", resourceCulture);
            }
        }
        
        internal static string PopupDialogText_Error_CannotAddProductsToCategory {
            get {
                return ResourceManager.GetString("PopupDialogText_Error_CannotAddProductsToCategory", resourceCulture);
            }
        }
        
        internal static string PopupDialogText_Error_CouldNotEstablishDatabaseConnection {
            get {
                return ResourceManager.GetString("PopupDialogText_Error_CouldNotEstablishDatabaseConnection", resourceCulture);
            }
        }
        
        internal static string PopupDialogText_Error_MustHaveAtLeastOneAdmin {
            get {
                return ResourceManager.GetString("PopupDialogText_Error_MustHaveAtLeastOneAdmin", resourceCulture);
            }
        }
        
        internal static string PopupDialogText_Error_RestoreFailed {
            get {
                return ResourceManager.GetString("PopupDialogText_Error_RestoreFailed", resourceCulture);
            }
        }
        
        internal static string PopupDialogText_Info_RestartAfterRestore {
            get {
                return ResourceManager.GetString("PopupDialogText_Info_RestartAfterRestore", resourceCulture);
            }
        }
        
        internal static string PopupDialogText_Question_ChangeUser {
            get {
                return ResourceManager.GetString("PopupDialogText_Question_ChangeUser", resourceCulture);
            }
        }
        
        internal static string PopupDialogText_Warning_DeleteForumThread {
            get {
                return ResourceManager.GetString("PopupDialogText_Warning_DeleteForumThread", resourceCulture);
            }
        }
        
        internal static string PopupDialogText_Warning_RestoreBackup {
            get {
                return ResourceManager.GetString("PopupDialogText_Warning_RestoreBackup", resourceCulture);
            }
        }
        
        internal static string PopupDialogTitle_Error {
            get {
                return ResourceManager.GetString("PopupDialogTitle_Error", resourceCulture);
            }
        }
        
        internal static string PopupDialogTitle_Info {
            get {
                return ResourceManager.GetString("PopupDialogTitle_Info", resourceCulture);
            }
        }
        
        internal static string PopupDialogTitle_Question {
            get {
                return ResourceManager.GetString("PopupDialogTitle_Question", resourceCulture);
            }
        }
        
        internal static string PopupDialogTitle_Warning {
            get {
                return ResourceManager.GetString("PopupDialogTitle_Warning", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap reflesh_button__network_16x {
            get {
                object obj = ResourceManager.GetObject("reflesh_button__network_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_BackOrder {
            get {
                object obj = ResourceManager.GetObject("SampleReport_BackOrder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_CountSheets {
            get {
                object obj = ResourceManager.GetObject("SampleReport_CountSheets", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_CustomerList {
            get {
                object obj = ResourceManager.GetObject("SampleReport_CustomerList", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_CustomerOrderHistory {
            get {
                object obj = ResourceManager.GetObject("SampleReport_CustomerOrderHistory", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_CustomerPaymentReport {
            get {
                object obj = ResourceManager.GetObject("SampleReport_CustomerPaymentReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_InventoryByLocation {
            get {
                object obj = ResourceManager.GetObject("SampleReport_InventoryByLocation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_InventoryDuration {
            get {
                object obj = ResourceManager.GetObject("SampleReport_InventoryDuration", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_InventoryHistory {
            get {
                object obj = ResourceManager.GetObject("SampleReport_InventoryHistory", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_InventoryMovement {
            get {
                object obj = ResourceManager.GetObject("SampleReport_InventoryMovement", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_InventoryReport {
            get {
                object obj = ResourceManager.GetObject("SampleReport_InventoryReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_InventorySummary {
            get {
                object obj = ResourceManager.GetObject("SampleReport_InventorySummary", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_PODetails {
            get {
                object obj = ResourceManager.GetObject("SampleReport_PODetails", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_POStatus {
            get {
                object obj = ResourceManager.GetObject("SampleReport_POStatus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_POSummary {
            get {
                object obj = ResourceManager.GetObject("SampleReport_POSummary", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_PriceList {
            get {
                object obj = ResourceManager.GetObject("SampleReport_PriceList", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_ProductCost {
            get {
                object obj = ResourceManager.GetObject("SampleReport_ProductCost", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_ProductCustomerReport {
            get {
                object obj = ResourceManager.GetObject("SampleReport_ProductCustomerReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_PurchasingTax {
            get {
                object obj = ResourceManager.GetObject("SampleReport_PurchasingTax", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_Reorder {
            get {
                object obj = ResourceManager.GetObject("SampleReport_Reorder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_SalesByProductDetails {
            get {
                object obj = ResourceManager.GetObject("SampleReport_SalesByProductDetails", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_SalesByProductSummary {
            get {
                object obj = ResourceManager.GetObject("SampleReport_SalesByProductSummary", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_SalesOrderOperationalReport {
            get {
                object obj = ResourceManager.GetObject("SampleReport_SalesOrderOperationalReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_SalesOrderPaymentReport {
            get {
                object obj = ResourceManager.GetObject("SampleReport_SalesOrderPaymentReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_SalesOrderProfitReport {
            get {
                object obj = ResourceManager.GetObject("SampleReport_SalesOrderProfitReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_SalesOrderSummary {
            get {
                object obj = ResourceManager.GetObject("SampleReport_SalesOrderSummary", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_SalesRep {
            get {
                object obj = ResourceManager.GetObject("SampleReport_SalesRep", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_SalesTax {
            get {
                object obj = ResourceManager.GetObject("SampleReport_SalesTax", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_VendorList {
            get {
                object obj = ResourceManager.GetObject("SampleReport_VendorList", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SampleReport_VendorProductList {
            get {
                object obj = ResourceManager.GetObject("SampleReport_VendorProductList", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
