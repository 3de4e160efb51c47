/*
 * A button that draws itself from images. OnPaint draws the disabled image, then the pressed
 * image, then the normal image, whichever applies first. The pressed and normal images may have an
 * end cap aligned to the right edge. The text is then drawn centred horizontally. In toggle mode
 * each mouse down flips the pressed state and mouse up leaves it. Otherwise mouse down sets the
 * state and mouse up clears it.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using WizardBase;

namespace GarsaRex.Controls
{
	/// <summary>
	/// Summary description for PictureButton.
	/// </summary>
	public class PictureButton : System.Windows.Forms.Control
	{
		// Public Fields
		public bool ShowPressed = true;

		// Private Fields
		private System.Drawing.Image backgroundImage;
		private System.Drawing.Image pressedImage;
		private System.Drawing.Image disabledImage;
		private System.Drawing.Image endcap;
		private System.Drawing.Image endcappressed;
		/// <summary>
		/// Also set through ButtonPressed, which changes the state without repainting.
		/// </summary>
		private bool pressed = false;
		private bool centerVertically = false;
		private bool bToggleButton = false;

		public bool ToggleButton
		{
			get { return bToggleButton; }
			set { bToggleButton = value; }
		}
		public bool ButtonPressed
		{
			get { return pressed; }
			set { pressed = value; }
		}
		public bool CenterVertically
		{
			get { return centerVertically; }
			set { centerVertically = value; }
		}
		
		public Image BackgroundImage
		{
			get { return backgroundImage; }
			set { backgroundImage = value; }
		}
		public Image PressedImage
		{
			get { return pressedImage; }
			set { pressedImage = value; }
		}
		public Image DisabledImage
		{
			get { return disabledImage; }
			set { disabledImage = value; }
		}
		public Image EndCap
		{
			get { return endcap; }
			set { endcap = value; }
		}
		public Image EndCapPressed
		{
			get { return endcappressed; }
			set { endcappressed = value; }
		}

		// Protected Methods
		protected override void OnMouseDown( MouseEventArgs e )
		{
			if( Enabled )
			{
				// A toggle flips and repaints even when ShowPressed is false. OnPaint then draws
				// the normal image while ShowPressed is off.
				if( bToggleButton )	// Toggle regardless of ShowPressed
				{
					pressed = !pressed;

					Invalidate( );
				}
				else
				{
					pressed = true;

					// Without ShowPressed the state still changes but is not redrawn, because
					// OnPaint ignores the pressed image then.
					if( ShowPressed )
						Invalidate( );
				}
			}
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			if( !bToggleButton ) // do nothing on MouseUp if toggle button
			{
				pressed = false;

				Invalidate( );
			}
		}
		protected override void OnPaint( PaintEventArgs e )
		{
			//First paint the background image
			if( !Enabled && disabledImage != null )
			{
				// Disabled image has no endcap!
				e.Graphics.DrawImage( disabledImage, 0, 0 );
			}
			else if( pressed && pressedImage != null && ShowPressed )
			{
				e.Graphics.DrawImage( pressedImage, 0, 0 );
				// The cap's left edge is Width minus the cap width. For example, a 120 px button
				// with a 10 px cap places the cap at x 110.
				if( endcappressed != null )
					e.Graphics.DrawImage( endcappressed, Width - endcappressed.Width, 0);
			}
			else if( backgroundImage != null )
			{
				e.Graphics.DrawImage( backgroundImage, 0, 0 );
				if( endcap != null )
					e.Graphics.DrawImage( endcap, Width - endcap.Width, 0);
			}

			//Draw Text
			if( Text.Length > 0 )
			{
				SizeF txt_size = e.Graphics.MeasureString( Text, Font );
				int offset = 0;
				SolidBrush b;

				// A disabled button draws its text in gray whatever ForeColor is.
				if(this.Enabled == true)
				{
					b = new SolidBrush( ForeColor );
				}
				else
				{
					b = new SolidBrush( Color.Gray );
				}

				// Centred gives y = (height − text)/2. Otherwise the text sits at the bottom, one
				// pixel up. For example, a client height of 40 and a text height of 16 gives y 23.
				// offset is always 0 here.
				if( centerVertically )
					e.Graphics.DrawString( this.Text, Font, b, (ClientSize.Width - txt_size.Width)/2, (ClientSize.Height - txt_size.Height)/2 );
				else
					e.Graphics.DrawString( this.Text, Font, b, (ClientSize.Width - txt_size.Width)/2+offset, ClientSize.Height - txt_size.Height + offset - 1 /*Take into account drop shadow*/ );

			}
		}
	}
}
