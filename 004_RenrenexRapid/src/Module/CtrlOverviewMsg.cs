/*
 * Lays out a small tagged string as Label and LinkLabel controls. Setting Text, LinkColor,
 * AutoAdjustHeight or AutoAdjustWidth calls RefreshDisplayText. ParseText splits the string into
 * TextInfo runs, and ParseTaggedString resolves nested b, i and a tags. AddNewLabel then places
 * one label per run, or one per word when a run does not fit. Clicking a link raises
 * EmbeddedLinkClickedEvent, then calls FmNewRootWindow.Instance.APIDoAction unless a handler set
 * DontDoAPI. _Labels records every label created so it can be disposed on the next refresh and on
 * Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Renrenex.Rapid.Base;
using log4net;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
  public partial class CtrlOverviewMsg : UserControl
  {
    protected static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    private bool _AutoAdjustHeight, _AutoAdjustWidth;
    /// <summary>
    /// Stays null until the first ResetLabels call.
    /// </summary>
    private ArrayList _Labels;

    public class TextInfo
    {
      public string DisplayText = "";
      public bool isBold=false, isItalic=false, isLink=false, isNewLine=false;
      /// <summary>
      /// Both Action and TabAction are nullable; LinkLabel_Click acts only when both hold a value.
      /// </summary>
      public FmNewRootWindow.SubmenuItem? Action = null;
      public FmNewRootWindow.TabAction? TabAction = null;
      public object Param;
      public TextInfo() { }
      public TextInfo(string text, bool b, bool i, bool a, bool br, FmNewRootWindow.SubmenuItem? action, FmNewRootWindow.TabAction? tab, object param)
      {
        DisplayText = text; isBold = b; isItalic = i; isLink = a; isNewLine = br; Action = action; TabAction = tab; Param = param;
      }
    };

    public class EmbeddedLinkClickedEventArg : EventArgs
    {
      public TextInfo Info;
      public bool DontDoAPI = false;
    }

    public delegate void EmbeddedLinkClickedEventHandler(object sender, EmbeddedLinkClickedEventArg e);

    public CtrlOverviewMsg()
    {
      InitializeComponent();
    }

    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
    public override string Text
    {
      get { return _Text; }
      // There is no equality check, so even reassigning the same text rebuilds every label.
      set { _Text = value; RefreshDisplayText(); }
    }
    private string _Text = "";

    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
    public Color LinkColor 
    {
      get { return _LinkColor; }
      set { _LinkColor = value; RefreshDisplayText(); } 
    }
    private Color _LinkColor = Color.FromArgb(90, 90, 90);

    public bool AutoAdjustHeight
    {
      get { return _AutoAdjustHeight; }
      set { _AutoAdjustHeight = value; RefreshDisplayText(); }
    }

    public bool AutoAdjustWidth
    {
      get { return _AutoAdjustWidth; }
      set { _AutoAdjustWidth = value; RefreshDisplayText(); }
    }
    /// <summary>
    /// Unlike the other layout properties, setting this does not re-layout; it takes effect on the
    /// next refresh.
    /// </summary>
    public bool AlignToMiddle { get; set; }

    private void RefreshDisplayText()
    {
      string s = Text;
      List<TextInfo> tl = ParseText(s);

      Point p = new Point(0, 0);

      // Each label advances X by its preferred width minus 3, so adjacent labels overlap by 3
      // pixels; a line break moves Y down 18.
      int XOffset = 3, newlineY = 18;
      int maxLabelHeight = 0, maxXWidth=0;

      // A huge temporary width lets every run pass the fit test in AddNewLabel; the width is
      // shrunk to maxXWidth at the end.
      if (AutoAdjustWidth)
        Width = 9999;

      ResetLabels();
      for (int i = 0; i < tl.Count; i++)
      {
        TextInfo t = tl[i];
        if (t.isNewLine)
        {
          p.X = 0; p.Y += newlineY;
        }

        string descT = t.DisplayText;
        // Removes one trailing space from a plain run that is followed by a link on the same line.
        // For example, "see " before a link becomes "see".
        if (!t.isLink && i != tl.Count - 1)
        {
          TextInfo t2 = tl[i + 1];
          if (t2.isLink && !t2.isNewLine && descT.EndsWith(" "))
          {
            descT = descT.Substring(0, descT.Length - 1);
          }
        }

        AddNewLabel(descT, t, ref p, ref maxLabelHeight, XOffset, newlineY, false, ref maxXWidth);        
      }

      if (AutoAdjustHeight)
        Height = p.Y + maxLabelHeight;
      else if (!AutoAdjustHeight && AlignToMiddle && p.Y + maxLabelHeight < Height )
      {
        // Example: Height 60 with content ending at 36 gives diff 12, so every child control moves
        // down 12 pixels.
        int diff = (Height - (p.Y+maxLabelHeight)) / 2;
        foreach (System.Windows.Forms.Control c in Controls)
        {
          UIHelper.MoveControlY(c, c.Location.Y+diff);
        }
      }
      if (AutoAdjustWidth)
        Width = maxXWidth;

      Invalidate();
    }


    //--------------------------------------------------------------------//
    #region Dispose Cleanup
    //--------------------------------------------------------------------//
    private void DisposeCleanup()
    {
      // _Labels is still null if Text was never laid out.
      if (_Labels != null)
        ClearLabels();
    }
    #endregion
    //--------------------------------------------------------------------//
    #region AddNewLabel
    private void AddNewLabel(string text, TextInfo info, ref Point loc, ref int lblHeight, int xOffset, int newLineY, bool forceAdd, ref int maxXWidth)
    {
      Label l = GetNewLabel(text);
      if (info.isLink)
      {
        // A link replaces the plain label and shows the same text. Tag carries
        // the TextInfo read back on click.
        l = GetNewLinkLabel(text);
        l.Tag = info;
        l.Click += new EventHandler(LinkLabel_Click);
      }
      
      // Recorded before the fit test, so a run that is later split into words still has its
      // whole-run label here; ClearLabels disposes it.
      _Labels.Add(l);

      // Bold is set first and Italic is OR-ed in, so a run that is both gets Bold | Italic.
      FontStyle f = FontStyle.Regular;
      if (info.isBold)
        f = FontStyle.Bold;
      if (info.isItalic)
        f |= FontStyle.Italic;
      l.Font = new System.Drawing.Font(l.Font, f);

      l.Location = loc;
      // Example: with Width 300, a label at X 250 of width 60 reaches 310, which is not below 300,
      // so the run is split into words.
      if (l.Location.X + l.PreferredWidth < Width)
      {
        loc.X += l.PreferredWidth - xOffset;
        lblHeight = l.PreferredHeight;
        Controls.Add(l);
        if (l.Location.X + l.PreferredWidth > maxXWidth)
          maxXWidth = l.Location.X + l.PreferredWidth;
      }
      else if (forceAdd)
      {
        // In forced mode a word that does not fit always starts a new line and is placed even if
        // it is wider than the control.
        loc.X = 0;
        loc.Y += newLineY;
        l.Location = loc;
        loc.X += l.PreferredWidth - xOffset;
        lblHeight = l.PreferredHeight;
        Controls.Add(l);
        if (l.Location.X + l.PreferredWidth > maxXWidth)
          maxXWidth = l.Location.X + l.PreferredWidth;
      }
      else
      {
        // Spaces between words are dropped, and empty pieces from adjacent delimiters are skipped.
        char[] delimiters = " \t\n\r".ToCharArray();
        string[] words = text.Split(delimiters);
        foreach (string word in words)
        {
          if (word.Length==0)
            continue;
          AddNewLabel(word, info, ref loc, ref lblHeight, xOffset, newLineY, true, ref maxXWidth);
        }
      }
    }
    #endregion
    //--------------------------------------------------------------------//
    #region ResetLabels
    private void ResetLabels()
    {
      if (_Labels == null)
      {
        _Labels = new ArrayList();
        return;
      }
      ClearLabels();
    }
    #endregion
    //--------------------------------------------------------------------//
    #region ClearLabels
    private void ClearLabels()
    {
      // Hides each label before disposing it; disposing a WinForms control also removes it from
      // its parent's Controls.
      foreach (Control c in _Labels)
      {
        c.Visible = false;
        c.Dispose();
      }
      _Labels.Clear();
    }
    #endregion

    //--------------------------------------------------------------------//
    #region LinkLabel_Click
    private void LinkLabel_Click(object sender, EventArgs e)
    {
      // Only link labels get this handler, and their Tag was set to the TextInfo in AddNewLabel.
      LinkLabel s = (LinkLabel)sender;
      TextInfo ti = (TextInfo)s.Tag;

      EmbeddedLinkClickedEventArg arg = new EmbeddedLinkClickedEventArg();
      arg.Info = ti;
      // The event is raised before the default action so a handler can set DontDoAPI to stop it.
      RaiseEmbeddedLinkClickedEvent(arg);


      if (!arg.DontDoAPI)
      {
        if (ti.Action != null && ti.TabAction != null)
          FmNewRootWindow.Instance.APIDoAction((FmNewRootWindow.SubmenuItem)ti.Action, (FmNewRootWindow.TabAction)ti.TabAction, ti.Param);
      }

    }
    #endregion
    //--------------------------------------------------------------------//
    #region EmbeddedLinkClickedEvent
    public event EventHandler EmbeddedLinkClickedEvent;

    /// <summary>
    /// The event is typed EventHandler, so handlers must cast e to EmbeddedLinkClickedEventArg to
    /// read Info or set DontDoAPI.
    /// </summary>
    private void RaiseEmbeddedLinkClickedEvent(EmbeddedLinkClickedEventArg arg)
    {
      EventHandler handler = EmbeddedLinkClickedEvent;
      if (handler != null)
        handler(this, arg);
    }
    #endregion
    //--------------------------------------------------------------------//
    #region ParseText
    private List<TextInfo> ParseText(string origText)
    {
      List<TextInfo> parts = new List<TextInfo>();
      // Outer whitespace is trimmed. isNewLine carries a pending line break forward until the next
      // run is added.
      string txt = origText.Trim();
      bool isNewLine = false;
      while (txt.Length > 0)
      {
        int nextTagIndex = txt.IndexOf("<");
        if (nextTagIndex < 0)
        {
          parts.Add(new TextInfo(txt, false, false, false, isNewLine, null, null, null));
          break;
        }

        if (nextTagIndex > 0)
        {
          string before = txt.Substring(0, nextTagIndex);
          parts.Add(new TextInfo(before, false, false, false, isNewLine, null, null, null));
          txt = txt.Substring(nextTagIndex, txt.Length - nextTagIndex);
          isNewLine = false;
          continue;
        }

        //-- Linebreak tag --//
        if (txt.StartsWith("<br>", StringComparison.Ordinal) || txt.StartsWith("<BR>", StringComparison.Ordinal))
        {
          txt = txt.Substring(4, txt.Length - 4);
          isNewLine = true;
          continue;
        }

        if (txt.StartsWith("<br/>", StringComparison.Ordinal) || txt.StartsWith("<BR/>", StringComparison.Ordinal))
        {
          txt = txt.Substring(5, txt.Length - 5);
          isNewLine = true;
          continue;
        }

        //-- Tagged Text --//
        int tagLevel = 0; //assumes the tags are nested properly
        // Counting starts after the opening '<'. Each later '<' followed by '/' lowers the level
        // and any other raises it, until the level returns to zero. Example: "<b><i>x</i></b>
        // rest" goes through levels 1, 2, 1, 0 and stops with sub at "/b> rest".
        string sub = txt.Substring(1);
        
        do
        {
          if (sub.Length>0 && sub[0] == '/')
          {
            tagLevel--;
          }
          else
          {
            tagLevel++;            
          }
          if (tagLevel != 0)
          {
            int index = sub.IndexOf("<");
            if (index < 0)
              sub = "";
            else
              sub = sub.Substring(sub.IndexOf("<") + 1);                        
          }
        } while (tagLevel != 0 && !string.IsNullOrEmpty(sub));

         // Cuts past the closing tag's '>' so sub holds only what follows the tagged text.
         sub = sub.Substring(sub.IndexOf(">") + 1);
        // Example: with txt "<b>x</b> rest", sub is " rest", so index2 is 8, taggedStr is
        // "<b>x</b>" and txt continues at "rest". A space right after the closing tag is consumed,
        // as a plain run loses its space before a link; any other character is kept. When nothing
        // follows, the final '>' is dropped instead, which ParseTaggedString tolerates.
        int index2 = sub=="" ? txt.Length-1 : txt.IndexOf(sub);
        string taggedStr = txt.Substring(0, index2);
        txt = sub == "" ? "" : txt.Substring(sub[0] == ' ' ? index2 + 1 : index2);
        TextInfo ti = ParseTaggedString(taggedStr);
        // A pending line break from a preceding tag attaches to this tagged run.
        ti.isNewLine = isNewLine;
        isNewLine = false;
        parts.Add(ti);
      }

      return parts;
    }
    #endregion
    #region ParseTaggedString
    /// <summary>
    /// Peels the outermost tag, recurses on the text between the first '&gt;' and the last '&lt;',
    /// then adds this tag's flag. Because of that, flags from nested tags add up. Example:
    /// "&lt;b&gt;&lt;i&gt;x&lt;/i&gt;&lt;/b&gt;" has length 15, text start 3 and last '&lt;' at 11,
    /// so the length is 15-3-4=8, giving "&lt;i&gt;x&lt;/i&gt;". That run comes back italic and is
    /// then made bold.
    /// </summary>
    private TextInfo ParseTaggedString(string taggedStr)
    {
      TextInfo r = new TextInfo();

      if (taggedStr.IndexOf("<") < 0)
      {
        r.DisplayText = taggedStr;
        return r;
      }

      int textStartIndex = taggedStr.IndexOf(">") + 1;
      int textEndIndex = taggedStr.Length - textStartIndex - (taggedStr.Length - taggedStr.LastIndexOf("<"));
      string txt = taggedStr.Substring(textStartIndex, textEndIndex);

      r = ParseTaggedString(txt);

      // The tag kind is read from the single character after '<'; any other letter keeps only the
      // inner formatting.
      if (taggedStr[1] == 'b' || taggedStr[1] == 'B')
      {
        r.isBold = true;
        return r;
      }

      if (taggedStr[1] == 'i' || taggedStr[1] == 'I')
      {
        r.isItalic = true;
        return r;
      }

      if (taggedStr[1] == 'a' || taggedStr[1] == 'A')
      {
        r.isLink = true;
        try
        {
          // Attributes are split on single spaces, so a value cannot contain a space. Each value
          // runs from after the first quote and drops the final character. Example: action="5" has
          // its quote at 7 and length 10, so the value is Substring(8, 1) = "5".
          string attrs = taggedStr.Substring(3, taggedStr.IndexOf(">") - 3);

          string[] attr = attrs.Split(' ');
          foreach (string s in attr)
          {
            string valueStr = s.Substring(s.IndexOf("\"") + 1, s.Length - s.IndexOf("\"") - 2);
            // Names match case-insensitively by prefix. An action supplies NewTabFocused only when
            // no tab was set, and a later tab attribute overwrites it, so an explicit tab wins in
            // either order.
            if (s.StartsWith("action", true, null))
            {
              r.Action = (FmNewRootWindow.SubmenuItem)Int32.Parse(valueStr);
              if (r.TabAction == null)
                r.TabAction = FmNewRootWindow.TabAction.NewTabFocused;
            }

            if (s.StartsWith("tab", true, null))
              r.TabAction = (FmNewRootWindow.TabAction)Int32.Parse(valueStr);

            if (s.StartsWith("param", true, null))
              r.Param = valueStr;
          }
        }
        catch (Exception e)
        {
          // On a parse error the run stays a link, and any attributes read before the error keep
          // their values.
          log.Error("Failed to parse link, taggedStr: " + taggedStr, e);
        }
        return r;
      }

      return r;
    }
    #endregion
    //--------------------------------------------------------------------//
    #region GetNewLabel/LinkLabel
    private Label GetNewLabel(string text)
    {
      // Plain labels take the control's current Font and ForeColor.
      return new Label()
      {
        AutoSize= true,
        Font = this.Font,
        ForeColor = this.ForeColor,
        Text = text
      };
    }
    private LinkLabel GetNewLinkLabel(string text)
    {
      // Every link state uses LinkColor, so a link keeps one color whether active, visited or
      // disabled, and is underlined only on hover.
      return new LinkLabel()
      {
        ActiveLinkColor= LinkColor,
        DisabledLinkColor= LinkColor,
        ForeColor = LinkColor,
        LinkColor = LinkColor,
        VisitedLinkColor = LinkColor,
        AutoSize = true,
        Font = this.Font,
        LinkBehavior = LinkBehavior.HoverUnderline,
        Text = text
      };
    }
    #endregion
    //--------------------------------------------------------------------//
  }
}
