/*
 * Turns focus changes of hosted Windows Forms controls and UX window surfaces into data-entry
 * states and forwards them to App.DataEntryChannel. A handle-created handler for each kind of
 * input subscribes its got-focus and lost-focus handlers. Those handlers report Active or Inactive
 * for text and numeric inputs, and BetweenFields for anything else. LWSetState and UXWSetState
 * then pick the channel name from the study-guide flag and UploadandOpenWeb.B_Status before
 * calling SetState, so both kinds of input end up on the same channel names.
 */
using Intersoft.Client.UI.Aqua.UXInput;
using System;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using XPOD_ROCKET_LIBRARY;
namespace DraviTec
{
	/// <summary>
	/// ScanWnd.xaml 的互動邏輯
	/// </summary>
	public partial class ScanWnd : Window
	{
		System.Windows.Forms.Control lwControl;
		/// <summary>
		/// Subscribes only when sender is a Windows Forms Control; any other sender is ignored
		/// without error.
		/// </summary>
		void LWHandleCreated(object sender, EventArgs e)
		{
			System.Windows.Forms.Control control = sender as System.Windows.Forms.Control;

			if (control != null)
			{
				control.LostFocus += LWLostFocus;

					control.GotFocus += LWGotFocus;

			}
		}

		private void LWLostFocus(object sender, EventArgs e)
		{
			System.Windows.Forms.Control control = sender as System.Windows.Forms.Control;
			if (control != null)
			{
				// Only text boxes and numeric up-downs count as entry fields. Leaving one reports
				// Inactive, and leaving any other control reports BetweenFields. For example,
				// tabbing out of a TextBox while B_Status is BROWSE sends Inactive here, which
				// LWSetState forwards as BetweenFields on WBROWSE.
				if (control is System.Windows.Forms.TextBox || control is System.Windows.Forms.NumericUpDown)
				{
					LWSetState(InputEventChannelForever.DataEntryState.Inactive);
				}
				else
					LWSetState(InputEventChannelForever.DataEntryState.BetweenFields);
			}
		}
		private void LWGotFocus(object sender, EventArgs e)
		{
			System.Windows.Forms.Control control = sender as System.Windows.Forms.Control;
			if (control != null)
			{
				// Focusing an entry field reports Active, and focusing any other control reports
				// BetweenFields, which mirrors the test in LWLostFocus.
				if (control is System.Windows.Forms.TextBox || control is System.Windows.Forms.NumericUpDown)
				{
					LWSetState(InputEventChannelForever.DataEntryState.Active);
				}
				else
					LWSetState(InputEventChannelForever.DataEntryState.BetweenFields);
			}
		}

