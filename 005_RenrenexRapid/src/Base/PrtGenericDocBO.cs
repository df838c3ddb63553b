/*
 * Holds the values of a generic printed business document as plain properties: company header,
 * title and header boxes, left and right address and misc blocks, a four-column top table, line
 * items, bottom totals, footers and a watermark. LoadCommonHeaderFooter fills the company header
 * from the first ReportHeaderInfo row and picks footers and watermark from the current edition and
 * DocModule, so DocModule should be set before calling it. Document-specific code fills the other
 * fields and adds rows through PrintFillAddLineItem, one call per line with eight columns each.
 * GetSalesSampleBO runs that sequence end to end to build a sample sales invoice with made-up data
 * and computed totals.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Csla;

using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Data holder with no behaviour of its own beyond header/footer loading and line building; a
    /// report layout reads its properties, and each pair named X and XLbl is a value and the
    /// caption printed beside it.
    /// </summary>
    public class PrtGenericDocBO
    {
        /// <summary>
        /// Starts as an empty array rather than null, so a document whose header was never loaded
        /// still has a logo value to read.
        /// </summary>
        private byte[] _HdrLogo = new byte[0];
        /// <summary>
        /// Company header fields from here to _HdrMiscInfo are written by LoadCommonHeaderFooter;
        /// the Lbl fields hold captions run through the capitalization handler, the others hold raw
        /// values.
        /// </summary>
        private string _HdrCompanyName;
        private string _HdrAddr1;
        private string _HdrAddr2;
        private string _HdrWebsite;
        private string _HdrEmailLbl;
        private string _HdrEmail;
        private string _HdrTelLbl;
        private string _HdrTel;
        private string _HdrFaxLbl;
        private string _HdrFax;
        private string _HdrMiscInfo;
        /// <summary>
        /// Selects which set of footer preferences LoadCommonHeaderFooter copies. Being an enum
        /// field, it defaults to Module.Sales (the first member, value 0) if never assigned.
        /// </summary>
        private Module _DocModule;
        public Module DocModule
        {
            get { return _DocModule; }
            set { _DocModule = value; }
        }

        /// <summary>
        /// Convenience overload that applies the edition rule (ignoreEdition false) and reads
        /// footers from the shared CompanyPreferences.Instance.
        /// </summary>
        public void LoadCommonHeaderFooter(IPrintCapitalizationHandler handler)
        {
            LoadCommonHeaderFooter(handler, false, CompanyPreferences.Instance);
        }

        /// <summary>
        /// Copies the company header from the stored header record, sets the Tel, Email and Fax
        /// captions through the handler, then sets the two footers and the watermark. ignoreEdition
        /// only affects the footers: with it true, a free edition still gets the module footers,
        /// but the watermark is still set. Passing pref lets a caller supply footer text other than
        /// the shared preferences.
        /// </summary>
        public void LoadCommonHeaderFooter(IPrintCapitalizationHandler handler, bool ignoreEdition, CompanyPreferences pref)
        {
            // Takes element 0 of the list returned for argument 1, so this relies on at least one
            // header row coming back; an empty result fails here before any field is set.
            ReportHeaderInfo hdr = ReportHeaderInfoList.GetFromStoredProcedure(1)[0];

            this.HdrLogo = hdr.Logo;
            this.HdrCompanyName = hdr.Name;
            this.HdrAddr1 = hdr.FormattedAddress1;
            this.HdrAddr2 = hdr.FormattedAddress2;
            this.HdrWebsite = hdr.Website;
            // Only the three captions go through OtherFieldCase; the company name, addresses and
            // other values are copied exactly as stored.
            this.HdrTelLbl = handler.OtherFieldCase("Tel");
            this.HdrTel = hdr.Phone;
            this.HdrEmailLbl = handler.OtherFieldCase("Email");
            this.HdrEmail = hdr.Email;
            this.HdrFaxLbl = handler.OtherFieldCase("Fax");
            this.HdrFax = hdr.Fax;
            // The header's misc info line carries the tax number.
            this.HdrMiscInfo = hdr.TaxNumber;

            #region Footer

            // Free edition gets empty footers unless the caller asked to ignore the edition. Empty
            // strings are assigned, not null, so the layout sees blank text.
            if (CurrentSession.EditionCurrent == EnumEdition.Free && !ignoreEdition)
            {
                FtrEndofDocFooter = "";
                FtrPerPageFooter = "";
            }
            else
            {
                // Each module reads its own pair of end-of-document and per-page footer
                // preferences. The switch has no default, so a value outside the three members
                // would leave both footers as they were before the call.
                switch (DocModule)
                {
                    case Module.Sales:
                        FtrEndofDocFooter = pref.PrintSalesEndOfDocFooter;
                        FtrPerPageFooter = pref.PrintSalesPerPageFooter;
                        break;
                    case Module.Purchasing:
                        FtrEndofDocFooter = pref.PrintPurchasingEndOfDocFooter;
                        FtrPerPageFooter = pref.PrintPurchasingPerPageFooter;
                        break;
                    case Module.Inventory:
                        FtrEndofDocFooter = pref.PrintInventoryEndOfDocFooter;
                        FtrPerPageFooter = pref.PrintInventoryPerPageFooter;
                        break;
                }
            }
            #endregion
            #region Watermark
            // Watermark follows the edition alone: free edition gets a fixed text, every other
            // edition an empty string. ignoreEdition is not consulted here.
            if (CurrentSession.EditionCurrent == EnumEdition.Free)
            {
                FtrWatermark = "Printed by inFlow Inventory";
            }
            else
            {
                FtrWatermark = "";
            }
            #endregion
        }

        /// <summary>
        /// Fields from here to _BottomRightTotalBold8 are not touched by LoadCommonHeaderFooter;
        /// the code that builds a specific document sets them, and any it skips stay null.
        /// </summary>
        private string _HdrDocTitle;
        private string _HdrBoxField1Lbl;
        private string _HdrBoxField1;
        private string _HdrBoxField2Lbl;
        private string _HdrBoxField2;
        private string _HdrBoxField3Lbl;
        private string _HdrBoxField3;
        private string _HdrBoxField4Lbl;
        private string _HdrBoxField4;
        private string _HdrBigSummaryLbl;
        private string _HdrBigSummary;
        /// <summary>
        /// Each address block has a caption, a bold first line and five numbered lines, each with
        /// its own optional caption.
        /// </summary>
        private string _TopLeftAddrLbl;
        private string _TopLeftAddrBold;
        private string _TopLeftAddr1;
        private string _TopLeftAddr1Lbl;
        private string _TopLeftAddr2;
        private string _TopLeftAddr2Lbl;
        private string _TopLeftAddr3;
        private string _TopLeftAddr3Lbl;
        private string _TopLeftAddr4;
        private string _TopLeftAddr4Lbl;
        private string _TopLeftAddr5;
        private string _TopLeftAddr5Lbl;
        private string _TopRightAddrLbl;
        private string _TopRightAddrBold;
        private string _TopRightAddr1;
        private string _TopRightAddr1Lbl;
        private string _TopRightAddr2;
        private string _TopRightAddr2Lbl;
        private string _TopRightAddr3;
        private string _TopRightAddr3Lbl;
        private string _TopRightAddr4;
        private string _TopRightAddr4Lbl;
        private string _TopRightAddr5;
        private string _TopRightAddr5Lbl;
        private string _TopLeftMisc1Lbl;
        private string _TopLeftMisc1;
        private string _TopLeftMisc2Lbl;
        private string _TopLeftMisc2;
        private string _TopLeftMisc3Lbl;
        private string _TopLeftMisc3;
        private string _TopRightMisc1Lbl;
        private string _TopRightMisc1;
        private string _TopRightMisc2Lbl;
        private string _TopRightMisc2;
        private string _TopRightMisc3Lbl;
        private string _TopRightMisc3;
        /// <summary>
        /// Top table of four header/data pairs; the numbering in each name runs 1 to 4 in both the
        /// row and column parts.
        /// </summary>
        private string _Top1RowTblCol1Hdr;
        private string _Top1RowTblCol1Data;
        private string _Top2RowTblCol2Hdr;
        private string _Top2RowTblCol2Data;
        private string _Top3RowTblCol3Hdr;
        private string _Top3RowTblCol3Data;
        private string _Top4RowTblCol4Hdr;
        private string _Top4RowTblCol4Data;
        /// <summary>
        /// Starts as an empty list so PrintFillAddLineItem can add to it at once.
        /// </summary>
        private List<PrtGenericDocBOLine> _LineItems = new List<PrtGenericDocBOLine>();
        private string _BottomLeftMiscLbl;
        private string _BottomLeftMisc;
        private string _BottomLeftRemarksLbl;
        private string _BottomLeftRemarks;
        /// <summary>
        /// Eight summary rows on the bottom right; rows 5 and 8 are the bold ones, as their names
        /// show.
        /// </summary>
        private string _BottomRightTotal1Lbl;
        private string _BottomRightTotal1;
        private string _BottomRightTotal2Lbl;
        private string _BottomRightTotal2;
        private string _BottomRightTotal3Lbl;
        private string _BottomRightTotal3;
        private string _BottomRightTotal4Lbl;
        private string _BottomRightTotal4;
        private string _BottomRightTotalBold5Lbl;
        private string _BottomRightTotalBold5;
        private string _BottomRightTotal6Lbl;
        private string _BottomRightTotal6;
        private string _BottomRightTotal7Lbl;
        private string _BottomRightTotal7;
        private string _BottomRightTotalBold8Lbl;
        private string _BottomRightTotalBold8;
        /// <summary>
        /// Footer and watermark fields are set by LoadCommonHeaderFooter, but their public setters
        /// let a caller override them afterwards.
        /// </summary>
        private string _FtrEndofDocFooter;
        private string _FtrPerPageFooter;
        private string _FtrWatermark;

        #region Properties

        /// <summary>
        /// Raw image bytes for the header logo, as received from the header record.
        /// </summary>
        public byte[] HdrLogo
        {
            get { return _HdrLogo; }
            set { _HdrLogo = value; }
        }

        public string HdrCompanyName
        {
            get { return _HdrCompanyName; }
            set { _HdrCompanyName = value; }
        }

        public string HdrAddr1
        {
            get { return _HdrAddr1; }
            set { _HdrAddr1 = value; }
        }

        public string HdrAddr2
        {
            get { return _HdrAddr2; }
            set { _HdrAddr2 = value; }
        }

        public string HdrWebsite
        {
            get { return _HdrWebsite; }
            set { _HdrWebsite = value; }
        }

        public string HdrEmailLbl
        {
            get { return _HdrEmailLbl; }
            set { _HdrEmailLbl = value; }
        }

        public string HdrEmail
        {
            get { return _HdrEmail; }
            set { _HdrEmail = value; }
        }

        public string HdrTelLbl
        {
            get { return _HdrTelLbl; }
            set { _HdrTelLbl = value; }
        }

        public string HdrTel
        {
            get { return _HdrTel; }
            set { _HdrTel = value; }
        }

        public string HdrFaxLbl
        {
            get { return _HdrFaxLbl; }
            set { _HdrFaxLbl = value; }
        }

        public string HdrFax
        {
            get { return _HdrFax; }
            set { _HdrFax = value; }
        }

        public string HdrMiscInfo
        {
            get { return _HdrMiscInfo; }
            set { _HdrMiscInfo = value; }
        }

        /// <summary>
        /// Document title; LoadCommonHeaderFooter never sets it, so the document builder must.
        /// </summary>
        public string HdrDocTitle
        {
            get { return _HdrDocTitle; }
            set { _HdrDocTitle = value; }
        }

        public string HdrBoxField1Lbl
        {
            get { return _HdrBoxField1Lbl; }
            set { _HdrBoxField1Lbl = value; }
        }

        public string HdrBoxField1
        {
            get { return _HdrBoxField1; }
            set { _HdrBoxField1 = value; }
        }

        public string HdrBoxField2Lbl
        {
            get { return _HdrBoxField2Lbl; }
            set { _HdrBoxField2Lbl = value; }
        }

        public string HdrBoxField2
        {
            get { return _HdrBoxField2; }
            set { _HdrBoxField2 = value; }
        }

        public string HdrBoxField3Lbl
        {
            get { return _HdrBoxField3Lbl; }
            set { _HdrBoxField3Lbl = value; }
        }

        public string HdrBoxField3
        {
            get { return _HdrBoxField3; }
            set { _HdrBoxField3 = value; }
        }

        public string HdrBoxField4Lbl
        {
            get { return _HdrBoxField4Lbl; }
            set { _HdrBoxField4Lbl = value; }
        }

        public string HdrBoxField4
        {
            get { return _HdrBoxField4; }
            set { _HdrBoxField4 = value; }
        }

        /// <summary>
        /// Large summary figure in the header; GetSalesSampleBO puts the balance due here alongside
        /// its caption.
        /// </summary>
        public string HdrBigSummaryLbl
        {
            get { return _HdrBigSummaryLbl; }
            set { _HdrBigSummaryLbl = value; }
        }

        public string HdrBigSummary
        {
            get { return _HdrBigSummary; }
            set { _HdrBigSummary = value; }
        }

        public string TopLeftAddrLbl
        {
            get { return _TopLeftAddrLbl; }
            set { _TopLeftAddrLbl = value; }
        }

        public string TopLeftAddrBold
        {
            get { return _TopLeftAddrBold; }
            set { _TopLeftAddrBold = value; }
        }

        public string TopLeftAddr1
        {
            get { return _TopLeftAddr1; }
            set { _TopLeftAddr1 = value; }
        }

        public string TopLeftAddr1Lbl
        {
            get { return _TopLeftAddr1Lbl; }
            set { _TopLeftAddr1Lbl = value; }
        }

        public string TopLeftAddr2
        {
            get { return _TopLeftAddr2; }
            set { _TopLeftAddr2 = value; }
        }

        public string TopLeftAddr2Lbl
        {
            get { return _TopLeftAddr2Lbl; }
            set { _TopLeftAddr2Lbl = value; }
        }

        public string TopLeftAddr3
        {
            get { return _TopLeftAddr3; }
            set { _TopLeftAddr3 = value; }
        }

        public string TopLeftAddr3Lbl
        {
            get { return _TopLeftAddr3Lbl; }
            set { _TopLeftAddr3Lbl = value; }
        }

        public string TopLeftAddr4
        {
            get { return _TopLeftAddr4; }
            set { _TopLeftAddr4 = value; }
        }

        public string TopLeftAddr4Lbl
        {
            get { return _TopLeftAddr4Lbl; }
            set { _TopLeftAddr4Lbl = value; }
        }

        public string TopLeftAddr5
        {
            get { return _TopLeftAddr5; }
            set { _TopLeftAddr5 = value; }
        }

        public string TopLeftAddr5Lbl
        {
            get { return _TopLeftAddr5Lbl; }
            set { _TopLeftAddr5Lbl = value; }
        }

        public string TopRightAddrLbl
        {
            get { return _TopRightAddrLbl; }
            set { _TopRightAddrLbl = value; }
        }

        public string TopRightAddrBold
        {
            get { return _TopRightAddrBold; }
            set { _TopRightAddrBold = value; }
        }

        public string TopRightAddr1
        {
            get { return _TopRightAddr1; }
            set { _TopRightAddr1 = value; }
        }

        public string TopRightAddr1Lbl
        {
            get { return _TopRightAddr1Lbl; }
            set { _TopRightAddr1Lbl = value; }
        }

        public string TopRightAddr2
        {
            get { return _TopRightAddr2; }
            set { _TopRightAddr2 = value; }
        }

        public string TopRightAddr2Lbl
        {
            get { return _TopRightAddr2Lbl; }
            set { _TopRightAddr2Lbl = value; }
        }

        public string TopRightAddr3
        {
            get { return _TopRightAddr3; }
            set { _TopRightAddr3 = value; }
        }

        public string TopRightAddr3Lbl
        {
            get { return _TopRightAddr3Lbl; }
            set { _TopRightAddr3Lbl = value; }
        }

        public string TopRightAddr4
        {
            get { return _TopRightAddr4; }
            set { _TopRightAddr4 = value; }
        }

        public string TopRightAddr4Lbl
        {
            get { return _TopRightAddr4Lbl; }
            set { _TopRightAddr4Lbl = value; }
        }

        public string TopRightAddr5
        {
            get { return _TopRightAddr5; }
            set { _TopRightAddr5 = value; }
        }

        public string TopRightAddr5Lbl
        {
            get { return _TopRightAddr5Lbl; }
            set { _TopRightAddr5Lbl = value; }
        }

        public string TopLeftMisc1Lbl
        {
            get { return _TopLeftMisc1Lbl; }
            set { _TopLeftMisc1Lbl = value; }
        }

        public string TopLeftMisc1
        {
            get { return _TopLeftMisc1; }
            set { _TopLeftMisc1 = value; }
        }

        public string TopLeftMisc2Lbl
        {
            get { return _TopLeftMisc2Lbl; }
            set { _TopLeftMisc2Lbl = value; }
        }

        public string TopLeftMisc2
        {
            get { return _TopLeftMisc2; }
            set { _TopLeftMisc2 = value; }
        }

        public string TopLeftMisc3Lbl
        {
            get { return _TopLeftMisc3Lbl; }
            set { _TopLeftMisc3Lbl = value; }
        }

        public string TopLeftMisc3
        {
            get { return _TopLeftMisc3; }
            set { _TopLeftMisc3 = value; }
        }

        public string TopRightMisc1Lbl
        {
            get { return _TopRightMisc1Lbl; }
            set { _TopRightMisc1Lbl = value; }
        }

        public string TopRightMisc1
        {
            get { return _TopRightMisc1; }
            set { _TopRightMisc1 = value; }
        }

        public string TopRightMisc2Lbl
        {
            get { return _TopRightMisc2Lbl; }
            set { _TopRightMisc2Lbl = value; }
        }

        public string TopRightMisc2
        {
            get { return _TopRightMisc2; }
            set { _TopRightMisc2 = value; }
        }

        public string TopRightMisc3Lbl
        {
            get { return _TopRightMisc3Lbl; }
            set { _TopRightMisc3Lbl = value; }
        }

        public string TopRightMisc3
        {
            get { return _TopRightMisc3; }
            set { _TopRightMisc3 = value; }
        }

        public string Top1RowTblCol1Hdr
        {
            get { return _Top1RowTblCol1Hdr; }
            set { _Top1RowTblCol1Hdr = value; }
        }

        public string Top1RowTblCol1Data
        {
            get { return _Top1RowTblCol1Data; }
            set { _Top1RowTblCol1Data = value; }
        }

        public string Top2RowTblCol2Hdr
        {
            get { return _Top2RowTblCol2Hdr; }
            set { _Top2RowTblCol2Hdr = value; }
        }

        public string Top2RowTblCol2Data
        {
            get { return _Top2RowTblCol2Data; }
            set { _Top2RowTblCol2Data = value; }
        }

        public string Top3RowTblCol3Hdr
        {
            get { return _Top3RowTblCol3Hdr; }
            set { _Top3RowTblCol3Hdr = value; }
        }

        public string Top3RowTblCol3Data
        {
            get { return _Top3RowTblCol3Data; }
            set { _Top3RowTblCol3Data = value; }
        }

        public string Top4RowTblCol4Hdr
        {
            get { return _Top4RowTblCol4Hdr; }
            set { _Top4RowTblCol4Hdr = value; }
        }

        public string Top4RowTblCol4Data
        {
            get { return _Top4RowTblCol4Data; }
            set { _Top4RowTblCol4Data = value; }
        }

        /// <summary>
        /// Setter replaces the whole list; a null assigned here makes the next PrintFillAddLineItem
        /// call throw a NullReferenceException because it calls Add on it.
        /// </summary>
        public List<PrtGenericDocBOLine> LineItems
        {
            get { return _LineItems; }
            set { _LineItems = value; }
        }

        public string BottomLeftMiscLbl
        {
            get { return _BottomLeftMiscLbl; }
            set { _BottomLeftMiscLbl = value; }
        }

        public string BottomLeftMisc
        {
            get { return _BottomLeftMisc; }
            set { _BottomLeftMisc = value; }
        }

        public string BottomLeftRemarksLbl
        {
            get { return _BottomLeftRemarksLbl; }
            set { _BottomLeftRemarksLbl = value; }
        }

        public string BottomLeftRemarks
        {
            get { return _BottomLeftRemarks; }
            set { _BottomLeftRemarks = value; }
        }

        public string BottomRightTotal1Lbl
        {
            get { return _BottomRightTotal1Lbl; }
            set { _BottomRightTotal1Lbl = value; }
        }

        public string BottomRightTotal1
        {
            get { return _BottomRightTotal1; }
            set { _BottomRightTotal1 = value; }
        }

        public string BottomRightTotal2Lbl
        {
            get { return _BottomRightTotal2Lbl; }
            set { _BottomRightTotal2Lbl = value; }
        }

        public string BottomRightTotal2
        {
            get { return _BottomRightTotal2; }
            set { _BottomRightTotal2 = value; }
        }

        public string BottomRightTotal3Lbl
        {
            get { return _BottomRightTotal3Lbl; }
            set { _BottomRightTotal3Lbl = value; }
        }

        public string BottomRightTotal3
        {
            get { return _BottomRightTotal3; }
            set { _BottomRightTotal3 = value; }
        }

        public string BottomRightTotal4Lbl
        {
            get { return _BottomRightTotal4Lbl; }
            set { _BottomRightTotal4Lbl = value; }
        }

        public string BottomRightTotal4
        {
            get { return _BottomRightTotal4; }
            set { _BottomRightTotal4 = value; }
        }

        public string BottomRightTotalBold5Lbl
        {
            get { return _BottomRightTotalBold5Lbl; }
            set { _BottomRightTotalBold5Lbl = value; }
        }

        public string BottomRightTotalBold5
        {
            get { return _BottomRightTotalBold5; }
            set { _BottomRightTotalBold5 = value; }
        }

        public string BottomRightTotal6Lbl
        {
            get { return _BottomRightTotal6Lbl; }
            set { _BottomRightTotal6Lbl = value; }
        }

        public string BottomRightTotal6
        {
            get { return _BottomRightTotal6; }
            set { _BottomRightTotal6 = value; }
        }

        public string BottomRightTotal7Lbl
        {
            get { return _BottomRightTotal7Lbl; }
            set { _BottomRightTotal7Lbl = value; }
        }

        public string BottomRightTotal7
        {
            get { return _BottomRightTotal7; }
            set { _BottomRightTotal7 = value; }
        }

        public string BottomRightTotalBold8Lbl
        {
            get { return _BottomRightTotalBold8Lbl; }
            set { _BottomRightTotalBold8Lbl = value; }
        }

        public string BottomRightTotalBold8
        {
            get { return _BottomRightTotalBold8; }
            set { _BottomRightTotalBold8 = value; }
        }

        /// <summary>
        /// Text printed once after the last line item; chosen per module or blanked by edition in
        /// LoadCommonHeaderFooter.
        /// </summary>
        public string FtrEndofDocFooter
        {
            get { return _FtrEndofDocFooter; }
            set { _FtrEndofDocFooter = value; }
        }

        /// <summary>
        /// Text printed on every page; set alongside FtrEndofDocFooter and by the same rules.
        /// </summary>
        public string FtrPerPageFooter
        {
            get { return _FtrPerPageFooter; }
            set { _FtrPerPageFooter = value; }
        }

        /// <summary>
        /// Either a fixed text for the free edition or an empty string; never left null once
        /// LoadCommonHeaderFooter has run.
        /// </summary>
        public string FtrWatermark
        {
            get { return _FtrWatermark; }
            set { _FtrWatermark = value; }
        }

        #endregion

        /// <summary>
        /// Business area a document belongs to, used only to pick footer preferences; order matters
        /// because Sales, as member 0, is the value an unset DocModule holds.
        /// </summary>
        public enum Module
        {
            Sales,
            Purchasing,
            Inventory
        }

		#region Shared Methods

        /// <summary>
        /// Builds one PrtGenericDocBOLine from eight groups of header, data, alignment, visibility
        /// and relative width, and appends it to LineItems. Headers are stored on every line, not
        /// once per table, so each call should pass the same headers. Widths are relative to each
        /// other: in the sample, item 20, description 60 and four shown numeric columns at 15 give
        /// a total of 140 when every column is shown.
        /// </summary>
        public void PrintFillAddLineItem(string hdr1, string data1, PrtGenericDocBOLine.ColumnDisplaySettings.align align1, bool isShown1, int width1,
                                         string hdr2, string data2, PrtGenericDocBOLine.ColumnDisplaySettings.align align2, bool isShown2, int width2,
                                         string hdr3, string data3, PrtGenericDocBOLine.ColumnDisplaySettings.align align3, bool isShown3, int width3,
                                         string hdr4, string data4, PrtGenericDocBOLine.ColumnDisplaySettings.align align4, bool isShown4, int width4,
                                         string hdr5, string data5, PrtGenericDocBOLine.ColumnDisplaySettings.align align5, bool isShown5, int width5,
                                         string hdr6, string data6, PrtGenericDocBOLine.ColumnDisplaySettings.align align6, bool isShown6, int width6,
                                         string hdr7, string data7, PrtGenericDocBOLine.ColumnDisplaySettings.align align7, bool isShown7, int width7,
                                         string hdr8, string data8, PrtGenericDocBOLine.ColumnDisplaySettings.align align8, bool isShown8, int width8)
        {
            // A fresh line per call; the ColNInfo objects it exposes must already exist, since
            // only their properties are assigned below.
            PrtGenericDocBOLine item = new PrtGenericDocBOLine();

            item.Col1Hdr = hdr1;
            item.Col1Data = data1;
            item.Col1Info.Align = align1;
            item.Col1Info.IsShown = isShown1;
            item.Col1Info.RelativeWidth = width1;

            item.Col2Hdr = hdr2;
            item.Col2Data = data2;
            item.Col2Info.Align = align2;
            item.Col2Info.IsShown = isShown2;
            item.Col2Info.RelativeWidth = width2;

            item.Col3Hdr = hdr3;
            item.Col3Data = data3;
            item.Col3Info.Align = align3;
            item.Col3Info.IsShown = isShown3;
            item.Col3Info.RelativeWidth = width3;

            item.Col4Hdr = hdr4;
            item.Col4Data = data4;
            item.Col4Info.Align = align4;
            item.Col4Info.IsShown = isShown4;
            item.Col4Info.RelativeWidth = width4;

            item.Col5Hdr = hdr5;
            item.Col5Data = data5;
            item.Col5Info.Align = align5;
            item.Col5Info.IsShown = isShown5;
            item.Col5Info.RelativeWidth = width5;

            item.Col6Hdr = hdr6;
            item.Col6Data = data6;
            item.Col6Info.Align = align6;
            item.Col6Info.IsShown = isShown6;
            item.Col6Info.RelativeWidth = width6;

            item.Col7Hdr = hdr7;
            item.Col7Data = data7;
            item.Col7Info.Align = align7;
            item.Col7Info.IsShown = isShown7;
            item.Col7Info.RelativeWidth = width7;

            item.Col8Hdr = hdr8;
            item.Col8Data = data8;
            item.Col8Info.Align = align8;
            item.Col8Info.IsShown = isShown8;
            item.Col8Info.RelativeWidth = width8;

            // Appended at the end, so lines print in the order of the calls.
            LineItems.Add(item);
        }

        /// <summary>
        /// Returns a sales invoice filled with made-up data and eight computed lines, through the
        /// same path real printing uses: build a PrintSalesOrder, convert it, add lines, then set
        /// totals.
        /// </summary>
        public static PrtGenericDocBO GetSalesSampleBO(IPrintCapitalizationHandler handler)
        {
            // Number of sample lines; the totals below are computed from the loop, so changing
            // this changes every figure.
            const int itemCount = 8;
            PrintSalesOrder so = new PrintSalesOrder();
            so.OrderNumber = "SO-000123";
            so.OrderDate = new SmartDate(DateTime.Today);
            so.StrCustomerName = "Customer ABC";
            so.BillingAddress1 = "Sample Billing Street, Suite 123";
            so.BillingCity = "City";
            so.BillingState = "State";
            so.BillingCountry = "Country";
            so.BillingPostalCode = "Post Code";
            so.ShipToCompanyName = "Customer ABC";
            so.ShippingAddress1 = "Sample Shipping Street, Suite 123";
            so.ShippingCity = "City";
            so.ShippingState = "State";
            so.ShippingCountry = "Country";
            so.ShippingPostalCode = "Post Code";
            so.ContactName = "Ms. Customer";
            so.Phone = "(555)555-6789";
            so.Fax = "(555)555-7777";
            so.PONumber = "Customer PO-123";
            so.SalesRep = "Mr. Sales Rep";
            // Due date is set through a method rather than a property; it is given today's date
            // here, like the order date.
            so.SetDueDate(new SmartDate(DateTime.Today));
            so.StrPaymentTermsName = "Net 30";
            so.ShowShipping = true;
            // Addresses are formatted after every address field is set, so the formatted text
            // reflects the values above.
            so.FormatAddresses();

            // Conversion is given null instead of the handler; the handler is only applied below
            // to the line headers and summary captions added here.
            PrtGenericDocBO docBO = so.GetGenericDocBOForInvoice(null);

            decimal subTotal = 0;
            // Line i has quantity 50i, unit price 10i and amount 500i². For i = 1 that is 50 × 10
            // = 500; for i = 8 it is 400 × 80 = 32000. Summing 500i² over 1 to 8 gives 500 × 204 =
            // 102000 as subTotal.
            for (int i = 1; i <= itemCount; i++)
            {
                decimal q = i * 50;
                decimal v = i * 10;
                decimal a = q * v;
                // Only the description column's visibility comes from a preference; discount, tax
                // code and the eighth column are passed as hidden. The eighth column has an empty
                // header and a width of -1.
                docBO.PrintFillAddLineItem(handler.ColumnHeaderCase("Item"), "Product " + (i * 100), PrtGenericDocBOLine.ColumnDisplaySettings.align.left, true, 20,
                                           handler.ColumnHeaderCase("Description"), "Product " + (i * 100) + " Description", PrtGenericDocBOLine.ColumnDisplaySettings.align.left, CompanyPreferences.Instance.ShowDescription, 60,
                                           handler.ColumnHeaderCase("Quantity"), StringUtil.GetQuantity(q), PrtGenericDocBOLine.ColumnDisplaySettings.align.right, true, 15,
                                           handler.ColumnHeaderCase("Unit Price"), StringUtil.GetCurrencyFigure(v), PrtGenericDocBOLine.ColumnDisplaySettings.align.right, true, 15,
                                           handler.ColumnHeaderCase("Discount"), "0", PrtGenericDocBOLine.ColumnDisplaySettings.align.right, false, 15,
                                           handler.ColumnHeaderCase("Tax Code"), "", PrtGenericDocBOLine.ColumnDisplaySettings.align.right, false, 15,
                                           handler.ColumnHeaderCase("Sub-Total"), StringUtil.GetCurrencyFigure(a), PrtGenericDocBOLine.ColumnDisplaySettings.align.right, true, 15,
                                           handler.ColumnHeaderCase(""), "", PrtGenericDocBOLine.ColumnDisplaySettings.align.left, false, -1);
                // The running total uses the unrounded decimal amount, not the formatted string
                // passed to the line.
                subTotal += a;
            }

            // Both taxes are charged on subtotal plus freight, not compounded: with subTotal
            // 102000, the base is 102050, tax1 10205, tax2 5102.5, total 117357.5, and after the
            // 100 paid, balance 117257.5.
            decimal freight = 50;
            decimal tax1 = (subTotal + freight) * 0.1M;
            decimal tax2 = (subTotal + freight) * 0.05M;
            decimal total = subTotal + freight + tax1 + tax2;
            decimal paid = 100;
            decimal balance = total - paid;

            // Summary rows 1 to 6 and 8 are filled; row 7 is never assigned, so it stays null and
            // its caption stays null too.
            docBO.BottomRightTotal1Lbl = handler.SummaryFieldCase("Sub-Total");
            docBO.BottomRightTotal1 = StringUtil.GetCurrencyFigure(subTotal);
            docBO.BottomRightTotal2Lbl = handler.SummaryFieldCase("Freight");
            docBO.BottomRightTotal2 = StringUtil.GetCurrencyFigure(freight);
            docBO.BottomRightTotal3Lbl = handler.SummaryFieldCase("Tax 1");
            docBO.BottomRightTotal3 = StringUtil.GetCurrencyFigure(tax1);
            docBO.BottomRightTotal4Lbl = handler.SummaryFieldCase("Tax 2");
            docBO.BottomRightTotal4 = StringUtil.GetCurrencyFigure(tax2);
            docBO.BottomRightTotalBold5Lbl = handler.SummaryFieldCase("Total");
            docBO.BottomRightTotalBold5 = StringUtil.GetCurrencyFigure(total);
            docBO.BottomRightTotal6Lbl = handler.SummaryFieldCase("Paid");
            docBO.BottomRightTotal6 = StringUtil.GetCurrencyFigure(paid);
            docBO.BottomRightTotalBold8Lbl = handler.SummaryFieldCase("Balance");
            docBO.BottomRightTotalBold8 = StringUtil.GetCurrencyFigure(balance);

            // The same balance is repeated as the big header figure, with the same caption as the
            // last bottom row.
            docBO.HdrBigSummaryLbl = handler.SummaryFieldCase("Balance");
            docBO.HdrBigSummary = StringUtil.GetCurrencyFigure(balance);
            return docBO;
        }

        #endregion

    }
}
