using System;
using System.Windows.Forms;
using FreeImageAPI;

namespace IXTENOR
{
    /// <summary>
    /// Offers the eight output depths that IXTENOR.InitaliseValidFormat probed, enabling those
    /// that the chosen save format wrote.
    /// </summary>
    public partial class Advanced : Form
    {
        private readonly RadioButton[] mDepthButtons;

        private readonly FREE_IMAGE_COLOR_DEPTH[] mDepths = (FREE_IMAGE_COLOR_DEPTH[])Enum.GetValues(typeof(FREE_IMAGE_COLOR_DEPTH));

        /// <param name="validDepths">The probe's flags for the save format; depth slot i - 3 is flag i - 3.</param>
        public Advanced(bool[] validDepths, FREE_IMAGE_COLOR_DEPTH current)
        {
            InitializeComponent();
            mDepthButtons = new[] { radio1, radio4, radio8, radio16555, radio16565, radio24, radio32, radio48 };
            for (int i = 0; i < mDepthButtons.Length; i++)
            {
                mDepthButtons[i].Enabled = validDepths[i];
                mDepthButtons[i].Checked = mDepths[i + 3] == current;
            }
        }

        /// <summary>
        /// The depth picked, or FICD_AUTO when the dialog was cancelled or nothing was picked.
        /// </summary>
        public FREE_IMAGE_COLOR_DEPTH GetPixelFormat()
        {
            if (DialogResult == DialogResult.OK)
            {
                for (int i = 0; i < mDepthButtons.Length; i++)
                {
                    if (mDepthButtons[i].Checked)
                    {
                        return mDepths[i + 3];
                    }
                }
            }
            return FREE_IMAGE_COLOR_DEPTH.FICD_AUTO;
        }
    }
}
