/*
 * Collapses or expands every group of a ListView by sending native messages to the control's
 * window. SetGroupState hands each group to setGrpState. setGrpState moves the call onto the
 * control's own thread when needed, then finds the group's native identifier: first the ID value
 * read by GetGroupID through reflection, otherwise the group's position in Groups. It then fills
 * an LVGROUP that carries only the state mask, copies it into unmanaged memory, sends SetGroupInfo
 * with that buffer, frees the buffer and repaints. WndProc sends one message number to the default
 * procedure before normal handling.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;
using System.ComponentModel;
using System.Security.Permissions;
using System.Security;
using System.Runtime.CompilerServices;

namespace M1Helper
{
	public class ListViewExtended: ListView
	{
		[DllImport("User32.dll")]
		[Description("Sends the specified message to a window or windows. The SendMessage function calls the window procedure for the specified window and does not return until the window procedure has processed the message. To send a message and return immediately, use the SendMessageCallback or SendNotifyMessage function. To post a message to a thread's message queue and return immediately, use the PostMessage or PostThreadMessage function.")]
		
		static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);

		private delegate void CallBackSetGroupState(ListViewGroup lstvwgrp, ListViewGroupState state);
		private delegate void CallbackSetGroupString(ListViewGroup lstvwgrp, String value);

		/// <summary>
		/// Reads the non-public instance property ID by reflection; returns null when the property
		/// is missing, its value is null, or the value is not an int.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static private int? GetGroupID(ListViewGroup lstvwgrp)
		{
			int? result = null;
			Type type = lstvwgrp.GetType();
			if (type != null)
			{
				PropertyInfo propID = type.GetProperty("ID", BindingFlags.NonPublic | BindingFlags.Instance);
				if (propID != null)
				{
					object grpID = propID.GetValue(lstvwgrp, null);
					if (grpID != null)
						result = grpID as int?;
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void setGrpState(ListViewGroup lstvwgrp, ListViewGroupState  state)
		{
			// Does nothing when the OS major version is below 6.
			if (Environment.OSVersion.Version.Major < 6) return;

			if (lstvwgrp == null || lstvwgrp.ListView == null) return;
			// Off the UI thread, the call re-enters itself through Invoke with the same arguments,
			// so handle access and SendMessage run on the thread that owns the control.
			if (lstvwgrp.ListView.InvokeRequired) lstvwgrp.ListView.Invoke(new CallBackSetGroupState(setGrpState), new object[] { lstvwgrp, state });
			else
			{
				int? grpID = GetGroupID(lstvwgrp);
				int idx = lstvwgrp.ListView.Groups.IndexOf(lstvwgrp);

				LVGROUP grp = new LVGROUP();
				grp.CbSize = Marshal.SizeOf(grp);
				grp.State = state;
				grp.Mask = ListViewGroupMask.State;

				// The buffer holds exactly CbSize bytes and is released by FreeHGlobal after both
				// messages are sent.
				IntPtr unmanagedMemory = Marshal.AllocHGlobal(grp.CbSize);
				Marshal.StructureToPtr(grp, unmanagedMemory, false);

				
				if (grpID.HasValue)
				{
					grp.IGroupId = grpID.Value;
					SendMessage(lstvwgrp.ListView.Handle, (int)ListViewMessages.SetGroupInfo, grpID.Value, unmanagedMemory);
					SendMessage(lstvwgrp.ListView.Handle, (int)ListViewMessages.SetGroupInfo, grpID.Value, unmanagedMemory);
				}
				else
				{
					grp.IGroupId = idx;
					SendMessage(lstvwgrp.ListView.Handle, (int)ListViewMessages.SetGroupInfo, idx, unmanagedMemory);
					SendMessage(lstvwgrp.ListView.Handle, (int)ListViewMessages.SetGroupInfo, idx, unmanagedMemory);
				}
				Marshal.FreeHGlobal(unmanagedMemory);
				lstvwgrp.ListView.Refresh();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetGroupState(ListViewGroupState state)
		{
			foreach (ListViewGroup group in Groups) setGrpState(group, state);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void WndProc(ref Message m)
		{
			// Message 0x202 goes to the default window procedure first and then through the normal
			// ListView handling as well.
			if (m.Msg == 0x202) base.DefWndProc(ref m);

			base.WndProc(ref m);
		}
	}
}
