/*
 * Customises the ProgressODoom progress bar's text painting so a determinate bar draws its Text
 * vertically centred inside the inherited border box, and indeterminate bars draw no text.
 */
#region Using

using System;
using System.Drawing;
using System.Windows.Forms;
using ProgressODoom;

#endregion

namespace Renrenex.Rapid.Base
{
	public class CtrlProgressBar : ProgressBarEx
	{

        
        protected override void PaintText(Graphics g)
        {
            if (this.ProgressType != ProgressType.Determinate)
                return;

            Brush textBrush = new SolidBrush(ForeColor);

            SizeF nameSize = g.MeasureString(Text, this.Font, Convert.ToInt32(this.Width), StringFormat.GenericDefault);
            float textWidth = nameSize.Width;

            // Wider than 20 pixels, the text starts 10 pixels in; otherwise it starts where it
            // would be centred.
            float xPosition = this.Width > 20 ? 10 : ((this.Width / 2) - textWidth / 2);

            // The right edge is the centre plus half the text width, so for Width 200 and text 60
            // wide the layout box spans x 10 to 130.
            float xPosition2 = (this.Width / 2) + textWidth / 2;
            float boxHeight = borderbox.Height - 2 * borderpainter.BorderWidth + 2;
            // Centres the measured text height within the border box, offset by the border width.
            float yPosition = borderpainter.BorderWidth + (boxHeight - nameSize.Height ) / 2;

            g.DrawString(Text, this.Font, textBrush,RectangleF.FromLTRB( xPosition, yPosition, xPosition2, Height - 1), StringFormat.GenericDefault);
        }
	}
}
