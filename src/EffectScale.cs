/*
 * Base for resizing effects: sets their order to EffectOrder.Start and holds a read-only PPI given
 * by derived constructors.
 */
namespace IXTENOR
{
    public abstract class EffectScale : Effect
    {
        private int mPpi;

        public EffectScale()
        {
            mOrder = EffectOrder.Start;
        }

        public int PPI
        {
            get { return mPpi; }
        }

        protected EffectScale(int ppi) : this()
        {
            mPpi = ppi;
        }
    }
}
