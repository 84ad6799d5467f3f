using System;
using System.Runtime.InteropServices;

namespace M1Helper
{
	/// <summary>
	/// Win32 LVGS_ group states
	/// </summary>
	[Flags]
	public enum ListViewGroupState
	{
		Normal = 0,
		Collapsed = 1,
		Collapsible = 8
	}

	/// <summary>
	/// Win32 LVGF_ group masks
	/// </summary>
	[Flags]
	public enum ListViewGroupMask
	{
		State = 4
	}

	public enum ListViewMessages
	{
		SetGroupInfo = 0x1000 + 147
	}

	/// <summary>
	/// Win32 LVGROUP
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct LVGROUP
	{
		public int CbSize;
		public ListViewGroupMask Mask;
		public string PszHeader;
		public int CchHeader;
		public string PszFooter;
		public int CchFooter;
		public int IGroupId;
		public ListViewGroupState StateMask;
		public ListViewGroupState State;
		public int UAlign;
	}
}
