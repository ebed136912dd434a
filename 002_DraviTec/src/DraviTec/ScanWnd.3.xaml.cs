using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Intersoft.Framework;
using Intersoft.Client.Framework;
using Intersoft.Client.UI.Data;
using Intersoft.Client.UI.Aqua;
using Intersoft.Client.UI.Controls;
using Intersoft.Client.UI.Navigation;
using Intersoft.Client.Framework.Tracing.EventSinks;

namespace DraviTec
{
    /// <summary>
    /// Interaction logic for ScanWnd.xaml
    /// </summary>
    public partial class ScanWnd : Window
    {

        private void gvLandmarker_L_SelectionChanged(object sender, UXGridViewSelectionChangedEventArgs e)
        {
            int curSelect = gvLandmarker_L.SelectedIndex;

            // SelectedIndex is -1 when nothing is selected. It is also checked against the
            // collection size so a stale index never reaches the indexer.
            if (curSelect < 0 || curSelect > (LandMarkerSelect_Collection_L.Count - 1))
                return;
            // Every row is reset to state 0 before the chosen row is set to 1, so exactly one row
            // shows the selected image.
            for(int i = 0; i < LandMarkerSelect_Collection_L.Count; i++)
            {
                LandMarkerSelect_Collection_L[i].SetLandMarkerImageByState(0);
            }

            LandMarkerSelect_Collection_L[curSelect].SetLandMarkerImageByState(1);
            // Grid rows 23 to 31 are not in the same order as the SDK's landmark ids, so they are
            // remapped. For example, row 24 highlights landmark 28 and row 28 highlights landmark
            // 23. Rows 0 to 22 pass through unchanged. The image update above still uses the
            // unmapped grid row.
            if (gvLandmarker_L.SelectedIndex == 23) curSelect = 25;
            if (gvLandmarker_L.SelectedIndex == 24) curSelect = 28;
            if (gvLandmarker_L.SelectedIndex == 25) curSelect = 29;
            if (gvLandmarker_L.SelectedIndex == 26) curSelect = 30;
            if (gvLandmarker_L.SelectedIndex == 27) curSelect = 31;
            if (gvLandmarker_L.SelectedIndex == 28) curSelect = 23;
            if (gvLandmarker_L.SelectedIndex == 29) curSelect = 24;
            if (gvLandmarker_L.SelectedIndex == 30) curSelect = 26;
            if (gvLandmarker_L.SelectedIndex == 31) curSelect = 27;

            // The second argument is 0 in the left grid handler and 1 in the right grid handler.
            App.mylsrSdk.SetLandMarkerHighlight(curSelect, 0);
        }

        private void gvLandmarker_R_SelectionChanged(object sender, UXGridViewSelectionChangedEventArgs e)
        {
            int curSelect = gvLandmarker_R.SelectedIndex;

            if (curSelect < 0 || curSelect > (LandMarkerSelect_Collection_R.Count - 1))
                return;
            for (int i = 0; i < LandMarkerSelect_Collection_R.Count; i++)
            {
                LandMarkerSelect_Collection_R[i].SetLandMarkerImageByState(0);
            }

            LandMarkerSelect_Collection_R[curSelect].SetLandMarkerImageByState(1);
            // This uses the same row-to-landmark remap as the left grid. Keep the two tables
            // identical.
            if (gvLandmarker_R.SelectedIndex == 23) curSelect = 25;
            if (gvLandmarker_R.SelectedIndex == 24) curSelect = 28;
            if (gvLandmarker_R.SelectedIndex == 25) curSelect = 29;
            if (gvLandmarker_R.SelectedIndex == 26) curSelect = 30;
            if (gvLandmarker_R.SelectedIndex == 27) curSelect = 31;
            if (gvLandmarker_R.SelectedIndex == 28) curSelect = 23;
            if (gvLandmarker_R.SelectedIndex == 29) curSelect = 24;
            if (gvLandmarker_R.SelectedIndex == 30) curSelect = 26;
            if (gvLandmarker_R.SelectedIndex == 31) curSelect = 27;

            App.mylsrSdk.SetLandMarkerHighlight(curSelect, 1);
        }

