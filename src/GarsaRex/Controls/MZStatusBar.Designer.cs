namespace GarsaRex.Controls {
    partial class MZStatusBar {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Drawing.Bitmap m_bmpBackground = null;
        private System.Drawing.Bitmap m_bmpWarning = null;
        private System.Drawing.Bitmap m_bmpAlarm = null;
        private System.Drawing.Bitmap m_bmpTip = null;
        private SB_STYLE m_Style;
        private SB_ALERT m_Alert;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            if (m_bmpBackground != null) {
                m_bmpBackground.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
