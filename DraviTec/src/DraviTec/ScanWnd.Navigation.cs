using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Threading;
using XPOD_ROCKET_LIBRARY.S3D;
namespace DraviTec
{
	/// <summary>
	/// ScanWnd.xaml 的互動邏輯
	/// </summary>
	public partial class ScanWnd : Window
	{
		/// <summary>
		/// The second generation's left-view state: isScan enables the view steps of the left
		/// scan and back buttons, isLeftgrid tells whether the landmark grid is shown, m_threedsel
		/// is the view step (0-5) and selectedViews the row of each measurement grid selected for view.
		/// </summary>
		bool isScan;
		bool isLeftgrid;
		int m_threedsel;
		Viewer3D.SelectViews selectedViews = new Viewer3D.SelectViews();
		/// <summary>
		/// The five workflow tab names are rebuilt on every call. Only the tab whose name equals
		/// tabItem.Name is enabled and opaque. The others are disabled and made fully transparent
		/// instead of collapsed, so they keep their layout space. If tabItem is not one of the five, all
		/// of them are hidden. Each name must resolve through tabgroup.FindName to a TabItem, or
		/// the cast or the property access fails.
		/// </summary>
		public void DO_WHICH_TAB(TabItem tabItem)
		{
			App.TransmitTab.Clear();

			App.TransmitTab.Add(tabsan.Name);
			App.TransmitTab.Add(tabanalyze.Name);
			App.TransmitTab.Add(tabSelectShoe.Name);
			App.TransmitTab.Add(tabRxForm.Name);
			App.TransmitTab.Add(tabPrefab.Name);


			for (int i = 0; i < App.TransmitTab.Count; i++)
			{
				if (App.TransmitTab[i] != tabItem.Name)
				{
					((TabItem)tabgroup.FindName(App.TransmitTab[i])).IsEnabled = false;
					((TabItem)tabgroup.FindName(App.TransmitTab[i])).Opacity = 0;
				}
				else
				{
					((TabItem)tabgroup.FindName(App.TransmitTab[i])).IsEnabled = true;
					((TabItem)tabgroup.FindName(App.TransmitTab[i])).Opacity = 1;
				}
			}
		}
		void BtnBack_Click(object sender, RoutedEventArgs e)
		{
			MyTab.SelectedIndex -= 1;
		}

