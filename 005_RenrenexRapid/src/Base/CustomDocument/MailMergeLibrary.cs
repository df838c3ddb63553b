using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base.CustomDocument
{
	/// <summary>
	/// Mail-merge templates of custom documents: each is stored with a preview picture, and
	/// merged with an order's values in Microsoft Word.
	/// </summary>
	public static class MailMergeLibrary
	{
		private const int wdSendToNewDocument = 0;
		private const int wdDoNotSaveChanges = 0;
		private const int wdFormatPDF = 17;

		/// <summary>
		/// Reads the template file into the document, to be saved with it, and makes its preview
		/// picture. False when the file is missing or empty, and the document is then left as it was.
		/// </summary>
		public static bool UpdateCustomDocumentData(string filename, Renrenex.Rapid.Module.CustomDocument document)
		{
			if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
				return false;
			byte[] data = File.ReadAllBytes(filename);
			if (data.Length == 0)
				return false;

			FileAttachment attachment = FileAttachment.NewFileAttachment();
			attachment.FileName = Path.GetFileName(filename);
			attachment.Data = data;
			attachment.FileAttachmentType = (int)EnumFileAttachmentType.Enums.CustomDocument;
			document.DocumentData = attachment;
			document.FileName = attachment.FileName;
			document.UpdatePicture = GetPreviewPicture(attachment.FileName);
			return true;
		}

		/// <summary>
		/// The template's preview picture: a blank page that names the file (drawing the template's
		/// own page is the word processor's work).
		/// </summary>
		private static FileAttachment GetPreviewPicture(string fileName)
		{
			using (Bitmap page = new Bitmap(425, 550))
			using (Graphics g = Graphics.FromImage(page))
			using (Font font = new Font("Arial", 8f))
			using (MemoryStream png = new MemoryStream())
			{
				g.Clear(Color.White);
				g.DrawRectangle(Pens.Silver, 0, 0, page.Width - 1, page.Height - 1);
				g.DrawString(fileName, font, Brushes.Black, new RectangleF(30, 30, page.Width - 60, page.Height - 60));
				page.Save(png, ImageFormat.Png);
				FileAttachment picture = FileAttachment.NewFileAttachment();
				picture.FileName = Path.ChangeExtension(fileName, ".png");
				picture.Data = png.ToArray();
				picture.FileAttachmentType = (int)EnumFileAttachmentType.Enums.CustomDocumentPicture;
				return picture;
			}
		}

		/// <summary>
		/// The order's values for the merge fields of a custom document type, as the lines of a
		/// comma-separated data source: the field names, then a row for each order line (order-line
		/// documents, at least one row) or a single row (single documents).
		/// </summary>
		public static List<string> GetMergeData(EnumCustomDocumentType.Enums type, object order)
		{
			List<MailMergeColumn> columns;
			int rows = 1;
			switch (type)
			{
				case EnumCustomDocumentType.Enums.PO_OrderLines:
					columns = PurchasingColumnLibrary.GetColumnsPurchaseOrder();
					rows = Math.Max(1, ((PurchaseOrder)order).PurchaseOrderLineList.Count);
					break;
				case EnumCustomDocumentType.Enums.PO_SingleDocument:
					columns = PurchasingColumnLibrary.GetColumnsSingleDocument();
					break;
				case EnumCustomDocumentType.Enums.SO_OrderLines:
					columns = SalesColumnLibrary.GetColumns(true);
					rows = Math.Max(1, ((SalesOrder)order).SalesOrderLineList.Count);
					break;
				case EnumCustomDocumentType.Enums.SO_SingleDocument:
					columns = SalesColumnLibrary.GetColumns(false);
					break;
				default:
					throw new MailMergingException("No merge fields for " + EnumCustomDocumentType.GetEntityType(type));
			}
			List<string> lines = new List<string>();
			lines.Add(MailMergeColumn.GetColumnList(columns));
			for (int row = 0; row < rows; row++)
			{
				lines.Add(string.Join(",", columns.Select(c => "\"" + c.GetColumnValue(order, row).Replace("\"", "\"\"") + "\"")));
			}
			return lines;
		}

		/// <summary>
		/// What an order form's print menu does with one of its custom documents: merges the
		/// document with the order's values and hands it to Microsoft Word, which prints it, saves it
		/// as a PDF (Export) or shows it (Preview). Errors, Word not being installed among them, are
		/// shown to the user.
		/// </summary>
		public static void PrintCustomDocument(EnumPrintTask action, CtrlToolbarPrintBttn.Doc doc, object order)
		{
			try
			{
				List<string> data = GetMergeData((EnumCustomDocumentType.Enums)doc.Custom.CustomDocumentType, order);
				Type wordType = null;
				try
				{
					wordType = Type.GetTypeFromProgID("Word.Application");
				}
				catch (NotImplementedException)
				{
					// A runtime without COM (Mono) has no Word.
				}
				if (wordType == null)
				{
					throw new WordNotInstalledException();
				}

				string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
				Directory.CreateDirectory(folder);
				string template = Path.Combine(folder, StringUtil.SanitizeFileName(doc.Custom.FileName));
				File.WriteAllBytes(template, FileAttachment.GetFileAttachment(doc.Custom.FileAttachmentId).Data);
				string source = Path.Combine(folder, "MergeData.csv");
				File.WriteAllLines(source, data, Encoding.UTF8);
				MergeInWord(wordType, action, template, source, doc.Custom.DocumentName);
			}
			catch (Exception ex)
			{
				StandardExceptionHandler.PublicInstance.HandleException(ex);
			}
		}

		private static void MergeInWord(Type wordType, EnumPrintTask action, string template, string source, string documentName)
		{
			try
			{
				dynamic word = Activator.CreateInstance(wordType);
				dynamic main = word.Documents.Open(template);
				main.MailMerge.OpenDataSource(source);
				main.MailMerge.Destination = wdSendToNewDocument;
				main.MailMerge.Execute();
				dynamic merged = word.ActiveDocument;
				main.Close(wdDoNotSaveChanges);
				if (action == EnumPrintTask.Preview)
				{
					word.Visible = true;
					return;
				}
				if (action == EnumPrintTask.Print)
				{
					merged.PrintOut(false);
				}
				else
				{
					using (SaveFileDialog dialog = new SaveFileDialog())
					{
						dialog.Filter = "PDF Files|*.pdf";
						dialog.FileName = StringUtil.SanitizeFileName(documentName) + ".pdf";
						if (dialog.ShowDialog() == DialogResult.OK)
						{
							merged.SaveAs2(dialog.FileName, wdFormatPDF);
						}
					}
				}
				merged.Close(wdDoNotSaveChanges);
				word.Quit();
			}
			catch (COMException ex)
			{
				throw new MailMergingException(ex);
			}
		}
	}
}
