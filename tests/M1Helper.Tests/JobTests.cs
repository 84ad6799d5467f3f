/*
 * Drives FrmMain end to end under xUnit: most tests build a form, look up controls by their
 * designer names, click buttons and check the boxes, list groups or registry. One test launches
 * the assembly under mono with a file argument, and one reaches the protected WndProc through
 * reflection. The registry tests write to the real current-user and classes-root hives and clean
 * up through the form's own Delete and Remove buttons.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace M1Helper.Tests
{
	public class JobTests
	{
		static T Find<T>(Form form, string name) where T : Control
		{
			// Searches child controls recursively and takes the first match; a wrong name throws
			// IndexOutOfRangeException.
			return (T)form.Controls.Find(name, true)[0];
		}

		static void Click(Form form, string name)
		{
			// PerformClick does nothing unless the button can be selected, which is why most tests
			// call form.Show() first.
			Find<Button>(form, name).PerformClick();
		}

		[Fact]
		public void StartsWithAFileOnTheCommandLine()
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, "from a file");
			// Both paths are quoted so spaces survive, and UseShellExecute is off so mono starts
			// directly.
			Process program = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(FrmMain).Assembly.Location + "\" \"" + file + "\"") { UseShellExecute = false });
			try
			{
				// Passes only if the program is still running after five seconds, meaning startup
				// with a file did not crash; the loaded text is not inspected.
				Assert.False(program.WaitForExit(5000));
			}
			finally
			{
				// Killing in finally stops the process from outliving the test even when the
				// assertion fails.
				if (!program.HasExited) program.Kill();
			}
		}

		[Fact]
		public void EncryptThenDecryptGivesTheLinesBack()
		{
			using (FrmMain form = new FrmMain())
			{
				form.Show();
				RichTextBox plain = Find<RichTextBox>(form, "rtbPlain");
				RichTextBox cipher = Find<RichTextBox>(form, "rtbCipher");
				// The umlauts and CJK characters make the round trip cover non-ASCII text.
				string[] lines = { "line one", "zwei Zeilen: ä ö ü 中文" };
				plain.Lines = lines;
				Click(form, "btnEncrypt");
				Assert.Equal(2, cipher.Lines.Length);
				Assert.DoesNotContain("line one", cipher.Text);
				// Clearing the plain box shows that Decrypt refills it rather than leaving the old
				// lines.
				plain.Clear();
				Click(form, "btnDecrypt");
				Assert.Equal(lines, plain.Lines);
			}
		}

		[Fact]
		public void DecryptOfTextThatIsNotBase64Throws()
		{
			Assert.Throws<FormatException>(() => new StrEncrypt().Decrypt("not cipher!"));
		}

		[Fact]
		public void ScrollingOneBoxHandsTheMessageToItsPartner()
		{
			using (FrmMain form = new FrmMain())
			{
				RichTextBox plain = Find<RichTextBox>(form, "rtbPlain");
				RichTextBox cipher = Find<RichTextBox>(form, "rtbCipher");
				// The form is never shown, so the partner's handle does not exist yet.
				Assert.False(cipher.IsHandleCreated);
				MethodInfo wndProc = typeof(RichTextBoxEx).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
				// Reading plain.Handle creates only the plain box's handle, so a cipher handle
				// afterwards shows the scroll reached the partner.
				wndProc.Invoke(plain, new object[] { Message.Create(plain.Handle, RichTextBoxEx.WM_VSCROLL, IntPtr.Zero, IntPtr.Zero) });
				Assert.True(cipher.IsHandleCreated);
			}
		}

		[Fact]
		public void CollapseGoesThroughBothGroups()
		{
			using (FrmMain form = new FrmMain())
			{
				form.Show();
				Find<RichTextBox>(form, "rtbPlain").Text = "one\ntwo";
				Click(form, "btnEncrypt");
				ListView lines = Find<ListView>(form, "lvwLines");
				Assert.Equal(2, lines.Groups[0].Items.Count);
				Assert.Equal(2, lines.Groups[1].Items.Count);
				// With no assertion after it, this passes as long as collapsing does not throw.
				Click(form, "btnCollapse");
			}
		}

		[Fact]
		public void SaveLoadAndDeleteTheCipherText()
		{
			using (FrmMain form = new FrmMain())
			{
				form.Show();
				RichTextBox cipher = Find<RichTextBox>(form, "rtbCipher");
				cipher.Text = "c2F2ZWQ=";
				Click(form, "btnSave");
				cipher.Clear();
				Click(form, "btnLoad");
				Assert.Equal("c2F2ZWQ=", cipher.Text);
				Click(form, "btnDelete");
				Click(form, "btnLoad");
				// After Delete, Load is expected to give an empty string.
				Assert.Equal("", cipher.Text);
			}
		}

		[Fact]
		public void AssociateAndRemoveTheFileType()
		{
			using (FrmMain form = new FrmMain())
			{
				form.Show();
				// Makes sure the OpenWithProgids subkey exists before each association step.
				Registry.ClassesRoot.CreateSubKey(@".eee\OpenWithProgids").Close();
				Click(form, "btnAssociate");
				Assert.Equal("eee", Registry.ClassesRoot.OpenSubKey(".eee").GetValue(""));
				Assert.Equal("\"" + Application.ExecutablePath + "\" \"%1\"", Registry.ClassesRoot.OpenSubKey(@"eee\shell\open\command").GetValue(""));
				Registry.ClassesRoot.CreateSubKey(@".eee\OpenWithProgids").Close();
				Click(form, "btnRemove");
				Assert.Null(Registry.ClassesRoot.OpenSubKey(".eee"));
				Assert.Null(Registry.ClassesRoot.OpenSubKey("eee"));
				// A second Remove, with the keys already gone, must not throw.
				Click(form, "btnRemove");
			}
		}
	}
}
