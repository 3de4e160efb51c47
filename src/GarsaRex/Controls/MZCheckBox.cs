/*
 * A user control that puts a CheckBox beside a Label and makes the pair act as one check box.
 * Clicks and double-clicks on the control's own surface flip the box and raise CheckBoxClicked. A
 * click on the inner CheckBox, which toggles itself, only raises the event. Checked and Enabled
 * pass through to the inner CheckBox, while Text, LabelText and Font pass through to the label.
 * OnPaint redoes the layout whenever the size has changed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarsaRex.Controls
{
	public class MZCheckBox : System.Windows.Forms.UserControl
	{
		private Color				m_DisabledForeColor = Color.LightSteelBlue;
		/// <summary>
		/// Starts at 0x0 so the first paint always differs from Size and runs the layout.
		/// </summary>
		private Size				m_Size = new Size(0, 0);

		private	EventHandler		m_CheckBoxClicked;

		public event EventHandler CheckBoxClicked 
		{
			add { m_CheckBoxClicked += value; }
			remove { m_CheckBoxClicked -= value; }
		}

		#region Designer generated code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox checkbox;
		private System.Windows.Forms.Label label;
		#endregion

		#region Properties
		public bool Checked
		{
			get { return checkbox.Checked; }
			set { checkbox.Checked = value; }
		}
		
		public bool Enabled
		{
			set 
			{ 
				checkbox.Enabled = value; 

				// Re-enabling returns the label to the control's ForeColor, so the disabled colour
				// never sticks.
				if (value) label.ForeColor = ForeColor;
				else       label.ForeColor = m_DisabledForeColor;
			}
			get { return checkbox.Enabled; }
		}
		
		// overriding base property to ease use of control instance from programmer
		public string Text
		{
			get { return label.Text; }
			set { label.Text = value; }
		}
		public string LabelText
		{
			get { return label.Text; }
			set { label.Text = value; }
		}
	
		public Font Font
		{
			get { return label.Font; }
			set { label.Font = value; }
		}

		public Color DisabledForeColor
		{
			get { return m_DisabledForeColor; }
			set { m_DisabledForeColor = value; }
		}
		#endregion



		public MZCheckBox()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		// double-click test needed to make up for the fact that the checkbox has double-click events disabled
		private void OnClick(object sender, System.EventArgs e)
		{
			// Enabled here reads the inner CheckBox, so clicks on a disabled control neither
			// toggle nor raise the event.
			if (Enabled)
			{
				Checked = !Checked;
		
				if (m_CheckBoxClicked != null)
					m_CheckBoxClicked(sender, e);
			}
		}

		private void OnDoubleClick(object sender, System.EventArgs e)
		{
			if (Enabled)
			{
				Checked = !Checked;
		
				if (m_CheckBoxClicked != null)
					m_CheckBoxClicked(sender, e);
			}
		}

		private void OnClickCheckBox(object sender, System.EventArgs e)
		{
			// No manual toggle here, because the CheckBox has already flipped itself; sender is
			// replaced by this so handlers always see the MZCheckBox.
			if (m_CheckBoxClicked != null)
				m_CheckBoxClicked(this, e);
		}


		protected override void OnPaint(PaintEventArgs e)
		{
			// Layout needs a Graphics to measure the label text, so it runs here rather than on
			// resize.
			if (Size != m_Size)
			{
				ResizeComponents(e.Graphics);
				m_Size = Size;
			}

			// Copies the parent's background on every paint so the control blends into whatever it
			// sits on.
			if (BackColor != Parent.BackColor)
				BackColor = Parent.BackColor;

			base.OnPaint (e);
		}


		private void ResizeComponents(Graphics g)
		{
			SizeF		size;

			size = g.MeasureString(label.Text, label.Font);

			checkbox.Left    = 0;

			label.Top		 = 2;
			label.Height     = (int)(size.Height + 1);
			label.Left       = (checkbox.Right);
			label.Width      = (Width - (label.Left + 2));

			// Centres the box on the label with integer division: a label of height 15 and a box
			// of 20 give (15 - 20) / 2 = -2, plus 2, so Top is 0.
			checkbox.Top     = (((label.Height - checkbox.Height)/2) + label.Top);
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkbox = new System.Windows.Forms.CheckBox();
			this.label = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// checkbox
			// 
			this.checkbox.Location = new System.Drawing.Point(0, 0);
			this.checkbox.Name = "checkbox";
			this.checkbox.Size = new System.Drawing.Size(22, 20);
			this.checkbox.TabIndex = 0;
			this.checkbox.Click += new System.EventHandler(this.OnClickCheckBox);
			// 
			// label
			// 
			this.label.Location = new System.Drawing.Point(23, 2);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(114, 20);
			this.label.Text = "label1";
			// 
			// MZCheckBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.Controls.Add(this.label);
			this.Controls.Add(this.checkbox);
			this.Name = "MZCheckBox";
			this.Size = new System.Drawing.Size(140, 20);
			this.DoubleClick += new System.EventHandler(this.OnDoubleClick);
			this.Click += new System.EventHandler(this.OnClick);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