        #region Measure Left and Right All See
        /// <summary>
        /// Applies each group's master checkbox (L, W, H, A, G) to every item in that group, for
        /// the foot that uses side argument 0. The SDK's measurement ids are not grouped the way
        /// the collections are. The id order is: L0-4 is 0-4, W0-3 is 5-8, H0-8 is 9-17, A0-1 is
        /// 18-19, G0-4 is 20-24, A2 is 25, W4 is 26, G5 is 27, H9 is 28, L5-9 is 29-33, L10-12 is
        /// 34-36, W5-9 is 37-41, and G6-8 is 42-44. That gives 45 ids. The calls must follow this
        /// sequence, because count only advances and every id comes from it.
        /// </summary>
        private void Foot_LeftSee_Clicked(object sender, RoutedEventArgs e)
        {
            bool bVissible = Foot_Visible_Left[0].ItemLeftSee;
            int count = 0;
            int iVissible = 0;
            // L0-4 maps to ids 0-4.
            for (int i = 0; i < 5; i++)
            {
                Foot_Collection_L[i].ItemLeftSee = bVissible;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 0, 0);
            }
            count += 5;
            bVissible = Foot_Visible_Left[1].ItemLeftSee;
            // W0-3 maps to ids 5-8.
            for (int i = 0; i < 4; i++)
            {
                Foot_Collection_W[i].ItemLeftSee = bVissible;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 0, 0);
            }
            count += 4;
            bVissible = Foot_Visible_Left[2].ItemLeftSee;
            // H0-8 maps to ids 9-17.
            for (int i = 0; i < 9; i++)
            {
                Foot_Collection_H[i].ItemLeftSee = bVissible;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 0, 0);
            }
            count += 9;
            bVissible = Foot_Visible_Left[3].ItemLeftSee;
            // A0-1 maps to ids 18-19.
            for (int i = 0; i < 2; i++)
            {
                Foot_Collection_A[i].ItemLeftSee = bVissible;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 0, 0);
            }
            count += 2;
            bVissible = Foot_Visible_Left[4].ItemLeftSee;
            // G0-4 maps to ids 20-24.
            for (int i = 0; i < 5; i++)
            {
                Foot_Collection_G[i].ItemLeftSee = bVissible;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 0, 0);
            }
            count += 5;

            // Single items that fall out of their group's order start here. A2 is id 25, W4 is 26,
            // G5 is 27 and H9 is 28. Each one takes its visibility from its own group's master
            // flag.
            bVissible = Foot_Visible_Left[3].ItemLeftSee;
            Foot_Collection_A[2].ItemLeftSee = bVissible;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 0, 0);
            count += 1;

            bVissible = Foot_Visible_Left[1].ItemLeftSee;
            Foot_Collection_W[4].ItemLeftSee = bVissible;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 0, 0);
            count += 1;

            bVissible = Foot_Visible_Left[4].ItemLeftSee;
            Foot_Collection_G[5].ItemLeftSee = bVissible;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 0, 0);
            count += 1;

            bVissible = Foot_Visible_Left[2].ItemLeftSee;
            Foot_Collection_H[9].ItemLeftSee = bVissible;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 0, 0);
            count += 1;

            bVissible = Foot_Visible_Left[0].ItemLeftSee;
            // L5-9 maps to ids 29-33. The offset count + i - 5 starts the loop at id 29 when i is
            // 5.
            for (int i = 5; i < 10; i++)
            {
                Foot_Collection_L[i].ItemLeftSee = bVissible ;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i - 5, iVissible, 0, 0);
            }
            count += 5;

            bVissible = Foot_Visible_Left[0].ItemLeftSee;
            // L10-12 maps to ids 34-36.
            for (int i = 10; i < 13; i++)
            {
                Foot_Collection_L[i].ItemLeftSee = bVissible;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i - 10, iVissible, 0, 0);
            }
            count += 3;

            bVissible = Foot_Visible_Left[1].ItemLeftSee;
            // W5-9 maps to ids 37-41. The fourth argument is 1 only on the W[9] call, id 41, which
            // is the last id in the sequence.
            for (int i = 5; i < 10; i++)
            {
                Foot_Collection_W[i].ItemLeftSee = bVissible;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i - 5, iVissible, 0, i == 9 ? 1 : 0);
            }
            count += 5;

            bVissible = Foot_Visible_Left[4].ItemLeftSee;
            // G6-8 maps to ids 42-44.
            for (int i = 0; i < 3; i++)
            {
                Foot_Collection_G[6 + i].ItemLeftSee = bVissible;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 0, 0);
            }
            count += 3;
        }


        /// <summary>
        /// This mirrors Foot_LeftSee_Clicked, using the ItemRightSee flags and side argument 1. The
        /// id order must stay the same as the left handler.
        /// </summary>
        private void Foot_RightSee_Clicked(object sender, RoutedEventArgs e)
        {
            bool bVissible = Foot_Visible_Right[0].ItemRightSee;
            int count = 0;
            int iVissible = 0;
            for (int i = 0; i < 5; i++)
            {
                Foot_Collection_L[i].ItemRightSee = bVissible;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 1, 0);
            }
            count += 5;
            bVissible = Foot_Visible_Right[1].ItemRightSee;
            for (int i = 0; i < 4; i++)
            {
                Foot_Collection_W[i].ItemRightSee = bVissible;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 1, 0);
            }
            count += 4;
            bVissible = Foot_Visible_Right[2].ItemRightSee;
            for (int i = 0; i < 9; i++)
            {
                Foot_Collection_H[i].ItemRightSee = bVissible;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 1, 0);
            }
            count += 9;
            bVissible = Foot_Visible_Right[3].ItemRightSee;
            for (int i = 0; i < 2; i++)
            {
                Foot_Collection_A[i].ItemRightSee = bVissible;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 1, 0);
            }
            count += 2;
            bVissible = Foot_Visible_Right[4].ItemRightSee;
            for (int i = 0; i < 5; i++)
            {
                Foot_Collection_G[i].ItemRightSee = bVissible;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 1, 0);
            }
            count += 5;

            // A2, W4, G5 and H9 take ids 25 to 28, in the same order as the left handler.
            bVissible = Foot_Visible_Right[3].ItemRightSee;
            Foot_Collection_A[2].ItemRightSee = bVissible;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 1, 0);
            count += 1;

            bVissible = Foot_Visible_Right[1].ItemRightSee;
            Foot_Collection_W[4].ItemRightSee = bVissible;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 1, 0);
            count += 1;

            bVissible = Foot_Visible_Right[4].ItemRightSee;
            Foot_Collection_G[5].ItemRightSee = bVissible;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 1, 0);
            count += 1;

            bVissible = Foot_Visible_Right[2].ItemRightSee;
            Foot_Collection_H[9].ItemRightSee = bVissible;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 1, 0);
            count += 1;

            bVissible = Foot_Visible_Right[0].ItemRightSee;
            for (int i = 5; i < 10; i++)
            {
                Foot_Collection_L[i].ItemRightSee = bVissible;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i - 5, iVissible, 1, 0);
            }
            count += 5;

            bVissible = Foot_Visible_Right[0].ItemRightSee;
            for (int i = 10; i < 13; i++)
            {
                Foot_Collection_L[i].ItemRightSee = bVissible;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i - 10, iVissible, 1, 0);
            }
            count += 3;

            bVissible = Foot_Visible_Right[1].ItemRightSee;
            // The fourth argument is 1 only for W[9], id 41.
            for (int i = 5; i < 10; i++)
            {
                Foot_Collection_W[i].ItemRightSee = bVissible;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i - 5, iVissible, 1, i == 9 ? 1 : 0);
            }
            count += 5;

            bVissible = Foot_Visible_Right[4].ItemRightSee;
            for (int i = 0; i < 3; i++)
            {
                Foot_Collection_G[6 + i].ItemRightSee = bVissible;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 1, 0);
            }
            count += 3;
        }

        #endregion

        /// <summary>
        /// Highlight ids follow the same layout as the visibility calls. L rows 0-4 are ids 0-4.
        /// Rows from 5 on are shifted by 24, so row 5 is id 29 and row 12 is id 36.
        /// </summary>
        private void gvFoot_L_SelectionChanged(object sender, UXGridViewSelectionChangedEventArgs e)
        {
            if (gvFoot_L.SelectedIndex < 5)
                App.mylsrSdk.SetMeasurementHighlight(gvFoot_L.SelectedIndex);
            else
                App.mylsrSdk.SetMeasurementHighlight(gvFoot_L.SelectedIndex + 29 - 5);
 
        }

        private void gvFoot_W_SelectionChanged(object sender, UXGridViewSelectionChangedEventArgs e)
        {
            // W4 is id 26, giving 4 + 22. Rows 0-3 are ids 5-8. Rows 5-9 are ids 37-41, giving 5 +
            // 32 = 37.
            if (gvFoot_W.SelectedIndex == 4)
                App.mylsrSdk.SetMeasurementHighlight(gvFoot_W.SelectedIndex + 22);
            else if (gvFoot_W.SelectedIndex < 4)
                App.mylsrSdk.SetMeasurementHighlight(gvFoot_W.SelectedIndex + 5);
            else
                App.mylsrSdk.SetMeasurementHighlight(gvFoot_W.SelectedIndex + 37 - 5);

        }

        private void gvFoot_H_SelectionChanged(object sender, UXGridViewSelectionChangedEventArgs e)
        {
            // H9 is id 28, giving 9 + 19. Rows 0-8 are ids 9-17.
            if (gvFoot_H.SelectedIndex == 9)
                App.mylsrSdk.SetMeasurementHighlight(gvFoot_H.SelectedIndex + 19);
            else
                App.mylsrSdk.SetMeasurementHighlight(gvFoot_H.SelectedIndex + 9);
        }

        private void gvFoot_A_SelectionChanged(object sender, UXGridViewSelectionChangedEventArgs e)
        {
            // A2 is id 25, giving 2 + 23. Rows 0-1 are ids 18-19.
            if (gvFoot_A.SelectedIndex == 2)
                App.mylsrSdk.SetMeasurementHighlight(gvFoot_A.SelectedIndex + 23);
            else
                App.mylsrSdk.SetMeasurementHighlight(gvFoot_A.SelectedIndex + 18);
        }

        private void gvFoot_G_SelectionChanged(object sender, UXGridViewSelectionChangedEventArgs e)
        {
            // G rows 0-4 are ids 20-24. G5 is id 27, giving 5 + 22. Rows 6-8 are ids 42-44, giving
            // 6 + 36 = 42.
            if (gvFoot_G.SelectedIndex < 6)
            {
                if (gvFoot_G.SelectedIndex == 5)
                    App.mylsrSdk.SetMeasurementHighlight(gvFoot_G.SelectedIndex + 22);
                else
                    App.mylsrSdk.SetMeasurementHighlight(gvFoot_G.SelectedIndex + 20);
            }
            else
                App.mylsrSdk.SetMeasurementHighlight(gvFoot_G.SelectedIndex + 36);
        }

        private void UXGridView_LostFocus(object sender, RoutedEventArgs e)
        {
            // -1 is passed to the SDK when any measurement grid loses focus.
            App.mylsrSdk.SetMeasurementHighlight(-1);
        }

        /// <summary>
        /// Re-sends the visibility of every measurement from its own per-item flag, not just the
        /// item that was clicked. This uses side argument 0 and the same id order as
        /// Foot_LeftSee_Clicked.
        /// </summary>
        private void ItemLeftSee_Clicked(object sender, RoutedEventArgs e)
        {
            int count = 0;
            int iVissible = 0;
            bool bVissible = false;
            for (int i = 0; i < 5; i++)
            {
                bVissible = Foot_Collection_L[i].ItemLeftSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 0, 0);
            }
            count += 5;
            for (int i = 0; i < 4; i++)
            {
                bVissible = Foot_Collection_W[i].ItemLeftSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 0, 0);
            }
            count += 4;
            for (int i = 0; i < 9; i++)
            {
                bVissible = Foot_Collection_H[i].ItemLeftSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 0, 0);
            }
            count += 9;
            for (int i = 0; i < 2; i++)
            {
                bVissible = Foot_Collection_A[i].ItemLeftSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 0, 0);
            }
            count += 2;
            for (int i = 0; i < 5; i++)
            {
                bVissible = Foot_Collection_G[i].ItemLeftSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 0, 0);
            }
            count += 5;

            // A2, W4, G5 and H9 take ids 25 to 28, in that order.
            bVissible = Foot_Collection_A[2].ItemLeftSee;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 0, 0);
            count += 1;

            bVissible = Foot_Collection_W[4].ItemLeftSee;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 0, 0);
            count += 1;

            bVissible = Foot_Collection_G[5].ItemLeftSee;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 0, 0);
            count += 1;

            bVissible = Foot_Collection_H[9].ItemLeftSee;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 0, 0);
            count += 1;

            // L5-9 maps to ids 29-33, L10-12 to ids 34-36, W5-9 to ids 37-41 and G6-8 to ids
            // 42-44.
            for (int i = 5; i < 10; i++)
            {
                bVissible = Foot_Collection_L[i].ItemLeftSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i - 5, iVissible, 0, 0);
            }
            count += 5;

            for (int i = 10; i < 13; i++)
            {
                bVissible = Foot_Collection_L[i].ItemLeftSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i - 10, iVissible, 0, 0);
            }
            count += 3;

            for (int i = 5; i < 10; i++)
            {
                bVissible = Foot_Collection_W[i].ItemLeftSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i - 5, iVissible, 0, i == 9 ? 1 : 0);
            }
            count += 5;

            for (int i = 0; i < 3; i++)
            {
                bVissible = Foot_Collection_G[6 + i].ItemLeftSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 0, 0);
            }
            count += 3;

        }

        /// <summary>
        /// Right-foot counterpart of ItemLeftSee_Clicked, using side argument 1. The id order must
        /// match.
        /// </summary>
        private void ItemRightSee_Clicked(object sender, RoutedEventArgs e)
        {
            int count = 0;
            int iVissible = 0;
            bool bVissible = false;
            for (int i = 0; i < 5; i++)
            {
                bVissible = Foot_Collection_L[i].ItemRightSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 1, 0);
            }
            count += 5;
            for (int i = 0; i < 4; i++)
            {
                bVissible = Foot_Collection_W[i].ItemRightSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 1, 0);
            }
            count += 4;
            for (int i = 0; i < 9; i++)
            {
                bVissible = Foot_Collection_H[i].ItemRightSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 1, 0);
            }
            count += 9;
            for (int i = 0; i < 2; i++)
            {
                bVissible = Foot_Collection_A[i].ItemRightSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 1, 0);
            }
            count += 2;
            for (int i = 0; i < 5; i++)
            {
                bVissible = Foot_Collection_G[i].ItemRightSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 1, 0);
            }
            count += 5;

            bVissible = Foot_Collection_A[2].ItemRightSee;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 1, 0);
            count += 1;

            bVissible = Foot_Collection_W[4].ItemRightSee;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 1, 0);
            count += 1;

            bVissible = Foot_Collection_G[5].ItemRightSee;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 1, 0);
            count += 1;

            bVissible = Foot_Collection_H[9].ItemRightSee;
            iVissible = bVissible ? 1 : 0;
            App.mylsrSdk.SetMeasurementVisible(count, iVissible, 1, 0);
            count += 1;

            for (int i = 5; i < 10; i++)
            {
                bVissible = Foot_Collection_L[i].ItemRightSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i - 5, iVissible, 1, 0);
            }
            count += 5;

            for (int i = 10; i < 13; i++)
            {
                bVissible = Foot_Collection_L[i].ItemRightSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i - 10, iVissible, 1, i == 12 ? 1 : 0);
            }
            count += 3;

            for (int i = 5; i < 10; i++)
            {
                bVissible = Foot_Collection_W[i].ItemRightSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i - 5, iVissible, 1, i == 9 ? 1 : 0);
            }
            count += 5;

            for (int i = 0; i < 3; i++)
            {
                bVissible = Foot_Collection_G[6 + i].ItemRightSee;
                iVissible = bVissible ? 1 : 0;
                App.mylsrSdk.SetMeasurementVisible(count + i, iVissible, 1, 0);
            }
            count += 3;
        }

        private void UpBtnLeft_Click(object sender, RoutedEventArgs e)
        {
            // The first argument selects the side, 0 or 1, the same as the visibility calls. The
            // second argument is a step of +1 or -1 applied by the SDK.
            App.mylsrSdk.ChangeShoeSizeDelta(0, 1);
        }

        private void DownBtnLeft_Click(object sender, RoutedEventArgs e)
        {
            App.mylsrSdk.ChangeShoeSizeDelta(0, -1);
        }

        private void UpBtnRight_Click(object sender, RoutedEventArgs e)
        {
            App.mylsrSdk.ChangeShoeSizeDelta(1, 1);
        }
        private void DownBtnRight_Click(object sender, RoutedEventArgs e)
        {
            App.mylsrSdk.ChangeShoeSizeDelta(1, -1);
        }

        private void RealColorSelect_Click(object sender, RoutedEventArgs e)
        {
            // Events that fire before _bInit is set are ignored. _Busy stops a click from being
            // handled again while a setting is being written.
            if (!_bInit) return;
            if (_Busy) return;
            _Busy = true;

            // CheckedState is a nullable bool. Anything other than true, including an
            // indeterminate state, sends 0.
            if (((UXToggleButton)RealColorSelect).CheckedState == true)
            {
                App.mylsrSdk.SetSetting(14, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(14, 0);
            }

            _Busy = false;
        }

        private void BtnFlip_Click(object sender, RoutedEventArgs e)
        {
            // The flip is applied only after the user confirms in the dialog.
            MyDialogBox dlg = new MyDialogBox();
            dlg.Owner = this;
            dlg.WarnText.Text = MainWindow.LanguageConverter.Convert((int)LngID.CheckWhenFlipFoot);
            dlg.BtnOk.Content = MainWindow.LanguageConverter.Convert((int)LngID.Yes);
            dlg.BtnCancel.Content = MainWindow.LanguageConverter.Convert((int)LngID.No);
            if (dlg.ShowDialog() == false)
            {
                return;
            }

            // FlipLRFoot is always called with 1 here.
            App.mylsrSdk.FlipLRFoot(1);
        }

        private void Scanmenu6_Click(object sender, ISRoutedEventArgs e)
        {
            // The scan view and analysis view menus pass their menu number straight to the SDK as
            // the view index.
            App.mylsrSdk.Scan3DViews(6);
        }

        private void Scanmenu7_Click(object sender, ISRoutedEventArgs e)
        {
            App.mylsrSdk.Scan3DViews(7);
        }

        private void menu6_Click(object sender, ISRoutedEventArgs e)
        {
            App.mylsrSdk.AnalyzeViews(6);
        }

        private void menu7_Click(object sender, ISRoutedEventArgs e)
        {
            App.mylsrSdk.AnalyzeViews(7);
        }

        private void BtnOptional_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit) return;
            // Each click toggles the popup open or closed. The popup cannot open before
            // initialization.
            OptionalDlg.IsOpen = (OptionalDlg.IsOpen == false ? true : false);
        }

        private void OptionalClosePopup_Click(object sender, RoutedEventArgs e)
        {
            OptionalDlg.IsOpen = false;
        }

        private void LaserExpAllowSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!_bInit) return;
            // The slider's double value is truncated toward zero before it is sent. For example,
            // 12.9 is sent as 12.
            int value = (int)LaserExpAllowSlider.Value;
            App.mylsrSdk.SetSetting(30, value);
        }

        private void ColorExpAllowSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!_bInit) return;
            int value = (int)ColorExpAllowSlider.Value;
            App.mylsrSdk.SetSetting(31, value);
        }

        /// <summary>
        /// Writing setting 40 can change the values of settings 30 and 31, so both are read back
        /// and pushed into their sliders. _Busy does not suppress the slider ValueChanged handlers.
        /// Setting a slider's value here therefore writes the value just read straight back to the
        /// SDK.
        /// </summary>
        private void cbxObjectExp_SelectionChanged(object sender, Intersoft.Client.Framework.SelectionChangedEventArgs e)
        {
            if (!_bInit) return;
            if (_Busy) return;
            _Busy = true;

            int value = cbxObjectExp.SelectedIndex;
            int key = 40;
            App.mylsrSdk.SetSetting(key, value);

            key = 30;
            int outvalue = 0;
            // The first argument of GetSetting is 0 for both reads.
            App.mylsrSdk.GetSetting(0, key, out outvalue);

            LaserExpAllowSlider.Value = outvalue;

            key = 31;
            App.mylsrSdk.GetSetting(0, key, out outvalue);

            ColorExpAllowSlider.Value = outvalue;

            _Busy = false;
        }

        private void OptionalSelect1_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit) return;
            if (_Busy) return;
            _Busy = true;
            int key = 18;
            // Each optional checkbox writes 1 or 0 to its own setting key, numbered 18 to 23 for
            // OptionalSelect1 to OptionalSelect6. It also shows or collapses the matching Vis
            // element from the same CheckedState.
            if (OptionalSelect1.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(key, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(key, 0);
            }

            // Collapsed, not Hidden, so the element takes up no layout space when it is off.
            Vis1.Visibility = (OptionalSelect1.CheckedState == true ? Visibility.Visible : Visibility.Collapsed);
            _Busy = false;
        }

        private void OptionalSelect2_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit) return;
            if (_Busy) return;
            _Busy = true;
            int key = 19;
            if (OptionalSelect2.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(key, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(key, 0);
            }

            Vis2.Visibility = (OptionalSelect2.CheckedState == true ? Visibility.Visible : Visibility.Collapsed);
            _Busy = false;
        }

        private void OptionalSelect3_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit) return;
            if (_Busy) return;
            _Busy = true;
            int key = 20;
            if (OptionalSelect3.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(key, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(key, 0);
            }

            Vis3.Visibility = (OptionalSelect3.CheckedState == true ? Visibility.Visible : Visibility.Collapsed);
            _Busy = false;
        }

        private void OptionalSelect4_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit) return;
            if (_Busy) return;
            _Busy = true;
            int key = 21;
            if (OptionalSelect4.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(key, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(key, 0);
            }

            Vis4.Visibility = (OptionalSelect4.CheckedState == true ? Visibility.Visible : Visibility.Collapsed);
            _Busy = false;
        }

        private void OptionalSelect5_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit) return;
            if (_Busy) return;
            _Busy = true;
            int key = 22;
            if (OptionalSelect5.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(key, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(key, 0);
            }

            Vis5.Visibility = (OptionalSelect5.CheckedState == true ? Visibility.Visible : Visibility.Collapsed);
            _Busy = false;
        }

        private void OptionalSelect6_Click(object sender, RoutedEventArgs e)
        {
            if (!_bInit) return;
            if (_Busy) return;
            _Busy = true;
            int key = 23;
            if (OptionalSelect6.CheckedState == true)
            {
                App.mylsrSdk.SetSetting(key, 1);
            }
            else
            {
                App.mylsrSdk.SetSetting(key, 0);
            }

            Vis6.Visibility = (OptionalSelect6.CheckedState == true ? Visibility.Visible : Visibility.Collapsed);
            _Busy = false;
        }
    }
}
