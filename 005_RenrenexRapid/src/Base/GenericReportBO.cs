using System;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// One row of a generic report: up to 15 text cells and 15 parallel numeric cells. They are
    /// read through Column1..Column15 and Column1Numeric..Column15Numeric.
    /// </summary>
    public class GenericReportBO
    {
        public String Group1HeaderExtra1 { get; set; }
        public String Group1HeaderExtra2 { get; set; }
        public String Group2HeaderExtra1 { get; set; }
        public String Group2HeaderExtra2 { get; set; }

        /// <summary>
        /// Stored only; nothing in this class computes these values.
        /// </summary>
        private decimal _WeightedAverageWeight;
        private decimal _WeightedAverageTotalValue;

        public decimal WeightedAverageWeight
        {
            get { return _WeightedAverageWeight; }
            set { _WeightedAverageWeight = value; }
        }

        public decimal WeightedAverageTotalValue
        {
            get { return _WeightedAverageTotalValue; }
            set { _WeightedAverageTotalValue = value; }
        }

        String[] _Data;
        decimal[] _DataNumeric;
        /// <summary>
        /// -1 means no column is selected. CurrentColumn must be set before SetCurrentData or
        /// SetCurrentNumeric, or the array index throws.
        /// </summary>
        int _CurrentColumn = -1;
        string _GroupBy1;
        string _GroupBy2;

        /// <summary>
        /// Both arrays get numColumns slots. Unset text cells stay null and unset numeric cells
        /// stay 0. The column getters reach at most 15 slots, so any slots beyond that are not
        /// reachable through them.
        /// </summary>
        public GenericReportBO(int numColumns)
        {
            _Data = new String[numColumns];
            _DataNumeric = new decimal[numColumns];
        }

        public int CurrentColumn
        {
            get { return _CurrentColumn; }
            set
            {
                // Only the upper limit of 15 is checked here. The index must also be 0 or more and
                // below numColumns, or the write in SetCurrentData or SetCurrentNumeric throws
                // IndexOutOfRangeException.
                if (value > 15)
                {
                    throw new ReportTooManyColumnsException(15);
                }
                else
                {
                    _CurrentColumn = value;
                }
            }
        }

        /// <summary>
        /// Writes only the text cell at CurrentColumn. The numeric cell at the same index is
        /// separate and is set on its own.
        /// </summary>
        public void SetCurrentData(String data)
        {
            _Data[_CurrentColumn] = data;
        }

        /// <summary>
        /// Uses the same slot as SetCurrentData, taken from the CurrentColumn property.
        /// </summary>
        public void SetCurrentNumeric(decimal numeric)
        {
            _DataNumeric[CurrentColumn] = numeric;
        }

        /// <summary>
        /// Kept separate from GroupByDisplay1, so the key and the shown text can differ.
        /// </summary>
        public string GroupBy1
        {
            get { return _GroupBy1; }
            set { _GroupBy1 = value; }
        }

        public string GroupBy2
        {
            get { return _GroupBy2; }
            set { _GroupBy2 = value; }
        }

        public String GroupByDisplay1
        {
            get;
            set;
        }
        public String GroupByDisplay2
        {
            get;
            set;
        }

        /// <summary>
        /// Column1..Column15 map to slots 0..14. A slot beyond the array returns an empty string,
        /// while a slot inside it that was never set returns null.
        /// </summary>
        public String Column1
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_Data.Length < 1)
                    return "";
                return _Data[0];
            }
        }
        public String Column2
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_Data.Length < 2)
                    return "";
                return _Data[1];
            }
        }
        public String Column3
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_Data.Length < 3)
                    return "";
                return _Data[2];
            }
        }
        public String Column4
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_Data.Length < 4)
                    return "";
                return _Data[3];
            }
        }
        public String Column5
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_Data.Length < 5)
                    return "";
                return _Data[4];
            }
        }
        public String Column6
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_Data.Length < 6)
                    return "";
                return _Data[5];
            }
        }
        public String Column7
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_Data.Length < 7)
                    return "";
                return _Data[6];
            }
        }
        public String Column8
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_Data.Length < 8)
                    return "";
                return _Data[7];
            }
        }
        public String Column9
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_Data.Length < 9)
                    return "";
                return _Data[8];
            }
        }
        public String Column10
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_Data.Length < 10)
                    return "";
                return _Data[9];
            }
        }
        public String Column11
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_Data.Length < 11)
                    return "";
                return _Data[10];
            }
        }
        public String Column12
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_Data.Length < 12)
                    return "";
                return _Data[11];
            }
        }
        public String Column13
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_Data.Length < 13)
                    return "";
                return _Data[12];
            }
        }
        public String Column14
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_Data.Length < 14)
                    return "";
                return _Data[13];
            }
        }
        public String Column15
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_Data.Length < 15)
                    return "";
                return _Data[14];
            }
        }

        /// <summary>
        /// Numeric counterparts on slots 0..14. A missing slot and an unset slot both read as 0m,
        /// so the two cannot be told apart.
        /// </summary>
        public decimal Column1Numeric
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_DataNumeric.Length < 1)
                    return 0m;
                return _DataNumeric[0];
            }
        }
        public decimal Column2Numeric
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_DataNumeric.Length < 2)
                    return 0m;
                return _DataNumeric[1];
            }
        }
        public decimal Column3Numeric
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_DataNumeric.Length < 3)
                    return 0m;
                return _DataNumeric[2];
            }
        }
        public decimal Column4Numeric
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_DataNumeric.Length < 4)
                    return 0m;
                return _DataNumeric[3];
            }
        }
        public decimal Column5Numeric
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_DataNumeric.Length < 5)
                    return 0m;
                return _DataNumeric[4];
            }
        }
        public decimal Column6Numeric
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_DataNumeric.Length < 6)
                    return 0m;
                return _DataNumeric[5];
            }
        }
        public decimal Column7Numeric
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_DataNumeric.Length < 7)
                    return 0m;
                return _DataNumeric[6];
            }
        }
        public decimal Column8Numeric
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_DataNumeric.Length < 8)
                    return 0m;
                return _DataNumeric[7];
            }
        }
        public decimal Column9Numeric
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_DataNumeric.Length < 9)
                    return 0m;
                return _DataNumeric[8];
            }
        }
        public decimal Column10Numeric
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_DataNumeric.Length < 10)
                    return 0m;
                return _DataNumeric[9];
            }
        }
        public decimal Column11Numeric
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_DataNumeric.Length < 11)
                    return 0m;
                return _DataNumeric[10];
            }
        }
        public decimal Column12Numeric
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_DataNumeric.Length < 12)
                    return 0m;
                return _DataNumeric[11];
            }
        }
        public decimal Column13Numeric
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_DataNumeric.Length < 13)
                    return 0m;
                return _DataNumeric[12];
            }
        }
        public decimal Column14Numeric
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_DataNumeric.Length < 14)
                    return 0m;
                return _DataNumeric[13];
            }
        }
        public decimal Column15Numeric
        {
            get
            {
                //Make sure it does not break when numerOfColumn is reduced
                if (_DataNumeric.Length < 15)
                    return 0m;
                return _DataNumeric[14];
            }
        }
    }
}
