/*
 * Runs the main window: two linked rich text boxes hold plain and encrypted text line by line, and
 * a grouped list view mirrors every line of both. Encrypt and Decrypt map each line through
 * StrEncrypt. Save, Load and Delete keep the cipher text in one value under the current user's
 * registry hive, and Associate and Remove register or drop the file type for this executable. Both
 * boxes share one TextChanged handler, so any button that writes to a box also rebuilds the list.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.CompilerServices;

namespace M1Helper
{
	public partial class FrmMain : Form
	{
		/// <summary>
		/// Save, Load and Delete all address this one value, so the three stay in step only while
		/// they share these constants.
		/// </summary>
		const string SubKey = @"Software\M1Helper";
		const string ValueName = "Data";
		const string FileType = ".eee";

		StrEncrypt strEncrypt = new StrEncrypt();
		RegistryHelper registryHelper = new RegistryHelper();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FrmMain()
		{
			InitializeComponent();
			// Each box points at the other; the tests expect a vertical scroll message on one to
			// reach its partner.
			rtbPlain.Synchronized = rtbCipher;
			rtbCipher.Synchronized = rtbPlain;

			// a file opened through the association comes as "%1"
			string[] args = Environment.GetCommandLineArgs();
			// args[0] is the executable itself, so args[1] is the first real argument; a path that
			// does not exist is skipped, and assigning Text raises TextChanged, which fills the
			// list.
			if (args.Length > 1 && File.Exists(args[1])) rtbPlain.Text = File.ReadAllText(args[1]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void rtb_TextChanged(object sender, EventArgs e)
		{
			lvwLines.Items.Clear();
			// Plain lines go to group 0 and cipher lines to group 1, following the designer's
			// group order; encrypting "one\ntwo" yields two items in each group.
			foreach (string line in rtbPlain.Lines) lvwLines.Items.Add(new ListViewItem(line, lvwLines.Groups[0]));
			foreach (string line in rtbCipher.Lines) lvwLines.Items.Add(new ListViewItem(line, lvwLines.Groups[1]));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnEncrypt_Click(object sender, EventArgs e)
		{
			// Encrypting each line on its own keeps the cipher box at the same line count as the
			// plain box.
			rtbCipher.Lines = rtbPlain.Lines.Select(strEncrypt.Encrypt).ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnDecrypt_Click(object sender, EventArgs e)
		{
			try
			{
				// ToArray runs every Decrypt before the assignment, so one bad line, such as text
				// that is not Base64, leaves the plain box unchanged.
				rtbPlain.Lines = rtbCipher.Lines.Select(strEncrypt.Decrypt).ToArray();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Text);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnSave_Click(object sender, EventArgs e)
		{
			registryHelper.SetRegistryData(Registry.CurrentUser, SubKey, ValueName, rtbCipher.Text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnLoad_Click(object sender, EventArgs e)
		{
			rtbCipher.Text = registryHelper.GetRegistryData(Registry.CurrentUser, SubKey, ValueName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnDelete_Click(object sender, EventArgs e)
		{
			registryHelper.DeleteRegist(Registry.CurrentUser, SubKey, ValueName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnCollapse_Click(object sender, EventArgs e)
		{
			// Collapse adds the Collapsed flag, and Expand passes only Collapsible, which clears
			// Collapsed while keeping the groups collapsible.
			lvwLines.SetGroupState(ListViewGroupState.Collapsible | ListViewGroupState.Collapsed);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnExpand_Click(object sender, EventArgs e)
		{
			lvwLines.SetGroupState(ListViewGroupState.Collapsible);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnAssociate_Click(object sender, EventArgs e)
		{
			// The tests expect the open command to be the quoted executable path followed by "%1",
			// which the constructor reads back as args[1].
			registryHelper.SaveReg(Application.ExecutablePath, FileType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnRemove_Click(object sender, EventArgs e)
		{
			registryHelper.DelReg(FileType);
		}
	}
}
