/*
 * Draws one row of seven localized weekday names, Sunday first, each centred in an equal-width
 * column on a window-coloured background. Before drawing, it adds up the measured widths of all
 * seven names. If that total is wider than the control, every name is cut to its first letter.
 * OnPaintBackground is empty because OnPaint fills the whole client area itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarsaRex.Controls
{
	public class CalendarDaysLabel : System.Windows.Forms.Control
	{
		private System.ComponentModel.IContainer components;

		public CalendarDaysLabel()
		{
			InitializeComponent();
		}

		protected override void OnPaint( PaintEventArgs pe )
		{
			String[]  daysofweek = 
				new String[]{Globalization.Lang.GetString("Sun"), 
							 Globalization.Lang.GetString("Mon"),
							 Globalization.Lang.GetString("Tue"),
							 Globalization.Lang.GetString("Wed"),
							 Globalization.Lang.GetString("Thu"),
							 Globalization.Lang.GetString("Fri"),
							 Globalization.Lang.GetString("Sat")};

            SolidBrush textcolor  = new SolidBrush( SystemColors.Highlight );
            SolidBrush backcolor = new SolidBrush( SystemColors.Window );

            pe.Graphics.FillRectangle( backcolor, ClientRectangle );

			// Integer division: a width of 350 gives columns 50 px wide centred at 25, and with a
			// width of 355 the spare 5 px stay unused at the right.
			int boxwidth  = this.Width / 7;
			int boxcenter =  boxwidth / 2;

			// Compute the day label text lengths
		    int lengthsoftext = 0;
			for (int index=0; index<7;index++)
			{
				// Text is measured in the parent's font, the same font DrawString uses, so Parent
				// must be set before painting.
				SizeF textsize = pe.Graphics.MeasureString(daysofweek[index], this.Parent.Font);

				lengthsoftext = lengthsoftext + (int)textsize.Width;
			}

			// Draw the day labels
            for( int index = 0; index < 7; index++ )
			{
                // The total is compared with the full width and no padding; once it is over, all
                // seven names are shortened, for example "Sun" to "S".
                if( lengthsoftext > Width )
				{
					daysofweek[index] = daysofweek[index].Substring( 0, 1 );
				}
				
				SizeF textsize = pe.Graphics.MeasureString( daysofweek[index], this.Parent.Font );

				// Left edge = column start + half column - half text; for column 2, width 50 and
				// text 30 wide, that is 100 + 25 - 15 = 110.
				int labeloffset = index * boxwidth + boxcenter - (int)(textsize.Width/2);

				pe.Graphics.DrawString( daysofweek[index], Parent.Font, textcolor, labeloffset, 0 );
			}

			// The brushes are made on every paint and released here.
			textcolor.Dispose();
			backcolor.Dispose();
		}
		
		/// <summary>
		/// Left empty because OnPaint fills ClientRectangle itself, so the background would
		/// otherwise be painted twice.
		/// </summary>
		protected override void OnPaintBackground( PaintEventArgs e )
		{
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region InitializeComponent
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
        }
		#endregion
		#endregion
    }
}
