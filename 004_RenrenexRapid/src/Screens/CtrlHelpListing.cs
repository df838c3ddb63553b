using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The offline list of help articles in the help screen: the articles whose titles hold the
	/// searched words; opening one shows it in the help screen.
	/// </summary>
	public class CtrlHelpListing : UserControl
	{
		/// <summary>
		/// One article of the list, shown by its title.
		/// </summary>
		private class ArticleItem
		{
			public readonly int ArticleId;
			public readonly string Title;

			public ArticleItem(EnumHelpArticles article)
			{
				ArticleId = (int)article;
				Title = GetTitle(article.ToString());
			}

			public override string ToString()
			{
				return Title;
			}
		}

		private readonly CtrlHelpScreen _HelpScreen;

		private Label lblTitle;
		private ListBox lstArticles;
		private Label lblNoArticles;

		public CtrlHelpListing(CtrlHelpScreen helpScreen)
		{
			_HelpScreen = helpScreen;
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
		}

		/// <summary>
		/// Lists the articles whose titles hold every word of searchString; an empty string lists
		/// them all.
		/// </summary>
		public void DoSearch(string searchString)
		{
			string[] words = (searchString ?? string.Empty).ToLowerInvariant().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			List<ArticleItem> found = new List<ArticleItem>();
			foreach (EnumHelpArticles article in Enum.GetValues(typeof(EnumHelpArticles)))
			{
				ArticleItem item = new ArticleItem(article);
				string title = item.Title.ToLowerInvariant();
				bool matches = true;
				foreach (string word in words)
				{
					if (title.IndexOf(word, StringComparison.Ordinal) < 0)
					{
						matches = false;
						break;
					}
				}
				if (matches)
				{
					found.Add(item);
				}
			}
			found.Sort(delegate(ArticleItem a, ArticleItem b) { return string.Compare(a.Title, b.Title, StringComparison.CurrentCulture); });

			lstArticles.BeginUpdate();
			lstArticles.Items.Clear();
			lstArticles.Items.AddRange(found.ToArray());
			lstArticles.EndUpdate();
			lblNoArticles.Visible = found.Count == 0;
		}

		/// <summary>
		/// The article's name split at underscores and before a capital that follows a small
		/// letter: "AP_Administration_Vendors" reads "AP Administration Vendors".
		/// </summary>
		private static string GetTitle(string name)
		{
			return Util.CodeToHumanReadable(name);
		}

		private void OpenSelectedArticle()
		{
			ArticleItem item = lstArticles.SelectedItem as ArticleItem;
			if (item != null)
			{
				_HelpScreen.ChangeScreenToParam(new CtrlHelpScreen.CtrlHelpScreenParam(item.ArticleId));
			}
		}

		private void InitializeComponent()
		{
			lblTitle = new Label();
			lstArticles = new ListBox();
			lblNoArticles = new Label();
			SuspendLayout();
			// 
			// lblTitle
			// 
			ScreenStyle.Heading(lblTitle, "lblTitle", "Help Articles", new Point(10, 10), 400);
			// 
			// lstArticles
			// 
			lstArticles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lstArticles.BorderStyle = BorderStyle.None;
			lstArticles.Cursor = Cursors.Hand;
			lstArticles.Font = new Font("Arial", 9.75f);
			lstArticles.ForeColor = ScreenStyle.TextColor;
			lstArticles.IntegralHeight = false;
			lstArticles.ItemHeight = 20;
			lstArticles.Location = new Point(10, 40);
			lstArticles.Name = "lstArticles";
			lstArticles.Size = new Size(480, 350);
			lstArticles.DoubleClick += delegate { OpenSelectedArticle(); };
			lstArticles.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) OpenSelectedArticle(); };
			// 
			// lblNoArticles
			// 
			ScreenStyle.Label(lblNoArticles, "lblNoArticles", "No articles match your search.", new Point(10, 40), new Size(400, 18));
			lblNoArticles.Visible = false;
			// 
			// CtrlHelpListing
			// 
			BackColor = Color.White;
			Controls.Add(lblNoArticles);
			Controls.Add(lstArticles);
			Controls.Add(lblTitle);
			Name = "CtrlHelpListing";
			Size = new Size(500, 400);
			ResumeLayout(false);
		}
	}
}
