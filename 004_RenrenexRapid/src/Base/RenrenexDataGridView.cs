using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using log4net;
using System.Windows;
using System.Windows.Forms;
using Renrenex.Rapid;
using System.Reflection;
using Renrenex.Rapid.Module;
using System.ComponentModel;
using System.Linq;


namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// This DGV implements the ability to export its data to a CSV format. 
    /// </summary>
    public class RenrenexDataGridView : RenrenexDataGridViewBase, ISupportInitialize
    {
        private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        #region Constructors

        public RenrenexDataGridView() : base() { }

        #endregion

        #region Methods

        /// <summary>
        /// Explicit implementation so the base initialisation runs first and export is added only
        /// once the base EndInit has completed.
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
            //This initistializes everything before the child class 
            //does it's own init (which is called after IsupportInitialized.EndInit()). 
            base.BeginInit();

        }

        void ISupportInitialize.EndInit()
        {
            //This initializes the child class. 

            base.EndInit();
            // Runs after base.EndInit, so the export item is added once initialisation has
            // finished.
            AddExportToCSV();
        }

        private void AddExportToCSV()
        {
            ToolStripMenuItem exportToCSVItem = new ToolStripMenuItem()
            {
                Name = "exportToCSVItem",
                Size = new System.Drawing.Size(162, 22),
                Text = "Export contents to CSV",
                ForeColor = Color.FromArgb(64, 64, 64)
            };
            exportToCSVItem.Click += ExportToCSV;

            AddColumnHeaderContextMenuStripItem(exportToCSVItem);
        }

        public void ExportToCSV(object sender, EventArgs e)
        {
            ExportToCSV(GetData(), GetColumnNames());
        }

        public void ExportToCSV(IEnumerable<string[]> listOfData, string[] headers)
        {
            //attempt to save the file, fail miserably if appropriate. 
            try
            {
                string fileName = GetFileName();

                // An empty or null name means the dialog was cancelled, and nothing is written.
                if (string.IsNullOrEmpty(fileName))
                    return;

                CSVWriter.WriteToFile(fileName, listOfData, headers);
            }
            catch (IOException ex)
            {
                DlgPopupDialog.ShowDialog(
                    this.FindForm(),
                    PopupDialogType.Error,
                    "There was an error saving this file.  Check that you don't have this file open in another program (e.g. Excel) and that the directory is writable.");

                log.Error(ex);
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
                log.Error(ex);
            }
        }

        public string GetFileName()
        {
            //general approach for saving an arbitrary CSV. 
            using (var sfd = new SaveFileDialog() //create a safe place for it to destruct itself
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                RestoreDirectory = true,
                Filter = @"Comma Separated Value files | *.csv"
            })
            {
                sfd.FileName = ColumnSettingsTableName + ".csv";

                var result = sfd.ShowDialog();

                // Returns null unless the user confirmed with OK.
                return (result == DialogResult.OK ? sfd.FileName : null);
            }
        }

        /// <summary>
        /// Visible columns are taken in Columns index order, not display order, with spaces removed
        /// from the header text. GetData uses the same selection so the headers line up with the
        /// cells.
        /// </summary>
        private string[] GetColumnNames()
        {
            List<string> columnNames = new List<string>();

            foreach (DataGridViewColumn col in Columns)
            {
                if (col.Visible)
                    columnNames.Add(col.HeaderText.Replace(" ", ""));
            }

            return columnNames.ToArray();
        }

        /// <summary>
        /// This method iterates through all non-new rows of the DataGridView and copies the formatted values
        /// of the visible columns to a list of string arrays, one per row. 
        /// </summary>
        /// <returns></returns>
        private IEnumerable<string[]> GetData()
        {
            //determine the index of the visible columns. 
            List<int> colIndexes = new List<int>();
            for (int i = 0; i < Columns.Count; i++)
            {
                // For example, with four columns where column 1 is hidden, colIndexes is [0, 2, 3]
                // and each row array has length 3.
                if (Columns[i].Visible)
                    colIndexes.Add(i);
            }

            //initialize a list of rows, as we don't know how many rows we will add upfront. 
            List<string[]> data = new List<string[]>();

            //Copy cell values to this data object. 
            foreach (DataGridViewRow row in Rows)
            {
                // The placeholder row for new entries is not exported.
                if (!row.IsNewRow)
                {
                    //initialize the row's object. 
                    var rowArr = new string[colIndexes.Count];

                    for (int i = 0; i < rowArr.Length; i++)
                    {
                        var ctVal = row.Cells[colIndexes[i]].FormattedValue;
                        // A null formatted value becomes an empty string, so no cell is null.
                        rowArr[i] = ctVal == null ? "" : ctVal.ToString();
                    }


                    //add this row to the list of rows [strings] 
                    data.Add(rowArr);
                }
            }

            return data.ToArray();
        }
        #endregion
    }
}
