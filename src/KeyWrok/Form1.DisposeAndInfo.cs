/*
 * Releases the form's component container on disposal and supplies event handlers. One handler
 * builds a message from numbered string resources and the key identifier, with text that depends
 * on the licensing flag, and shows it in a message box. Another starts a process named by a
 * resource, and two handlers do nothing.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace KeyWrok
{
	public partial class Form1 : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			// The finally block makes base disposal run even if releasing the components throws.
			try
			{
				// Components are released only on an explicit dispose, not on the finalizer path
				// where disposing is false.
				if (disposing && components != null)
				{
					DisposeObject(components);
				}
			}
			finally
			{
				CallBaseDispose(this, disposing);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowResultMessage(object c, EventArgs e)
		{
			string message = "";
			// Only the unlicensed branch includes errorCode in the text.
			bool isUnlicensed = !isLicensed;
			if (isUnlicensed)
			{
				message = (string)ConcatThreeStrings(GetStringResource(238), KeyData.Values.Identifier, GetStringResource(3168));
				message = (string)ConcatStrings(message, GetStringResource(3188));
				message = (string)ConcatStrings(message, GetStringResource(3258));
				message = (string)ConcatFourStrings(message, GetStringResource(3294), errorCode.ToString(), GetStringResource(3324));
				message = (string)ConcatStrings(message, GetStringResource(3366));
			}
			else
			{
				message = (string)ConcatThreeStrings(GetStringResource(238), KeyData.Values.Identifier, GetStringResource(3468));
				message = (string)ConcatStrings(message, GetStringResource(3188));
				message = (string)ConcatStrings(message, GetStringResource(3258));
				message = (string)ConcatStrings(message, GetStringResource(3488));
			}
			// Both branches end with the same closing resource text before the message is shown.
			message = (string)ConcatStrings(message, GetStringResource(3428));
			ShowMessageBox(message, MsgBoxStyle.OkOnly, "");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnHelpRequested(object c, EventArgs e)
		{
			// The process target comes from string resource 3532.
			StartProcess(GetStringResource(3532));
		}

		/// <summary>
		/// This handler and the next one have empty bodies, so any event wired to them has no
		/// effect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPlaceholderClick(object c, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPlaceholderMouseDoubleClick(object c, MouseEventArgs e)
		{
		}
	}
}