		/// <summary>
		/// Picks the channel name sent to App.DataEntryChannel along with the state, and does nothing while App.DataEntryChannel
		/// is null. While the study guide is open, the state goes to SG_Scan unchanged, Inactive
		/// included. Otherwise it goes to WBROWSE or WPR depending on B_Status, or to Scan. On
		/// those three channels Inactive is always turned into BetweenFields, so they never receive
		/// Inactive.
		/// </summary>
		private void LWSetState(InputEventChannelForever.DataEntryState state)
		{
			if (App.DataEntryChannel != null)
			{
				// The study-guide check runs before B_Status is read, so while the guide is open
				// no state reaches WBROWSE, WPR or Scan, even in BROWSE or PR mode.
				if (STATIC_GUIDE.Is_Study_Guide_Opened == true)
				{
					App.DataEntryChannel.SetState(state,"SG_Scan");
				}
				else if (UploadandOpenWeb.B_Status == UploadandOpenWeb.B_WEB_PR_STATUS.BROWSE)
				{
					if (state == InputEventChannelForever.DataEntryState.Inactive)
						App.DataEntryChannel.SetState(InputEventChannelForever.DataEntryState.BetweenFields, "WBROWSE");
					else
						App.DataEntryChannel.SetState(state, "WBROWSE");
				}
				else if (UploadandOpenWeb.B_Status == UploadandOpenWeb.B_WEB_PR_STATUS.PR)
				{
					if (STATIC_GUIDE.Is_Study_Guide_Step_6_Complete == false)
					{
						if (state == InputEventChannelForever.DataEntryState.Inactive)
							App.DataEntryChannel.SetState(InputEventChannelForever.DataEntryState.BetweenFields, "WPR");
						else
							App.DataEntryChannel.SetState(state, "WPR");
					}
					else
					{
						if (state == InputEventChannelForever.DataEntryState.Inactive)
							App.DataEntryChannel.SetState(InputEventChannelForever.DataEntryState.BetweenFields, "WPR");
						else
							App.DataEntryChannel.SetState(state, "WPR");
					}
				}
				else
				{
					if (state == InputEventChannelForever.DataEntryState.Inactive)
						App.DataEntryChannel.SetState(InputEventChannelForever.DataEntryState.BetweenFields, "Scan");
					else
						App.DataEntryChannel.SetState(state, "Scan");
				}
			}
		}
		/// <summary>
		/// Same wiring as LWHandleCreated, but only for UXWndSurfaceWin8 senders; other senders get
		/// no focus handlers.
		/// </summary>
		void UXWHandleCreated(object sender, EventArgs e)
		{
			UXWndSurfaceWin8 surface = sender as UXWndSurfaceWin8;

			if (surface != null)
			{
				surface.LostFocus += UXWLostFocus;

				surface.GotFocus += UXWGotFocus;

			}
		}
		private void UXWLostFocus(object sender, EventArgs e)
		{
			UXWndSurfaceWin8 control = sender as UXWndSurfaceWin8;
			if (control != null)
			{
				// The test looks at the surface's Visual, not the surface itself, so it is a
				// hosted TextBoxPresenter or UXNumericUpDown that makes the surface an entry
				// field.
				if (control.Visual is TextBoxPresenter || control.Visual is UXNumericUpDown)
				{
					UXWSetState(InputEventChannelForever.DataEntryState.Inactive);
				}
				else
					UXWSetState(InputEventChannelForever.DataEntryState.BetweenFields);
			}
		}

		private void UXWGotFocus(object sender, EventArgs e)
		{
			UXWndSurfaceWin8 control = sender as UXWndSurfaceWin8;
			if (control != null)
			{
				if (control.Visual is TextBoxPresenter || control.Visual is UXNumericUpDown)
				{
					UXWSetState(InputEventChannelForever.DataEntryState.Active);
				}
				else
					UXWSetState(InputEventChannelForever.DataEntryState.BetweenFields);
			}
		}

		/// <summary>
		/// Routes the same way as LWSetState. While the study guide is open, SG_Scan gets the state
		/// unchanged. Otherwise WBROWSE, WPR or Scan is chosen from B_Status, and Inactive is sent
		/// as BetweenFields.
		/// </summary>
		private void UXWSetState(InputEventChannelForever.DataEntryState state)
		{
			// With no channel set, focus changes from UX surfaces are dropped silently rather than
			// queued.
			if (App.DataEntryChannel != null)
			{
				if (STATIC_GUIDE.Is_Study_Guide_Opened == true)
				{
					App.DataEntryChannel.SetState(state, "SG_Scan");
				}
				else if (UploadandOpenWeb.B_Status == UploadandOpenWeb.B_WEB_PR_STATUS.BROWSE)
				{
					if (state == InputEventChannelForever.DataEntryState.Inactive)
						App.DataEntryChannel.SetState(InputEventChannelForever.DataEntryState.BetweenFields, "WBROWSE");
					else
						App.DataEntryChannel.SetState(state, "WBROWSE");
				}
				else if (UploadandOpenWeb.B_Status == UploadandOpenWeb.B_WEB_PR_STATUS.PR)
				{
					if (STATIC_GUIDE.Is_Study_Guide_Step_6_Complete == false)
					{
						
						if (state == InputEventChannelForever.DataEntryState.Inactive)
							App.DataEntryChannel.SetState(InputEventChannelForever.DataEntryState.BetweenFields, "WPR");
						else
							App.DataEntryChannel.SetState(state, "WPR");
					}
					else
					{
						if (state == InputEventChannelForever.DataEntryState.Inactive)
							App.DataEntryChannel.SetState(InputEventChannelForever.DataEntryState.BetweenFields, "WPR");
						else
							App.DataEntryChannel.SetState(state, "WPR");
					}
				}
				else
				{
					if (state == InputEventChannelForever.DataEntryState.Inactive)
						App.DataEntryChannel.SetState(InputEventChannelForever.DataEntryState.BetweenFields, "Scan");
					else
						App.DataEntryChannel.SetState(state, "Scan");
				}
			}
		}
	}

}