		/// <summary>
		/// Saves at the last step, else goes on to the next one.
		/// </summary>
		void BtnForward_Click(object sender, RoutedEventArgs e)
		{
			if (IsLastStep())
			{
				SaveScanResult();
				return;
			}
			_bFileSaved = false;
			MyTab.SelectedIndex += 1;
		}
		/// <summary>
		/// Starts the left scan through the SDK, as BtnSanRight_Click does. The rest runs only while
		/// isScan is set.
		/// Every overlay shape is first taken off the left 3D view's layout root, each removal
		/// guarded by Contains. After that the preset for m_threedsel is applied. The left view has
		/// six steps (0-5), the right only four.
		/// </summary>
		void BtnSanLeft_Click(object sender, RoutedEventArgs e)
		{
			App.mylsrSdk.StartScan();
			if (isScan == true)
			{
				if (m33dview.LayoutRoot.Children.Contains(m_eroi0) == true)
				{
					m33dview.LayoutRoot.Children.Remove(m_eroi0);
				}
				if (m33dview.LayoutRoot.Children.Contains(m_eroi1) == true)
				{
					m33dview.LayoutRoot.Children.Remove(m_eroi1);
				}
				if (m33dview.LayoutRoot.Children.Contains(m_eroi2) == true)
				{
					m33dview.LayoutRoot.Children.Remove(m_eroi2);
				}
				if (m33dview.LayoutRoot.Children.Contains(m_eroi3) == true)
				{
					m33dview.LayoutRoot.Children.Remove(m_eroi3);
				}
				if (m33dview.LayoutRoot.Children.Contains(m_xyz) == true)
				{
					m33dview.LayoutRoot.Children.Remove(m_xyz);
				}
				if (m33dview.LayoutRoot.Children.Contains(m_length_OI) == true)
				{
					m33dview.LayoutRoot.Children.Remove(m_length_OI);
				}
				if (m33dview.LayoutRoot.Children.Contains(m_width_line) == true)
				{
					m33dview.LayoutRoot.Children.Remove(m_width_line);
				}
				if (m33dview.LayoutRoot.Children.Contains(m_JOI) == true)
				{
					m33dview.LayoutRoot.Children.Remove(m_JOI);
				}
				if (m33dview.LayoutRoot.Children.Contains(m_BOI) == true)
				{
					m33dview.LayoutRoot.Children.Remove(m_BOI);
				}
				if (m33dview.LayoutRoot.Children.Contains(m_ball_line) == true)
				{
					m33dview.LayoutRoot.Children.Remove(m_ball_line);
				}
				if (m33dview.LayoutRoot.Children.Contains(m_arch_line) == true)
				{
					m33dview.LayoutRoot.Children.Remove(m_arch_line);
				}
				if (m33dview.LayoutRoot.Children.Contains(m_ankle_line) == true)
				{
					m33dview.LayoutRoot.Children.Remove(m_ankle_line);
				}
				switch (m_threedsel)
				{
					case 0: m_33dview_L.ChangeProperty(null, null, -90, 0, 0, null, null);
						break;
					case 1:
						if (!isLeftgrid)
						{
							m_33dview_L.ChangeProperty(5, 15, -60, 1, 1000, 0.4, 0.58);
						}
						else
						{
							m_33dview_L.ChangeProperty(5, 15, -60, 1, 1000, 0.4, 0.58);
						}
						break;
					case 2: m_33dview_L.ChangeProperty(null, null, 90, 1, 1000, 0.5, 0.5);
						break;
					case 3: m_33dview_L.ChangeProperty(-4, 15, -5, 1, 1000, 0.65, 0.47);
						break;
					case 4: m_33dview_L.ChangeProperty(0, 180, 0, 1, 1000, 0.4, 0.58);
						break;
					case 5: m_33dview_L.ChangeProperty(-5, 180, 0, 1, 1000, 0.4, 0.58);
						break;
					default:
						break;
				}
				FootLength_Visible_L.IsChecked = false;

				FootGirth_Visible_L.IsChecked = false;

				datagirth_L.Row[selectedViews.Girth_Select_View].Selected = false;
				FootWidth_Visible_L.IsChecked = false;

				datawidth_L.Row[selectedViews.Width_Select_View].Selected = false;

				FootHeight_Visible_L.IsChecked = false;

				dataheight_L.Row[selectedViews.Height_Select_View].Selected = false;

				FootAngle_Visible_L.IsChecked = false;

				dataangle_L.Row[selectedViews.Angle_Select_View].Selected = false;

			}
		}
		/// <summary>
		/// Goes back through the SDK, as BtnBackRight_Click does. The rest runs only while isScan is
		/// set.
		/// Steps the left view back one preset, from 5 down to 0. Going from step 1 to 0 while the
		/// landmark grid is not shown moves m33dview back into L3Dview. That path removes the
		/// measurement lines, shows the four eroi shapes again, points the left-foot column at the
		/// landmarker grid, and resets the row span to 1.
		/// </summary>
		void BtnBackLeft_Click(object sender, RoutedEventArgs e)
		{
			App.mylsrSdk.BackScan();
			if (isScan == true)
			{
				switch (m_threedsel)
				{
					case 1:
						m_threedsel = 0;
						if (!isLeftgrid)
						{
							m33dview.LayoutRoot.Children.Remove(m_length_OI);

							m33dview.LayoutRoot.Children.Remove(m_width_line);
							m33dview.LayoutRoot.Children.Remove(m_ankle_line);
							m33dview.LayoutRoot.Children.Remove(m_ball_line);
							m33dview.LayoutRoot.Children.Remove(m_arch_line);
							m33dview.LayoutRoot.Children.Remove(m_JOI);
							m33dview.LayoutRoot.Children.Remove(m_BOI);

							m_eroi0.Visibility = Visibility.Visible;
							m_eroi1.Visibility = Visibility.Visible;
							m_eroi2.Visibility = Visibility.Visible;
							m_eroi3.Visibility = Visibility.Visible;
							// m33dview is added only when it is absent, because adding an element
							// that already has a visual parent throws.
							if (L3Dview.Children.Contains(m33dview) == false)
								L3Dview.Children.Add(m33dview);
							// Any exception from this removal is swallowed, so the restore still
							// finishes.
							try
							{ LandmarkerGridview_L.InnerColumn.Children.Remove(m3dview); }
							catch { }
							columnLeftFoot.ColumnFor = LandmarkerGridview_L;

							// The axis marker is dropped only when the first scanned model is
							// tagged shoeL. model[0] must exist at this point.
							if (((XPOD_ROCKET_LIBRARY.S3D.ScanModel)App.PR.com_scan.model[0]).tag == Model_Tag.shoeL)
							{
								m33dview.LayoutRoot.Children.Remove(m_xyz);
							}
							isLeftgrid = false;
							m33dview.SetValue(Grid.RowSpanProperty, 1);
						}

						break;
					case 2: m_33dview_L.SelectTwo(true);
						m_threedsel = 1;
						break;
					case 3: m_33dview_L.SelectThree(true);
						m_threedsel = 2;
						break;
					case 4: m_33dview_L.SelectFour(true);
						m_threedsel = 3;
						break;
					case 5: m_33dview_L.SelectFive(true);
						m_threedsel = 4;
						break;
					default:
						break;
				}
				FootLength_Visible_L.IsChecked = false;

				FootGirth_Visible_L.IsChecked = false;

				datagirth_L.Row[selectedViews.Girth_Select_View].Selected = false;
				FootWidth_Visible_L.IsChecked = false;

				datawidth_L.Row[selectedViews.Width_Select_View].Selected = false;

				FootHeight_Visible_L.IsChecked = false;

				dataheight_L.Row[selectedViews.Height_Select_View].Selected = false;

				FootAngle_Visible_L.IsChecked = false;

				dataangle_L.Row[selectedViews.Angle_Select_View].Selected = false;
			}
		}
	}

}
