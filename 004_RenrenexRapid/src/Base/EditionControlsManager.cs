/*
 * Tracks registered edition-aware controls and, after login, asks each undisposed one to refresh
 * itself for the current edition, then triggers the security-rights refresh. Static helpers add an
 * edition suffix to a tooltip title or menu item text when the session's edition lacks a feature,
 * and strip it when the edition has it. They also enable or disable the paired control and set
 * tooltip delays to match. The suffix text is both the marker and the detection key, so adding and
 * removing agree only while both use the same two strings.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Security.Principal;

using Csla;
using Skybound.VisualTips;

using log4net;

namespace Renrenex.Rapid.Base
{
	public class EditionControlsManager : IInitializeClass
	{
		/// <summary>
		/// Registration and refresh both lock this list, so a control registered during a refresh
		/// waits until the loop ends.
		/// </summary>
		private WeakReferenceList<IControlByEdition> controls = new WeakReferenceList<IControlByEdition>();
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

		private static EditionControlsManager _Instance;
		/// <summary>
		/// Suffix detection uses EndsWith on these exact strings, so changing either one leaves
		/// titles tagged with the old text unrecognized.
		/// </summary>
		private static string ToolTipTitleRegular = "" + "(Regular Edition Feature)" + "";
		private static string ToolTipTitlePremium = "" + "(Premium Edition Feature)" + "";

		public void RegisterEditionControls(IControlByEdition c)
		{
			lock (controls)
			{
				controls.Add(c);
			}
		}

		public void RefreshAllUIFromEditionAndSecurity()
		{
			lock (controls)
			{
				foreach (IControlByEdition c in controls)
				{
					// A failure in one control is logged and the loop moves on, so the remaining
					// controls still refresh.
					try
					{
						if (!c.IsDisposed)
						{
							c.RefreshUIFromEdition();
						}
					}
					catch (Exception exc)
					{
						log.Error("Error updating UI from edition change", exc);
					}
				}
			}
			// Runs after the edition pass and outside the lock.
			SecurityManager.Instance.RefreshAllUIFromSecurityRights();
		}

		public static EditionControlsManager Instance
		{
			get
			{
				if (_Instance == null)
					_Instance = new EditionControlsManager();
				return _Instance;
			}
		}
		
		#region IInitializeClass Members

		public void InitAtStartupBeforeLogin()
		{
		}

		public void InitAfterLogin()
		{
			RefreshAllUIFromEditionAndSecurity();
		}

		#endregion


		public static void SetToolTipTitleByEdition(VisualTipProvider provider, Control c, EnumEdition.Enums editionFeature)
		{
			VisualTip tip = provider.GetVisualTip(c);

			// Relies on the enum's ordering: the feature counts as missing when the current
			// edition ranks below editionFeature.
			if (CurrentSession.EditionCurrent < editionFeature)
			{
				// Checking for either suffix keeps repeated refreshes from appending a second tag.
				if (!tip.Title.EndsWith(ToolTipTitleRegular) && !tip.Title.EndsWith(ToolTipTitlePremium))
					tip.Title = AddEditionText(tip.Title, editionFeature);
			}
			else //current edition includes the feature
			{
				if (tip.Title.EndsWith(ToolTipTitleRegular) || tip.Title.EndsWith(ToolTipTitlePremium))
					tip.Title = RemoveEditionText(tip.Title);
			}
			SetToolTipProviderByEdition(provider, editionFeature);
		}

		public static void SetEnableAndToolTipTitleByEdition(VisualTipProvider provider, Label label, Control c, EnumEdition.Enums editionFeature)
		{
			VisualTip tip = provider.GetVisualTip(label);

			// Uses equality, not ordering: the control is enabled only when the session's edition
			// equals editionFeature and is not EvalOrFree.
			if (CurrentSession.EditionCurrent == EnumEdition.Enums.EvalOrFree
				|| CurrentSession.EditionCurrent != editionFeature)
			{
				if (!tip.Title.EndsWith(ToolTipTitleRegular) && !tip.Title.EndsWith(ToolTipTitlePremium))
					tip.Title = AddEditionText(tip.Title, editionFeature);
				c.Enabled = false;
			}
			else
			{
				if (tip.Title.EndsWith(ToolTipTitleRegular) || tip.Title.EndsWith(ToolTipTitlePremium))
					tip.Title = RemoveEditionText(tip.Title);

				c.Enabled = true;
			}

			SetToolTipProviderByEdition(provider, editionFeature);
		}

		public static void SetToolbarTextByEdition(ToolStripMenuItem item, EnumEdition.Enums editionFeature)
		{
			if (CurrentSession.EditionCurrent == EnumEdition.Enums.EvalOrFree
				|| CurrentSession.EditionCurrent != editionFeature)
			{
				if (!item.Text.EndsWith(ToolTipTitleRegular) && !item.Text.EndsWith(ToolTipTitlePremium))
					item.Text = AddEditionText(item.Text, editionFeature);

				item.Enabled = false;
			}
			else
			{
				if (item.Text.EndsWith(ToolTipTitleRegular) || item.Text.EndsWith(ToolTipTitlePremium))
					item.Text = RemoveEditionText(item.Text);

				item.Enabled = true;
			}
		}

		private static string AddEditionText(string text, EnumEdition.Enums editionFeature)
		{
			if (text == null || text == "")
			{
				text = editionFeature == EnumEdition.Enums.Regular ? ToolTipTitleRegular : ToolTipTitlePremium;
				return text;
			}

			// Example: "Export" with a Premium feature becomes "Export (Premium Edition Feature)".
			// A null or empty title becomes just the suffix, with no leading space.
			text += " " + (editionFeature == EnumEdition.Enums.Regular ? ToolTipTitleRegular : ToolTipTitlePremium);

			return text;
		}

		private static string RemoveEditionText(string text)
		{
			// Remove(k) drops everything from the suffix to the end, so "Export (Premium Edition
			// Feature)" becomes "Export " with its separating space kept.
			int k = text.LastIndexOf(ToolTipTitleRegular);
			if (k >= 0)
				text = text.Remove(k);

			k = text.LastIndexOf(ToolTipTitlePremium);
			if (k >= 0)
				text = text.Remove(k);

			return text;
		}
		public static void SetToolTipProviderByEdition(VisualTipProvider provider, EnumEdition.Enums editionFeature)
		{
			if (CurrentSession.EditionCurrent == EnumEdition.Enums.EvalOrFree
				|| CurrentSession.EditionCurrent != editionFeature)
			{
				// Locked features get 250 for both delays, available ones 650.
				provider.InitialDelay = 250;
				provider.ReshowDelay = 250;
			}
			else
			{
				provider.InitialDelay = 650;
				provider.ReshowDelay = 650;
			}
		}
	}
}
