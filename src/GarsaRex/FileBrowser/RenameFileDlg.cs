using System;
using GarsaRex.Globalization;

namespace GarsaRex.FileBrowser
{
    /// <summary>
    /// Dialog asking for the new name of a file or folder: the new-folder dialog with its own
    /// texts. m_strFolderName holds the current name when the dialog opens and the new one when it
    /// closes with OK.
    /// </summary>
    public class RenameFileDlg : NewFolderDlg
    {
        public RenameFileDlg()
        {
            Name = "RenameFileDlg";
            Text = Lang.GetString("RENAME_FILE");
            lblNewFolderName.Text = Lang.GetString("RENAME_PROMPT");
            btnCreate.Text = Lang.GetString("OK");
            btnCancel.Text = Lang.GetString("CANCEL");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            textFolderName.Text = m_strFolderName;
        }
    }
}
