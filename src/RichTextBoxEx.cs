using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Permissions;
using System.Security;
using System.Runtime.CompilerServices;

namespace M1Helper
{
    /// <summary>
    /// Links two rich text boxes so that vertical scrolling in one is repeated in the other. Scroll
    /// messages are copied, pointed at the partner's handle and passed to its PubWndProc.
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RichTextBoxEx _synchronized;

        public RichTextBoxEx Synchronized
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _synchronized; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _synchronized = value; }
        }

        public const Int32 WM_VSCROLL = 0x115;
        public const Int32 EM_LINESCROLL = 0x00B6;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WndProc(ref Message msg)
        {
            if (msg.Msg == WM_VSCROLL || msg.Msg == EM_LINESCROLL)
            {
                if (Synchronized != null)
                {
                    Message msgCopy = msg;
                    msgCopy.HWnd = Synchronized.Handle;
                    // PubWndProc calls the base WndProc directly and skips this override, so a
                    // forwarded copy is not forwarded again, even when two boxes are linked to
                    // each other.
                    Synchronized.PubWndProc(ref msgCopy);
                }
            }
            base.WndProc(ref msg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PubWndProc(ref Message msg)
        {
            base.WndProc(ref msg);
        }
    }

}
