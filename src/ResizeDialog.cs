/*
 * Edits a caller-supplied list of image effects through a dialog that offers either a percentage
 * resize or a pixel-size resize. The constructor loads any existing resize-type effect into the
 * controls and records it for removal. On Apply that recorded effect is removed, one new effect is
 * built from the controls and the list is sorted. The pixel, inch and resolution handlers keep
 * those boxes in step, and the mUpdating flag stops their writes from re-entering each other.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;

#endregion

namespace IXTENOR
{
    public partial class ResizeDialog : Form
    {
        /// <summary>
        /// The caller's list, changed in place by btnApply_Click.
        /// </summary>
        private readonly List<Effect> mCurrentEffects;

        /// <summary>
        /// Effects read in the constructor that Apply removes before adding their replacement, so
        /// the list ends with a single resize effect.
        /// </summary>
        private readonly List<Effect> mDeleteEffects = new List<Effect>(1);

        /// <summary>
        /// Starts true so value changes raised while the form is built are ignored by the guarded
        /// handlers.
        /// </summary>
        private bool mUpdating = true;

        public ResizeDialog(List<Effect> currentEffects)
        {
            mCurrentEffects = currentEffects;

            InitializeComponent();

            EnableControls();

            // From here on, setting control values fires the guarded handlers, so the assignments
            // below also recompute the linked boxes.
            EndUpdating();

            // If no effects exist, just return defaults
            if (currentEffects.Count == 0)
            {
                // With handlers active, udreal_ValueChanged derives pixels: at the default 96 PPI,
                // 6 and 4 inches give 576 by 384 pixels.
                udRealWidth.Value = 6;
                udRealHeight.Value = 4;
                return;
            }

            // Parse Effects for important info
            foreach (var effect in currentEffects)
            {
                var type = effect.GetType();
                // Only subclasses count; a plain EffectScale is not matched.
                if (type.IsSubclassOf(typeof (EffectScale)))
                {
                    var scale = (EffectScale) effect;
                    // PPI is set before the pixel sizes because the PPI handler rewrites the pixel
                    // boxes, and the later assignments then replace those values.
                    udPPI.Value = scale.PPI;
                    if (typeof (EffectResize).Equals(type))
                    {
                        mDeleteEffects.Add(effect);
                        var resize = (EffectResize) effect;
                        // Stored scales are fractions, so 0.5 becomes 50. Because the aspect lock
                        // starts checked, setting X afterwards copies X over Y.
                        udScaleY.Value = (decimal) resize.Y*100;
                        udScaleX.Value = (decimal) resize.X*100;
                        radioPercentage.Checked = true;
                        udRealWidth.Value = 6;
                        udRealHeight.Value = 4;
                    }
                    else if (typeof (EffectConstrainSize).Equals(type))
                    {
                        mDeleteEffects.Add(effect);
                        var resize = (EffectConstrainSize) effect;
                        udpxWidth.Value = resize.Output.Width;
                        udpxHeight.Value = resize.Output.Height;
                        radioSize.Checked = true;
                        // The lock state recorded here decides whether Apply builds a constrained
                        // or a fixed size effect.
                        chkAspectLock.Checked = true;
                    }
                    else if (typeof (EffectFixedSize).Equals(type))
                    {
                        mDeleteEffects.Add(effect);
                        var resize = (EffectFixedSize) effect;
                        udpxWidth.Value = resize.X;
                        udpxHeight.Value = resize.Y;
                        radioSize.Checked = true;
                        chkAspectLock.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        ///     Prevents the controls the Dialog box's controls from
        ///     causing feedback
        /// </summary>
        /// <returns>TRUE when this has aready been called and FALSE when first being called</returns>
        private bool StartUpdating()
        {
            // Returns true if an update is already running, so the calling handler exits instead
            // of feeding back.
            if (mUpdating)
                return true;
            mUpdating = true;
            return false;
        }

        /// <summary>
        ///     Allows feedback from the Dialog box's controls
        /// </summary>
        private void EndUpdating()
        {
            mUpdating = false;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            foreach (var effect in mDeleteEffects)
                mCurrentEffects.Remove(effect);
            // Percentage mode divides by 100, so 50 becomes a 0.5 scale; otherwise the aspect lock
            // picks the effect type.
            if (radioPercentage.Checked)
                mCurrentEffects.Add(new EffectResize((float) (udScaleX.Value/100), (float) (udScaleY.Value/100)));
            else if (chkAspectLock.Checked)
                mCurrentEffects.Add(new EffectConstrainSize((int) udPPI.Value, (int) udpxWidth.Value,
                    (int) udpxHeight.Value));
            else
                mCurrentEffects.Add(new EffectFixedSize((int) udPPI.Value, (int) udpxWidth.Value,
                    (int) udpxHeight.Value));
            mCurrentEffects.Sort();
        }

        private void udpx_ValueChanged(object sender, EventArgs e)
        {
            if (StartUpdating()) return;
            // Inches are pixels divided by PPI, for example 192 pixels at 96 PPI gives 2 inches,
            // floored at the 0.01 minimum of the inch boxes.
            udRealWidth.Value = Math.Max(udpxWidth.Value/udPPI.Value, (decimal) 0.01);
            udRealHeight.Value = Math.Max(udpxHeight.Value/udPPI.Value, (decimal) 0.01);
            EndUpdating();
        }

        private void udreal_ValueChanged(object sender, EventArgs e)
        {
            if (StartUpdating()) return;
            // Pixels are inches times PPI, at least 1, so 6 inches at 96 PPI gives 576.
            udpxWidth.Value = Math.Max(udRealWidth.Value*udPPI.Value, 1);
            udpxHeight.Value = Math.Max(udRealHeight.Value*udPPI.Value, 1);
            EndUpdating();
        }

        private void udppi_ValueChanged(object sender, EventArgs e)
        {
            if (StartUpdating()) return;
            // A PPI change keeps the inch sizes and rescales the pixels, so 6 inches at 300 PPI
            // gives 1800.
            udpxWidth.Value = Math.Max(udRealWidth.Value*udPPI.Value, 1);
            udpxHeight.Value = Math.Max(udRealHeight.Value*udPPI.Value, 1);
            EndUpdating();
        }

        private void radioPercentage_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void EnableControls()
        {
            udScaleX.Enabled = radioPercentage.Checked;
            // Y is editable only when the aspect ratio is unlocked, because the lock copies X into
            // Y.
            udScaleY.Enabled = radioPercentage.Checked && !chkAspectLock.Checked;
            udpxWidth.Enabled = !radioPercentage.Checked;
            udpxHeight.Enabled = !radioPercentage.Checked;
            udPPI.Enabled = !radioPercentage.Checked;
            udRealWidth.Enabled = !radioPercentage.Checked;
            udRealHeight.Enabled = !radioPercentage.Checked;
            // The limit box is never enabled; its check only follows the aspect lock.
            chkLimit.Enabled = false;
        }

        /// <summary>
        ///     Maintains want for aspect ratio to stay fixed
        /// </summary>
        private void chkAspectLock_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAspectLock.Checked)
            {
                udScaleY.Value = udScaleX.Value;
            }
            chkLimit.Checked = chkAspectLock.Checked;
            EnableControls();
        }

        private void udScaleX_ValueChanged(object sender, EventArgs e)
        {
            // Not guarded by mUpdating, so this also runs while the constructor sets values.
            if (chkAspectLock.Checked)
            {
                udScaleY.Value = udScaleX.Value;
            }
        }
    }
}
