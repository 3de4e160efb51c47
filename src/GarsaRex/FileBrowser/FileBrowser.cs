/*
 * Runs a modal file dialog for opening, saving or selecting a file on local storage, removable
 * drives or network shares, with copy, paste, delete, rename and new-folder actions. A caller
 * constructs it, calls Init with the mode, the access scope, the allowed extensions and the
 * config, then shows it. OnLoad fills the media combo, and picking a media entry seeds m_DirStack
 * with that root. Navigation pushes and pops BrowserItem entries on m_DirStack, and RefreshList
 * rebuilds m_BrowserItems from the top entry, through the file system or WNet enumeration, then
 * mirrors it into listFiles in the same order. On OK, m_strFilePath holds the chosen path and
 * DialogResult is OK.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

using GarsaRex.UserInput;
using GarsaRex.Controls;
using GarsaRex.Globalization;

namespace GarsaRex.FileBrowser
{

/////////////////////////////////////////////////////////////////////////////////

public class FileBrowser : CenteredForm
{
	private System.Windows.Forms.Label lblMedia;
	private System.Windows.Forms.ComboBox comboMedia;
	private GarsaRex.Controls.PictureButton btnUp;
	private GarsaRex.Controls.PictureButton btnNewFolder;
	private GarsaRex.Controls.PictureButton btnCopy;
	private GarsaRex.Controls.PictureButton btnPaste;
	private GarsaRex.Controls.PictureButton btnDelete;
	private GarsaRex.Controls.PictureButton btnRename;
	private System.Windows.Forms.ListView listFiles;
	private System.Windows.Forms.ColumnHeader colName;
	private System.Windows.Forms.ColumnHeader colModified;
	private System.Windows.Forms.Label lblFileName;
	private System.Windows.Forms.TextBox textFileName;
	private System.Windows.Forms.Label lblFileType;
	private System.Windows.Forms.ComboBox comboFileType;
	private System.Windows.Forms.Button btnOpenSave;
    private System.Windows.Forms.Button btnCancel;
	private System.Windows.Forms.ColumnHeader colType;
    private System.ComponentModel.IContainer components;

	// Results of ConnectNetwork
	private const uint CONNECT_SUCCESS = 0;
	private const uint CONNECT_FAILED = 1;
	private const uint CONNECT_CANCELLED = 2;

	/// <summary>
	/// Maps an extension such as ".csv" to the localized label shown in comboFileType; it is
	/// rebuilt on every Init, so labels follow the current language.
	/// </summary>
	private Dictionary<string, string> ExtensionStrings = new Dictionary<string, string>();
	/// <summary>
	/// Maps an extension to an index into listFiles.SmallImageList; OnChange_FileType reads it to
	/// choose the icon for every file row.
	/// </summary>
	private Dictionary<string, int> ExtensionImages = new Dictionary<string, int>();

    private int m_iFileTypeImage = (int)Images.FILETYPE_UNKNOWN;		// Image to use for file items

	/// <summary>
	/// Navigation path: the bottom entry is the media root chosen in comboMedia and the top entry
	/// is the folder or network node being listed. Up is allowed only while more than one entry
	/// remains.
	/// </summary>
	private Stack<BrowserItem> m_DirStack = new Stack<BrowserItem>();
	/// <summary>
	/// Rebuilt by FindFiles or FindNetNodes and copied into listFiles by UpdateList in the same
	/// order, so a ListView index is also an index into this collection, which every selection
	/// handler relies on.
	/// </summary>
	private Collection<BrowserItem> m_BrowserItems = new Collection<BrowserItem>();

	/// <summary>
	/// Set while GotFocus_FileName is running its text-entry step, so a second focus event for the
	/// same box during that step is ignored.
	/// </summary>
	private object m_LastFocusControl = null;

	/// <summary>
	/// Result read by the caller after the dialog returns OK: the full path of the picked file, or
	/// the current folder plus the typed name in Save mode.
	/// </summary>
	public string m_strFilePath = "";

	private BROWSER_ACCESS		m_Access;		// Describes type of directory usage
	private BROWSER_TYPE		m_Type;			// Type of browser operation
	private string []			m_strFileTypes;// Types of files we'll display in browser

	private JalreRo.Config		m_JalreRo;

	/// <summary>
	/// True once Copy has recorded an item; it enables Paste and is cleared only by Init.
	/// </summary>
	private bool				m_bCopying;
	private BrowserItem			m_ItemToCopy;

	//////////////////////////////////////////////////////////////////////////

	public FileBrowser()
	{
		// Designer controls must exist before InitImageList assigns the image list to listFiles.
		InitializeComponent();

		InitImageList();
	}

	//////////////////////////////////////////////////////////////////////////

	public void Init(BROWSER_TYPE type, BROWSER_ACCESS access, string [] filetypes, JalreRo.Config config)
	{
		// The config is stored first because InitFileTypes below sets comboFileType.SelectedIndex,
		// which fires OnChange_FileType, then RefreshList, then UpdateButtons, and that last call
		// reads m_JalreRo.m_AccessLevel.
		m_JalreRo = config;
		m_Type = type;
		m_Access = access;

		textFileName.Text = "";
		m_iFileTypeImage = (int)Images.FILETYPE_UNKNOWN;
        m_strFilePath = "";
		m_bCopying = false;

		listFiles.Columns[0].Text = Lang.GetString("NAME");
		listFiles.Columns[1].Text = Lang.GetString("MODIFIED");

		// Copies the caller's array, so later changes to it do not shift the mapping from a combo
		// index to an extension.
		m_strFileTypes = new string[filetypes.Length];
		Array.Copy(filetypes, m_strFileTypes, filetypes.Length);

		InitFileTypes();

		if (m_Type == BROWSER_TYPE.Open)
		{
			btnOpenSave.Text = Lang.GetString("OPEN");
			this.Text = Lang.GetString("OPEN_FILE");
			textFileName.ReadOnly = true;
		}
		else if (m_Type == BROWSER_TYPE.Save)
		{
			btnOpenSave.Text = Lang.GetString("SAVE");
			this.Text = Lang.GetString("SAVE_FILE");
			textFileName.ReadOnly = false;
		}
		else if (m_Type == BROWSER_TYPE.Select)
		{
			btnOpenSave.Text = Lang.GetString("SELECT");
			this.Text = Lang.GetString("SELECT_FILE");
			textFileName.ReadOnly = true;
		}

		// OK stays disabled until a file is selected or a name is typed, so EndDialog cannot run
		// with an empty choice from the button.
		btnOpenSave.Enabled = false;

		UpdateButtons();
	}

	//////////////////////////////////////////////////////////////////////////

	private void InitImageList()
    {
		// Loads twelve icons embedded in the assembly; each resource name must match its manifest
		// name exactly.
		Stream stream;
		Assembly thisAssembly = Assembly.GetExecutingAssembly();

		stream = thisAssembly.GetManifestResourceStream("GarsaRex.Images.folder.ico");			Icon iFolder = new Icon(stream);
		stream = thisAssembly.GetManifestResourceStream("GarsaRex.Images.bmp.ico");				Icon iBMP = new Icon(stream);
		stream = thisAssembly.GetManifestResourceStream("GarsaRex.Images.csv.ico");				Icon iCSV = new Icon(stream);
       	stream = thisAssembly.GetManifestResourceStream("GarsaRex.Images.program file.ico");	Icon iProgFile = new Icon(stream);
        stream = thisAssembly.GetManifestResourceStream("GarsaRex.Images.config file.ico");		Icon iConfigFile = new Icon(stream);
        stream = thisAssembly.GetManifestResourceStream("GarsaRex.Images.backup file.ico");		Icon iBackupFile = new Icon(stream);
		stream = thisAssembly.GetManifestResourceStream("GarsaRex.Images.graph settings.ico");	Icon iGraphSettings = new Icon(stream);
		stream = thisAssembly.GetManifestResourceStream("GarsaRex.Images.workgroup.ico");		Icon iWorkGroup = new Icon(stream);
		stream = thisAssembly.GetManifestResourceStream("GarsaRex.Images.net_computer.ico");	Icon iNetComputer = new Icon(stream);
		stream = thisAssembly.GetManifestResourceStream("GarsaRex.Images.net_folder.ico");		Icon iNetFolder = new Icon(stream);
		stream = thisAssembly.GetManifestResourceStream("GarsaRex.Images.net_printer.ico");		Icon iNetPrinter = new Icon(stream);
		stream = thisAssembly.GetManifestResourceStream("GarsaRex.Images.net_provider.ico");	Icon iNetProvider = new Icon(stream);

		ImageList iImageList = new ImageList();

		// The order of the Add calls fixes each icon's index, and every ImageIndex cast from
		// Images elsewhere points into this list, so the order and the enum values must agree.
		iImageList.Images.Clear();
		iImageList.Images.Add(iFolder);			// 0
		iImageList.Images.Add(iBMP);			// 1
		iImageList.Images.Add(iCSV);			// 2
		iImageList.Images.Add(iProgFile);		// 3
		iImageList.Images.Add(iConfigFile);		// 4
		iImageList.Images.Add(iBackupFile);		// 5
		iImageList.Images.Add(iGraphSettings);	// 6
		iImageList.Images.Add(iWorkGroup);		// 7
		iImageList.Images.Add(iNetComputer);	// 8
		iImageList.Images.Add(iNetFolder);		// 9
		iImageList.Images.Add(iNetPrinter);		// 10
		iImageList.Images.Add(iNetProvider);	// 11

		// Extensions left out here fall back to FILETYPE_UNKNOWN in OnChange_FileType; some are
		// also mapped to FILETYPE_UNKNOWN explicitly.
		ExtensionImages.Clear();
		ExtensionImages.Add(".png", (int)Images.FILETYPE_IMAGE);
		ExtensionImages.Add(".csv", (int)Images.FILETYPE_CSV);
		ExtensionImages.Add(".mzp", (int)Images.FILETYPE_UNKNOWN);
		ExtensionImages.Add(".prm", (int)Images.FILETYPE_UNKNOWN);
		ExtensionImages.Add(".pck", (int)Images.FILETYPE_PACK);
		ExtensionImages.Add(".bak", (int)Images.FILETYPE_BACKUP);
		ExtensionImages.Add(".gvs", (int)Images.FILETYPE_GRAPH_SETTINGS);
		ExtensionImages.Add(".txt", (int)Images.FILETYPE_UNKNOWN);

		listFiles.SmallImageList = iImageList;
	}

	//////////////////////////////////////////////////////////////////////////

	private void UpdateButtons()
	{
		// Selection drives Copy, Delete and Rename; users below FACTORY_WORKER get all six toolbar
		// buttons disabled whatever the selection.
		ListView.SelectedIndexCollection	si = listFiles.SelectedIndices;


		// Each button is written and invalidated only when its state actually changes, so the
		// picture button redraws its enabled or disabled image without repainting on every call.
		// Up also needs at least two stack entries, so it is disabled at a media root.
		if (btnUp.Enabled != (((byte)m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.FACTORY_WORKER) && (m_DirStack.Count > 1)))
		{
			btnUp.Enabled = (((byte)m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.FACTORY_WORKER) && (m_DirStack.Count > 1));
			btnUp.Invalidate();
		}

		if (btnNewFolder.Enabled != ((byte)m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.FACTORY_WORKER))
		{
			btnNewFolder.Enabled = ((byte)m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.FACTORY_WORKER);
			btnNewFolder.Invalidate();
		}

		if (btnCopy.Enabled != (((byte)m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.FACTORY_WORKER) && (si.Count > 0)))
		{
			btnCopy.Enabled = (((byte)m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.FACTORY_WORKER) && (si.Count > 0));
			btnCopy.Invalidate();
		}

		// Paste depends only on an earlier Copy, not on the current selection, so it stays enabled
		// while browsing into other folders.
		if (btnPaste.Enabled != (((byte)m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.FACTORY_WORKER) && m_bCopying))
		{
			btnPaste.Enabled = (((byte)m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.FACTORY_WORKER) && m_bCopying);
			btnPaste.Invalidate();
		}

		if (btnDelete.Enabled != (((byte)m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.FACTORY_WORKER) && (si.Count > 0)))
		{
			btnDelete.Enabled = (((byte)m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.FACTORY_WORKER) && (si.Count > 0));
			btnDelete.Invalidate();
		}

		if (btnRename.Enabled != (((byte)m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.FACTORY_WORKER) && (si.Count > 0)))
		{
			btnRename.Enabled = (((byte)m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.FACTORY_WORKER) && (si.Count > 0));
			btnRename.Invalidate();
		}
	}

	//////////////////////////////////////////////////////////////////////////
	#region Type Filters
	private void InitExtensionDictionary()
	{
		// Cleared before adding, because Dictionary.Add throws on a duplicate key and Init can run
		// more than once on the same form.
		ExtensionStrings.Clear();
		ExtensionStrings.Add(".mzp", Lang.GetString("FILE_TYPE_PROGRAMS"	) + " (.mzp)");
		ExtensionStrings.Add(".csv", Lang.GetString("FILE_TYPE_DATA"		) + " (.csv)");
		ExtensionStrings.Add(".prm", Lang.GetString("FILE_TYPE_PARAMS"		) + " (.prm)");
		ExtensionStrings.Add(".bak", Lang.GetString("FILE_TYPE_BACKUP"		) + " (.bak)");
		ExtensionStrings.Add(".txt", Lang.GetString("FILE_TYPE_TEXT"		) + " (.txt)");
		ExtensionStrings.Add(".gvs", Lang.GetString("FILE_TYPE_GRAPH"		) + " (.gvs)");
		ExtensionStrings.Add(".png", Lang.GetString("FILE_TYPE_PNG"			) + " (.png)");
	}

	//////////////////////////////////////////////////////////////////////////

	private void InitFileTypes()
    {
		InitExtensionDictionary();

		comboFileType.Items.Clear();

		// Each allowed extension is looked up in ExtensionStrings. An extension with no label
		// throws KeyNotFoundException, which is swallowed, so that type gets no combo entry.
		for (int i = 0; i < m_strFileTypes.Length; i++)
		{
			try
			{
				comboFileType.Items.Add(ExtensionStrings[m_strFileTypes[i]]);
			}
			catch
			{
			}
		}

		// Selecting the first entry fires OnChange_FileType, which sets the file icon and access
		// scope and refreshes the list; this throws if no extension produced a combo entry.
		comboFileType.SelectedIndex = 0;
	}
	#endregion
	//////////////////////////////////////////////////////////////////////////

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad (e);

		// Media are enumerated at load, after Init has set m_Access, so the combo reflects the
		// access scope given by the caller.
		UpdateMediaSelections();
	}

	//////////////////////////////////////////////////////////////////////////

	private void UpdateMediaSelections()
	{
		// Selecting index 0 fires OnChange_Media, which ignores the NO_DRIVES placeholder. When no
		// media exist, the file name box is locked and OK disabled, so nothing can be saved or
		// opened.
		if (!EnumMedia())
		{
			comboMedia.SelectedIndex = 0;

			MsgBox.Show(Lang.GetString("NO_REMOTE_LOCATIONS"),
						Lang.GetString("FILE_ERROR"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error,
						MessageBoxDefaultButton.Button1);

			textFileName.ReadOnly = true;
			btnOpenSave.Enabled = false;
		}
		else
		{
			comboMedia.SelectedIndex = 0;
		}
	}

	//////////////////////////////////////////////////////////////////////////

	private void OnChange_Media(object sender, EventArgs e)
	{
		// Rebuilds the stack from scratch with the picked media root as its only entry, then lists
		// it.
		string sel = (string)(comboMedia.SelectedItem);
		BrowserItem item = new BrowserItem();

		if (sel == Lang.GetString("NO_DRIVES"))
		{
			return;
		}

		if (sel == Lang.GetString("LOCAL"))
		{
			item.m_strPath = m_JalreRo.UserPath;
			item.m_NodeType = NODE_TYPE.Directory;
		}
		else
		if (sel == Lang.GetString("NETWORK"))
		{
			// The network root starts as a Directory node, so FindFiles lists its subfolders
			// first; only items later marked as Network go through WNet enumeration.
			item.m_strPath = @"\Network";
			item.m_NodeType = NODE_TYPE.Directory;
		}
		else
		{
			// USB entries are shown with a localized label but live under folders named "Hard
			// Disk...", so the label prefix is swapped back, for example the label plus "2"
			// becomes "Hard Disk2\".
			if (sel.IndexOf(Lang.GetString("USB_DISK")) == 0)
			{
				sel = sel.Replace(Lang.GetString("USB_DISK"), "Hard Disk");
			}

			item.m_strPath = sel;

			// A trailing backslash is required because other handlers build paths by appending a
			// name directly to m_strPath.
			if (!item.m_strPath.EndsWith("\\"))
			{
				item.m_strPath += "\\";
			}

			item.m_NodeType = NODE_TYPE.Directory;
		}

		m_DirStack.Clear();
		m_DirStack.Push(item);

		RefreshList();
	}

	//////////////////////////////////////////////////////////////////////////

	private bool EnumMedia()
	{
		// Returns false only when no usable media entry was found and the NO_DRIVES placeholder
		// was added instead; Local access always adds LOCAL and returns true.
		bool bRet = true;

		comboMedia.Items.Clear();

		if (m_Access != BROWSER_ACCESS.Remote)
		{
			comboMedia.Items.Add(Lang.GetString("LOCAL"));
		}

		// On desktop Windows, each drive root from A:\ to Z:\ that exists is listed as-is, except
		// C:\.
		if ((m_Access != BROWSER_ACCESS.Local) && (!GlobalMethods.IsWinCE()))
		{
			string path;

			for (int i = (int)'A'; i <= (int)'Z'; i++)
			{
				path = string.Format("{0:C}:\\", (char)i);
                if (path != "C:\\" && Directory.Exists(path))
				{
					comboMedia.Items.Add(path);
				}
			}

            if (comboMedia.Items.Count == 0)
			{
				comboMedia.Items.Add(Lang.GetString("NO_DRIVES"));
				bRet = false;
			}
		}


		// On Windows CE, removable storage appears as root folders: "Hard Disk" and "Hard Disk1"
		// through "Hard Disk5" become USB entries, and "Floppy Drive" gets its own entry.
		if ((m_Access != BROWSER_ACCESS.Local) && (GlobalMethods.IsWinCE()))
		{
			string path;
			DirectoryInfo diNetwork;
		   	DirectoryInfo[] diNetworkSubDir;

			if (Directory.Exists("Hard Disk"))
			{
				comboMedia.Items.Add(Lang.GetString("USB_DISK"));
			}

			for (int i = 0; i < 5; i++)
			{
				path = string.Format("Hard Disk{0:D}", (i + 1));
				if (Directory.Exists(path))
				{
					path = Lang.GetString("USB_DISK") + (i + 1).ToString();
					comboMedia.Items.Add(path);
				}
			}

			if (Directory.Exists("Floppy Drive"))
			{
				comboMedia.Items.Add(Lang.GetString("FLOPPY_DRIVE"));
			}

			// if there are any subdirectories beneath the "Network" directory, then
			// "say" that we have a network to explore
			try
			{
				// A failure reading the Network folder is only logged, so the rest of the media
				// list still shows.
				diNetwork			= new DirectoryInfo("Network");
				diNetworkSubDir		= diNetwork.GetDirectories();
				if (diNetworkSubDir.Length > 0)
				{
					comboMedia.Items.Add(Lang.GetString("NETWORK"));
				}
			}
			catch(Exception e)
			{
				GlobalMethods.LogException(e);
			}


			if (comboMedia.Items.Count == 0)
			{
				comboMedia.Items.Add(Lang.GetString("NO_DRIVES"));
				bRet = false;
			}
		}

		return bRet;
	}

	//////////////////////////////////////////////////////////////////////////

	private void RefreshList()
	{
		// With an empty stack nothing is listed, as happens during Init before any media is
		// chosen, but the buttons are still brought up to date.
		if (m_DirStack.Count > 0)
		{
			BrowserItem	item = m_DirStack.Peek();

			// Nodes marked Network are expanded through WNet; shares and ordinary folders go
			// through the file system. The bool result of FindNetNodes is not used here.
			if (item.m_NodeType == NODE_TYPE.Network)
			{
				FindNetNodes(item);
			}
			else
			{
				FindFiles(item);
			}

			UpdateList();
		}

		UpdateButtons();
	}

	//////////////////////////////////////////////////////////////////////////

	private bool FindNetNodes(BrowserItem b_item)
	{
		// A 16 KB buffer receives one NETRESOURCE at a time, because count is 1 for every
		// EnumResource call.
		uint		buf_size = 0x00004000;
		IntPtr		buffer;
		IntPtr		hEnum = IntPtr.Zero;
		ErrorCodes	err;

		uint		count = 1;

		try
		{
			buffer = Marshal.AllocHGlobal((int)buf_size);
			err = WNet.OpenEnum(ResourceScope.RESOURCE_GLOBALNET, ResourceType.RESOURCETYPE_DISK, ResourceUsage.NONE, b_item.res, out hEnum);

			if (err != ErrorCodes.NO_ERROR)
			{
				// Access denied leads to a login prompt; after a successful connection the
				// enumeration is opened again on the same resource. On other errors the list is
				// emptied and false is returned.
				if (err == ErrorCodes.ERROR_ACCESS_DENIED)
				{
					// if we're here, then we didn't have the rights that allowed us to see the
					// network resources, so we need to "login" as someone who does have acces
					uint retVal =ConnectNetwork(b_item.res);

					if (retVal == CONNECT_SUCCESS)
					{
						// we're logged in, so open ourselves the net resource enumeration thingy
						err = WNet.OpenEnum(ResourceScope.RESOURCE_GLOBALNET, ResourceType.RESOURCETYPE_ANY, ResourceUsage.NONE, b_item.res, out hEnum);
					}
					else
					{
						if (retVal == CONNECT_FAILED)
						{
							MsgBox.Show(Lang.GetString("INVALID_USERNAME"), Lang.GetString("NETWORK_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

							return false;
						}
						else
						{
							return false;
						}
					}
				}
				else
				{
					m_BrowserItems.Clear();
					return false;
				}
			}

			// Items are cleared only once an enumeration handle is open, so a failed login leaves
			// the previous listing in place.
			m_BrowserItems.Clear();

			do 
			{
				// Reads entries until ERROR_NO_MORE_ITEMS; any other error ends the loop early and
				// keeps the items gathered so far.
				err = WNet.EnumResource(hEnum, ref count, buffer, ref buf_size);

				if (err == ErrorCodes.NO_ERROR)
				{
					NETRESOURCE resource = new NETRESOURCE();
					BrowserItem	item;

					Marshal.PtrToStructure(buffer, resource);

					item = new BrowserItem();
					item.res			= resource;
					item.m_strPath		= resource.lpRemoteName;
					// The display name is the text after the last backslash of the remote name;
					// for example "\\SRV\DATA" gives "DATA".
					int ind				= resource.lpRemoteName.LastIndexOf('\\');
					item.m_strName		= resource.lpRemoteName.Substring(ind + 1);

					// Shares become Directory nodes with a trailing backslash so FindFiles can
					// list them; servers, domains and providers stay Network nodes to be
					// enumerated further when activated.
					if (resource.dwDisplayType == ResourceDisplayType.RESOURCEDISPLAYTYPE_SHARE)
					{
						item.m_NodeType = NODE_TYPE.Directory;
						item.m_strPath += "\\";

						m_BrowserItems.Add(item);
					}
					else
					{
						item.m_NodeType = NODE_TYPE.Network;

						m_BrowserItems.Add(item);
					}
				}
				else if (err != ErrorCodes.ERROR_NO_MORE_ITEMS)
				{
					break;
				}
			}
			while (err != ErrorCodes.ERROR_NO_MORE_ITEMS);

			WNet.CloseEnum(hEnum);
			Marshal.FreeHGlobal(buffer);
		}
		catch(NotSupportedException e)
		{
			MsgBox.Show(e.Message);
		}

		return true;
	}

	//////////////////////////////////////////////////////////////////////////
	private uint ConnectNetwork(NETRESOURCE nr)
	{
        // Shows the login dialog until a connection succeeds, the user cancels, or three
        // connection attempts have failed; after three failures the result remains CONNECT_FAILED.
        uint retVal = CONNECT_FAILED;
		bool		bCancelled = false;
		ErrorCodes	err = ErrorCodes.NO_ERROR;
		int			iErrCount = 0;

		NetworkLoginDlg		dlg = new NetworkLoginDlg(nr.lpRemoteName);

		while (!bCancelled)
		{
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				string	strPassword = dlg.m_strPassword;
				string	strUserName = dlg.m_strUserName;

				// Tries to connect with the entered user name and password, passing this form's
				// handle as the owner window.
				err = WNet.AddConnection3(this.Handle, nr, strPassword, strUserName, 0);

				if(err == ErrorCodes.NO_ERROR)
				{
					retVal = CONNECT_SUCCESS;
					bCancelled = true;
				}
				else
				{
					iErrCount++;

					if(iErrCount >= 3)
					{
						bCancelled = true;
					}
				}

			}
			else
			{
                retVal = CONNECT_CANCELLED;
				bCancelled = true;
			}
		}

		dlg.Dispose();

		return retVal;
	}

	//////////////////////////////////////////////////////////////////////////
	private void FindFiles(BrowserItem b_item)
    {
		// Appended so that m_strPath on the stack entry ends in a backslash for later path
		// building by name.
		if (!b_item.m_strPath.EndsWith("\\"))
		{
			b_item.m_strPath += "\\";
		}

		DirectoryInfo diCurDir = new DirectoryInfo(b_item.m_strPath);

		try
		{
			if (diCurDir.Exists)
			{
				// Folders are always listed; files only when their extension matches the selected
				// file type. Both go through InsertSorted, so the list stays ordered by
				// BrowserItem's comparison operators.
				FileSystemInfo[] FileArray = diCurDir.GetFileSystemInfos();

				if (FileArray != null)
				{
					// Clear items list
					m_BrowserItems.Clear();

					for (int i = 0; i < FileArray.Length; i++)
					{
						if (FileArray[i] is DirectoryInfo)
						{
							DirectoryInfo dirInfo = (DirectoryInfo) FileArray[i];

							BrowserItem newItem = new BrowserItem();
							newItem.m_strName = dirInfo.Name;
							newItem.m_strPath = dirInfo.FullName;
							newItem.m_NodeType = NODE_TYPE.Directory;

							// Below FACTORY, a folder named "FACTORY TESTS" (any case) is
							// hidden unless the browser is limited to remote media.
							if (!((m_Access != BROWSER_ACCESS.Remote) && (newItem.m_strName.ToUpper() == "FACTORY TESTS") &&
								  ((byte)m_JalreRo.m_AccessLevel < (byte)JalreRo.ACCESSLEVEL.FACTORY)))
							{
								InsertSorted(m_BrowserItems, newItem);
							}
						}
						else if (FileArray[i] is FileInfo)
						{
							FileInfo fileInfo = (FileInfo) FileArray[i];

							int ind = comboFileType.SelectedIndex;
							// Case-insensitive extension match against the entry at the combo's
							// current index, which assumes that combo index i still corresponds to
							// m_strFileTypes[i].
							if (Path.GetExtension(fileInfo.Name).ToUpper() == m_strFileTypes[ind].ToUpper())
							{
								BrowserItem newItem = new BrowserItem();
								newItem.m_strName = fileInfo.Name;
								newItem.m_strPath = fileInfo.FullName;
								newItem.m_NodeType = NODE_TYPE.File;
								newItem.m_ModifiedTime = fileInfo.LastWriteTime;

								InsertSorted(m_BrowserItems, newItem);
							}
						}
					}
				}
			}
		}
		catch (UnauthorizedAccessException)
		{
			// On an access error the user sees the path, and the top stack entry is removed.
			// m_BrowserItems is cleared only after GetFileSystemInfos succeeds, so a failure there
			// leaves the previous listing shown.
			MsgBox.Show(string.Format(Lang.GetString("LOCATION_NOT_ACCESSIBLE"), b_item.m_strPath),
						Lang.GetString("UNAUTHORIZED_ACCESS"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error,
						MessageBoxDefaultButton.Button1);

			m_DirStack.Pop();
		}
		catch (Exception)
		{
			m_DirStack.Pop();
		}
	}

	//////////////////////////////////////////////////////////////////////////

	private void UpdateList()
	{
		// Rebuilds every row from m_BrowserItems in index order; the header of the second column
		// changes with the row kind, so the last row written sets it.
		listFiles.Items.Clear();

		for (int i = 0; i < m_BrowserItems.Count; i++)
		{
			ListViewItem item = new ListViewItem();

			item.Text = m_BrowserItems[i].m_strName;

			if (m_BrowserItems[i].m_NodeType == NODE_TYPE.File)
			{
				listFiles.Columns[1].Text = Lang.GetString("MODIFIED");
				// Files show their last write time, for example "3/05/2024, 14:07:09"; the month
				// is written without a leading zero.
				item.SubItems.Add(m_BrowserItems[i].m_ModifiedTime.ToString("M/dd/yyyy, HH:mm:ss"));

				item.ImageIndex = m_iFileTypeImage;
			}
			else
			{
				if (m_BrowserItems[i].m_NodeType == NODE_TYPE.Network)
				{
					listFiles.Columns[1].Text = Lang.GetString("COMMENT");
					item.SubItems.Add(m_BrowserItems[i].res.lpComment);

					// Network icons follow the display type; shares are split into disk and
					// printer icons, and other share types keep the default image index.
					switch (m_BrowserItems[i].res.dwDisplayType)
					{
						case ResourceDisplayType.RESOURCEDISPLAYTYPE_DOMAIN:	item.ImageIndex = ((int)Images.NETWORK_WORKGROUP); break;
						case ResourceDisplayType.RESOURCEDISPLAYTYPE_SERVER:	item.ImageIndex = ((int)Images.NETWORK_COMPUTER); break;
						case ResourceDisplayType.RESOURCEDISPLAYTYPE_SHARE:
							if (m_BrowserItems[i].res.dwType == ResourceType.RESOURCETYPE_DISK)
							{
								item.ImageIndex = ((int)Images.NETWORK_FOLDER);
							}
							else if (m_BrowserItems[i].res.dwType == ResourceType.RESOURCETYPE_PRINT)
							{
								item.ImageIndex = ((int)Images.NETWORK_PRINTER);
							}
							break;
						case ResourceDisplayType.RESOURCEDISPLAYTYPE_NETWORK:	item.ImageIndex = ((int)Images.NETWORK_PROVIDER); break;
						default:												item.ImageIndex = ((int)Images.FOLDER); break;
					}
				}
				else
				{
					listFiles.Columns[1].Text = "Modified";
					item.SubItems.Add("");

					item.ImageIndex = (int)Images.FOLDER;
				}
			}

			listFiles.Items.Add(item);
		}
	}

	//////////////////////////////////////////////////////////////////////////

	private void InsertSorted(Collection<BrowserItem> list, BrowserItem item)
	{
		// Items below the first entry or above the last are placed at once; otherwise item >=
		// list[0] and item <= list[last] hold, and the search narrows first and last until they
		// meet.
		if (list.Count == 0 || item < list[0])
		{
			list.Insert(0, item);
			return;
		}
		else if (item > list[list.Count - 1])
		{
			list.Add(item);
			return;
		}

		// now we need the whole binary search thing
		int first = 0;
		int last = list.Count - 1;
		while (first != last)
		{
			// Example with [a, c, e, g] and inserting d: first 0 and last 3 give mid 1, d >= c, so
			// first becomes 1; mid 2, d < e, so last becomes 2; mid 1 again with first == last -
			// 1, so first becomes 2; d is inserted at 2, giving [a, c, d, e, g].
			if (item >= list[(first + last) / 2])
			{
				// When the range is two adjacent slots and the item is at least the lower one,
				// moving first to last ends the loop; without this, first would stay put and the
				// loop would never end.
				if (first == last - 1)
				{
					first = last;
				}
				else
				{
					first = (first + last) / 2;
				}
			}
			else
			{
				last = (first + last) / 2;
			}
		}

		list.Insert(first, item);
	}

	//////////////////////////////////////////////////////////////////////////

	private void OnItemActivate(object sender, EventArgs e)
	{
		ListView.SelectedIndexCollection	si = listFiles.SelectedIndices;


		if (si.Count > 0)
		{
			int index = si[0];

			// Activating a folder or network node descends into it; activating a file is treated
			// as pressing OK.
			if (m_BrowserItems[index].m_NodeType == NODE_TYPE.Directory ||
				m_BrowserItems[index].m_NodeType == NODE_TYPE.Network)
			{
				m_DirStack.Push(m_BrowserItems[index]);
				RefreshList();
			}
			else
			{
				EndDialog();
			}
		}
	}

	//////////////////////////////////////////////////////////////////////////

	private void OnSelChange_List(object sender, EventArgs e)
	{
		ListView.SelectedIndexCollection	si = listFiles.SelectedIndices;

		if (si.Count > 0)
		{
			int index = si[0];

			if (m_BrowserItems[index].m_NodeType == NODE_TYPE.Directory ||
				m_BrowserItems[index].m_NodeType == NODE_TYPE.Network)
			{
				// In Open or Select mode, selecting a folder clears the picked name; in Save mode
				// the typed name is kept, and OK depends on whether it is non-empty.
				if ((m_Type == BROWSER_TYPE.Open) || (m_Type == BROWSER_TYPE.Select))
				{
					textFileName.Text = "";
					btnOpenSave.Enabled = false;
				}
				else
				{
					btnOpenSave.Enabled = (textFileName.Text.Length > 0);
				}
			}
			else
			{
				// A selected file fills both the visible name and the result path directly from
				// the stored item.
				textFileName.Text = m_BrowserItems[index].m_strName;
				m_strFilePath = m_BrowserItems[index].m_strPath;
				btnOpenSave.Enabled = true;
			}
		}

		UpdateButtons();
	}

	//////////////////////////////////////////////////////////////////////////

	private void OnClick_Up(object sender, EventArgs e)
	{
		if (m_DirStack.Count > 1)
		{
			m_DirStack.Pop();
			
			RefreshList();
		}
	}

	//////////////////////////////////////////////////////////////////////////

	private void OnClick_NewFolder(object sender, EventArgs e)
	{
		NewFolderDlg dlg = new NewFolderDlg();

		if (dlg.ShowDialog() == DialogResult.OK)
		{
			// The new folder is created inside the current directory; m_strPath ends in a
			// backslash, so the name can be appended directly.
			Directory.CreateDirectory(m_DirStack.Peek().m_strPath + dlg.m_strFolderName);

			RefreshList();
		}

		dlg.Dispose();
	}

	//////////////////////////////////////////////////////////////////////////

	private void OnClick_Copy(object sender, EventArgs e)
	{
		ListView.SelectedIndexCollection	si = listFiles.SelectedIndices;


		if (si.Count > 0)
		{
			int index = si[0];

			// Only a reference to the item is stored; nothing is read from disk until Paste.
			m_ItemToCopy	= m_BrowserItems[index];
			m_bCopying		= true;

			UpdateButtons();
		}
	}

	//////////////////////////////////////////////////////////////////////////

	private void OnClick_Paste(object sender, EventArgs e)
	{
		bool	bDoCopy = true;
		// The target is the current directory plus the copied item's name.
		string	copyToPath = m_DirStack.Peek().m_strPath + m_ItemToCopy.m_strName;

		if (File.Exists(copyToPath))
		{
			string	strMsg;

			// Pasting into the source folder picks a new name: "Copy of X", then "Copy (2) of X",
			// "Copy (3) of X" and so on; the paste is skipped when the counter reaches 99.
			if (copyToPath == m_ItemToCopy.m_strPath)
			{
				copyToPath = m_DirStack.Peek().m_strPath + "Copy of " + m_ItemToCopy.m_strName;

				int i = 0;
				for (; File.Exists(copyToPath) && i < 99; i++)
				{
					copyToPath = string.Format(@"{0:S}Copy ({1:D}) of {2:S}", m_DirStack.Peek().m_strPath, i + 2, m_ItemToCopy.m_strName);
				}

				if (i == 99)
				{
					bDoCopy = false;
				}
			}
			else
			{
				// An existing file of the same name elsewhere is overwritten only if the user
				// answers Yes; No is the default button.
				strMsg = Lang.GetString("ALREADY_EXISTS");

				if (MsgBox.Show(strMsg, 
								Lang.GetString("FILE_COPY"), 
								MessageBoxButtons.YesNo, 
								MessageBoxIcon.Exclamation,
								MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					bDoCopy = false;
				}
			}
		}

		if (bDoCopy)
		{
			try
			{
				// Overwrite is true because any conflict has already been confirmed or renamed
				// above. Errors are logged, not shown.
				File.Copy(m_ItemToCopy.m_strPath, copyToPath, true);	// copy regardless of current filter

				RefreshList();
			}
			catch (Exception ex)
			{
				GlobalMethods.LogException(ex);
			}
		}
	}

	//////////////////////////////////////////////////////////////////////////

	private void OnClick_Delete(object sender, EventArgs e)
	{
		ListView.SelectedIndexCollection	si = listFiles.SelectedIndices;


		if (si.Count > 0)
		{
			int index = si[0];

			BrowserItem	browserItem = m_BrowserItems[index];

            if (browserItem.m_NodeType == NODE_TYPE.Directory)
			{
				string	strMsg;

				// Folders are deleted recursively with their contents after a Yes; No is the
				// default button.
				strMsg = string.Format(Lang.GetString("CONFIRM_DELETE"), browserItem.m_strPath);

				if (MsgBox.Show(strMsg,
								Lang.GetString("REMOVE_FOLDER"),
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Error,
								MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					try
					{
						Directory.Delete(browserItem.m_strPath, true);

						RefreshList();
					}
					catch(Exception ex)
					{
						GlobalMethods.LogException(ex);
					}
				}
			}
			else
			{
				string	strMsg;

				strMsg = string.Format(Lang.GetString("CONFIRM_DELETE2"), browserItem.m_strPath);

				if (MsgBox.Show(strMsg,
								Lang.GetString("DELETE_FILE"),
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Error,
								MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					try
					{
						File.Delete(browserItem.m_strPath);

						RefreshList();
					}
					catch (Exception ex)
					{
						GlobalMethods.LogException(ex);
					}
				}
			}
		}
	}

	//////////////////////////////////////////////////////////////////////////

	private void OnClick_Rename(object sender, EventArgs e)
	{
		ListView.SelectedIndexCollection	si = listFiles.SelectedIndices;

		if (si.Count > 0)
		{
			int index = si[0];

			BrowserItem	browserItem = m_BrowserItems[index];

			try
			{
				RenameFileDlg	dlg = new RenameFileDlg();

				dlg.m_strFolderName = browserItem.m_strName;

				if (dlg.ShowDialog() == DialogResult.OK)
				{
					// The new name stays in the item's parent folder. Files whose new name lacks
					// the selected extension get it appended; for example "log" with ".csv"
					// becomes "log.csv".
					string	cd = Path.GetDirectoryName(browserItem.m_strPath) + "\\";

					if (browserItem.m_NodeType == NODE_TYPE.Directory)
					{
						Directory.Move(browserItem.m_strPath, cd + dlg.m_strFolderName);
					}
					else
					{
						string	ext = m_strFileTypes[comboFileType.SelectedIndex];

						if (!dlg.m_strFolderName.ToLower().EndsWith(ext.ToLower()))
						{
							dlg.m_strFolderName += ext;
						}

						File.Move(browserItem.m_strPath, cd + dlg.m_strFolderName);
					}

					RefreshList();
				}

				dlg.Dispose();
			}
			catch(Exception ex)
			{
				GlobalMethods.LogException(ex);
			}
		}
	}

	//////////////////////////////////////////////////////////////////////////

	private void GotFocus_FileName(object sender, EventArgs e)
	{
		TextBox	box = (TextBox)sender;

		// Read-only mode (Open, Select, or no media) skips text entry entirely.
		if (box.ReadOnly)
		{
			return;
		}

		if (m_LastFocusControl != sender)
		{
			m_LastFocusControl = (Control)sender;

			// Focus moves to Cancel before the text-entry call, so the box can receive focus again
			// afterwards; m_LastFocusControl blocks re-entry while the call runs.
			btnCancel.Focus();

			if (Input.GetTextInput((Control)sender))
			{
				// After entry, the selected extension is added if missing and the result path is
				// built from the current folder, for example "run" becomes "run.mzp" in the
				// current folder.
				string	ext = m_strFileTypes[comboFileType.SelectedIndex];

				if (!textFileName.Text.ToLower().EndsWith(ext.ToLower()))
				{
					textFileName.Text = textFileName.Text + ext;
				}
				m_strFilePath = m_DirStack.Peek().m_strPath + textFileName.Text;
				btnOpenSave.Enabled = true;
			}

			m_LastFocusControl = null;
		}
	}

	//////////////////////////////////////////////////////////////////////////

	private void OnChange_FileType(object sender, EventArgs e)
	{
		int	index = comboFileType.SelectedIndex;
		string	ext = m_strFileTypes[index];

		// Extensions without an image mapping fall back to FILETYPE_UNKNOWN.
		if (ExtensionImages.ContainsKey(ext))
		{
			m_iFileTypeImage = ExtensionImages[ext];
		}
		else
		{
			m_iFileTypeImage = (int)Images.FILETYPE_UNKNOWN;
		}

		// CSV and PNG files limit the media list to remote storage, and graph settings allow all
		// media; other types keep the current access scope.
		if ((ext == ".csv") || (ext == ".png"))
		{
			ChangeAccessPermissions(BROWSER_ACCESS.Remote);
		}
		else if (ext == ".gvs")
		{
			ChangeAccessPermissions(BROWSER_ACCESS.All);
		}

		RefreshList();
	}

	//////////////////////////////////////////////////////////////////////////
	private void ChangeAccessPermissions(BROWSER_ACCESS new_access)
	{
		// Nothing is rebuilt when the scope is unchanged, so the current media and folder stay as
		// they are.
		if (new_access == m_Access)
		{
			return;
		}

		// The current media label is saved because rebuilding the combo selects index 0; it is
		// reselected afterwards if it is still offered, which fires OnChange_Media again.
		string	sel = (string)comboMedia.SelectedItem;

		m_Access = new_access;

		UpdateMediaSelections();

		if (comboMedia.Items.Contains(sel))
		{
			comboMedia.SelectedItem = sel;
		}
	}

	//////////////////////////////////////////////////////////////////////////

	private void EndDialog()
	{
		// In Save mode the path is rebuilt from the current folder and the typed name, and an
		// existing file needs a Yes to be overwritten. Other modes only require a non-empty name.
		if (m_Type == BROWSER_TYPE.Save)
		{
			if (m_DirStack.Count > 0)
			{
				m_strFilePath = m_DirStack.Peek().m_strPath + textFileName.Text;
			}

			if (File.Exists(m_strFilePath))
			{
				if (MsgBox.Show(Lang.GetString("ALREADY_EXISTS"),
								Lang.GetString("FILE_EXISTS"),
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Error,
								MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					return;
				}
			}
		}
		else
		{
			if (textFileName.Text.Length == 0)
			{
				MsgBox.Show(Lang.GetString("NONE_SELECTED"),
							Lang.GetString("OPEN_FILE"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information,
							MessageBoxDefaultButton.Button1);

				return;
			}
		}

		// Setting DialogResult on a modal form closes it and returns OK to the caller.
		DialogResult = DialogResult.OK;
	}

	//////////////////////////////////////////////////////////////////////////

	private void OnClick_OK(object sender, EventArgs e)
	{
		EndDialog();
	}

	//////////////////////////////////////////////////////////////////////////

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileBrowser));
      this.lblMedia = new System.Windows.Forms.Label();
      this.comboMedia = new System.Windows.Forms.ComboBox();
      this.listFiles = new System.Windows.Forms.ListView();
      this.colName = new System.Windows.Forms.ColumnHeader();
      this.colModified = new System.Windows.Forms.ColumnHeader();
      this.colType = new System.Windows.Forms.ColumnHeader();
      this.lblFileName = new System.Windows.Forms.Label();
      this.textFileName = new System.Windows.Forms.TextBox();
      this.lblFileType = new System.Windows.Forms.Label();
      this.comboFileType = new System.Windows.Forms.ComboBox();
      this.btnOpenSave = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnRename = new GarsaRex.Controls.PictureButton();
      this.btnDelete = new GarsaRex.Controls.PictureButton();
      this.btnPaste = new GarsaRex.Controls.PictureButton();
      this.btnCopy = new GarsaRex.Controls.PictureButton();
      this.btnNewFolder = new GarsaRex.Controls.PictureButton();
      this.btnUp = new GarsaRex.Controls.PictureButton();
      this.SuspendLayout();
      // 
      // lblMedia
      // 
      this.lblMedia.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.lblMedia.Location = new System.Drawing.Point(13, 10);
      this.lblMedia.Name = "lblMedia";
      this.lblMedia.Size = new System.Drawing.Size(47, 20);
      this.lblMedia.Text = "Media:";
      this.lblMedia.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // comboMedia
      // 
      this.comboMedia.Location = new System.Drawing.Point(63, 8);
      this.comboMedia.Name = "comboMedia";
      this.comboMedia.Size = new System.Drawing.Size(116, 23);
      this.comboMedia.TabIndex = 1;
      this.comboMedia.SelectedIndexChanged += new System.EventHandler(this.OnChange_Media);
      // 
      // listFiles
      // 
      this.listFiles.Columns.Add(this.colName);
      this.listFiles.Columns.Add(this.colModified);
      this.listFiles.Columns.Add(this.colType);
      this.listFiles.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
      this.listFiles.FullRowSelect = true;
      this.listFiles.Location = new System.Drawing.Point(14, 38);
      this.listFiles.Name = "listFiles";
      this.listFiles.Size = new System.Drawing.Size(520, 200);
      this.listFiles.TabIndex = 9;
      this.listFiles.TabStop = false;
      this.listFiles.View = System.Windows.Forms.View.Details;
      this.listFiles.ItemActivate += new System.EventHandler(this.OnItemActivate);
      this.listFiles.SelectedIndexChanged += new System.EventHandler(this.OnSelChange_List);
      // 
      // colName
      // 
      this.colName.Text = "Name";
      this.colName.Width = 310;
      // 
      // colModified
      // 
      this.colModified.Text = "Modified";
      this.colModified.Width = 180;
      // 
      // colType
      // 
      this.colType.Text = "ColumnType";
      this.colType.Width = 0;
      // 
      // lblFileName
      // 
      this.lblFileName.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.lblFileName.Location = new System.Drawing.Point(14, 246);
      this.lblFileName.Name = "lblFileName";
      this.lblFileName.Size = new System.Drawing.Size(71, 20);
      this.lblFileName.Text = "File Name:";
      this.lblFileName.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // textFileName
      // 
      this.textFileName.Location = new System.Drawing.Point(92, 244);
      this.textFileName.Name = "textFileName";
      this.textFileName.Size = new System.Drawing.Size(208, 23);
      this.textFileName.TabIndex = 11;
      this.textFileName.GotFocus += new System.EventHandler(this.GotFocus_FileName);
      // 
      // lblFileType
      // 
      this.lblFileType.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.lblFileType.Location = new System.Drawing.Point(14, 274);
      this.lblFileType.Name = "lblFileType";
      this.lblFileType.Size = new System.Drawing.Size(71, 20);
      this.lblFileType.Text = "File Type:";
      this.lblFileType.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // comboFileType
      // 
      this.comboFileType.Location = new System.Drawing.Point(92, 272);
      this.comboFileType.Name = "comboFileType";
      this.comboFileType.Size = new System.Drawing.Size(208, 23);
      this.comboFileType.TabIndex = 14;
      this.comboFileType.SelectedIndexChanged += new System.EventHandler(this.OnChange_FileType);
      // 
      // btnOpenSave
      // 
      this.btnOpenSave.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnOpenSave.Location = new System.Drawing.Point(326, 249);
      this.btnOpenSave.Name = "btnOpenSave";
      this.btnOpenSave.Size = new System.Drawing.Size(85, 40);
      this.btnOpenSave.TabIndex = 15;
      this.btnOpenSave.Text = "Save";
      this.btnOpenSave.Click += new System.EventHandler(this.OnClick_OK);
      // 
      // btnCancel
      // 
      this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(430, 249);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(85, 40);
      this.btnCancel.TabIndex = 16;
      this.btnCancel.Text = "Cancel";
      // 
      // btnRename
      // 
      this.btnRename.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRename.BackgroundImage")));
      this.btnRename.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnRename.DisabledImage")));
      this.btnRename.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
      this.btnRename.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btnRename.Location = new System.Drawing.Point(487, 3);
      this.btnRename.Name = "btnRename";
      this.btnRename.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnRename.PressedImage")));
      this.btnRename.Size = new System.Drawing.Size(47, 30);
      this.btnRename.TabIndex = 7;
      this.btnRename.Text = "Rename";
      this.btnRename.Click += new System.EventHandler(this.OnClick_Rename);
      // 
      // btnDelete
      // 
      this.btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.BackgroundImage")));
      this.btnDelete.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.DisabledImage")));
      this.btnDelete.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btnDelete.Location = new System.Drawing.Point(434, 3);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.PressedImage")));
      this.btnDelete.Size = new System.Drawing.Size(47, 30);
      this.btnDelete.TabIndex = 6;
      this.btnDelete.Text = "Delete";
      this.btnDelete.Click += new System.EventHandler(this.OnClick_Delete);
      // 
      // btnPaste
      // 
      this.btnPaste.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPaste.BackgroundImage")));
      this.btnPaste.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnPaste.DisabledImage")));
      this.btnPaste.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btnPaste.Location = new System.Drawing.Point(381, 3);
      this.btnPaste.Name = "btnPaste";
      this.btnPaste.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnPaste.PressedImage")));
      this.btnPaste.Size = new System.Drawing.Size(47, 30);
      this.btnPaste.TabIndex = 5;
      this.btnPaste.Text = "Paste";
      this.btnPaste.Click += new System.EventHandler(this.OnClick_Paste);
      // 
      // btnCopy
      // 
      this.btnCopy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCopy.BackgroundImage")));
      this.btnCopy.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnCopy.DisabledImage")));
      this.btnCopy.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btnCopy.Location = new System.Drawing.Point(328, 3);
      this.btnCopy.Name = "btnCopy";
      this.btnCopy.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnCopy.PressedImage")));
      this.btnCopy.Size = new System.Drawing.Size(47, 30);
      this.btnCopy.TabIndex = 4;
      this.btnCopy.Text = "Copy";
      this.btnCopy.Click += new System.EventHandler(this.OnClick_Copy);
      // 
      // btnNewFolder
      // 
      this.btnNewFolder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNewFolder.BackgroundImage")));
      this.btnNewFolder.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnNewFolder.DisabledImage")));
      this.btnNewFolder.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btnNewFolder.Location = new System.Drawing.Point(252, 3);
      this.btnNewFolder.Name = "btnNewFolder";
      this.btnNewFolder.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnNewFolder.PressedImage")));
      this.btnNewFolder.Size = new System.Drawing.Size(47, 30);
      this.btnNewFolder.TabIndex = 3;
      this.btnNewFolder.Text = "New";
      this.btnNewFolder.Click += new System.EventHandler(this.OnClick_NewFolder);
      // 
      // btnUp
      // 
      this.btnUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp.BackgroundImage")));
      this.btnUp.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnUp.DisabledImage")));
      this.btnUp.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btnUp.Location = new System.Drawing.Point(199, 3);
      this.btnUp.Name = "btnUp";
      this.btnUp.PressedImage = ((System.Drawing.Image)(resources.GetObject("btnUp.PressedImage")));
      this.btnUp.Size = new System.Drawing.Size(47, 30);
      this.btnUp.TabIndex = 2;
      this.btnUp.Text = "Up";
      this.btnUp.Click += new System.EventHandler(this.OnClick_Up);
      // 
      // FileBrowser
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoScroll = true;
      this.BackColor = System.Drawing.Color.SteelBlue;
      this.ClientSize = new System.Drawing.Size(548, 300);
      this.ControlBox = false;
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOpenSave);
      this.Controls.Add(this.comboFileType);
      this.Controls.Add(this.lblFileType);
      this.Controls.Add(this.textFileName);
      this.Controls.Add(this.lblFileName);
      this.Controls.Add(this.listFiles);
      this.Controls.Add(this.btnRename);
      this.Controls.Add(this.btnDelete);
      this.Controls.Add(this.btnPaste);
      this.Controls.Add(this.btnCopy);
      this.Controls.Add(this.btnNewFolder);
      this.Controls.Add(this.btnUp);
      this.Controls.Add(this.comboMedia);
      this.Controls.Add(this.lblMedia);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FileBrowser";
      this.Text = "FileBrowser";
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Disposes the designer component container when it exists, then lets the base form release
    /// its controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

}

/////////////////////////////////////////////////////////////////////////////////

}
