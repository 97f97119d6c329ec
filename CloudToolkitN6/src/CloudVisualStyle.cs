/*
 * Recolors toolkit controls on one form to match a chosen scheme. SetControlSettings collects the
 * form's child controls whose product name contains "Cloud" into a list kept across calls, then
 * setSettings walks that whole list and applies the colors of SelectedRenderer to each CloudGroup.
 * Changing SelectedRenderer does nothing by itself; SetControlSettings must be called afterwards
 * for the new colors to appear. Entries from earlier calls stay in the list, so later calls walk
 * them again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

namespace CloudToolkitN6
{
    public class CloudVisualStyle
    {
        public enum ControlRenderer
        {
            Black,Blue,Gold,Pink
        }


        /// <summary>
        /// ParentForm Object
        /// </summary>
        private Form parentForm;

        /// <summary>
        /// List of Controls
        /// </summary>
        private List<Control> cloudToolkitControls;


        /// <summary>
        /// Used until a caller picks another scheme.
        /// </summary>
        private ControlRenderer selectedRenderer = ControlRenderer.Black;

        public CloudVisualStyle(Form parentForm)
        {
            this.parentForm = parentForm;
            this.cloudToolkitControls = new List<Control>();
        }

        public ControlRenderer SelectedRenderer
        {
            get { return this.selectedRenderer; }
            // Only stores the choice; no control is recolored here.
            set { this.selectedRenderer = value; }
        }

        public void SetControlSettings()
        {
            // Only direct children of the form are visited; controls nested inside panels or
            // groups are not reached.
            for (int i = 0; i < parentForm.Controls.Count; i++)
            {
                // Control.ProductName comes from the assembly that defines the control's type, so
                // this test selects by assembly, not by the control's own name.
                if (parentForm.Controls[i].ProductName.Contains("Cloud"))
                {
                    cloudToolkitControls.Add(parentForm.Controls[i]);
                }
            }

            setSettings();
        }

        private void setSettings()
        {
            for (int i = 0; i < cloudToolkitControls.Count; i++)
            {

                System.Diagnostics.Debug.WriteLine(cloudToolkitControls[i].ProductName);
                // Dispatches on the type's simple name; any type without a case here, which is
                // every type but CloudGroup, is left unchanged.
                switch (cloudToolkitControls[i].GetType().Name)
                {
                    case "CloudGroup":
                        CloudGroup grp = cloudToolkitControls[i] as CloudGroup;
                        switch (this.selectedRenderer.ToString())
                        {
                            // Black is the only scheme with a dark gray border; the other three
                            // use a white border, and every scheme sets the panel and all four
                            // fill colors to its own color.
                            case "Black":
                                grp.PanelColor = Color.Black;
                                grp.BorderColor = Color.DarkGray;
                                grp.FillColor1 = Color.Black;
                                grp.FillColor2 = Color.Black;
                                grp.FillColor2_1 = Color.Black;
                                grp.FillColor2_2 = Color.Black;
                                break;
                            case "Blue":
                                grp.PanelColor = Color.Blue;
                                grp.BorderColor = Color.White;
                                grp.FillColor1 = Color.Blue;
                                grp.FillColor2 = Color.Blue;
                                grp.FillColor2_1 = Color.Blue;
                                grp.FillColor2_2 = Color.Blue;
                                break;
                            case "Gold":
                                grp.PanelColor = Color.Gold;
                                grp.BorderColor = Color.White;
                                grp.FillColor1 = Color.Gold;
                                grp.FillColor2 = Color.Gold;
                                grp.FillColor2_1 = Color.Gold;
                                grp.FillColor2_2 = Color.Gold;
                                break;
                            case "Pink":
                                grp.PanelColor = Color.Pink;
                                grp.BorderColor = Color.White;
                                grp.FillColor1 = Color.Pink;
                                grp.FillColor2 = Color.Pink;
                                grp.FillColor2_1 = Color.Pink;
                                grp.FillColor2_2 = Color.Pink;
                                break;
                        }
                        break;
                }
            }
         }


    }

}
