/*
 * Base class for image effects; CompareTo subtracts the EffectOrder values, so sorting a list runs
 * lower orders first.
 */
using System;
using FreeImageAPI;

namespace IXTENOR
{
    public abstract class Effect : IComparable<Effect>
    {
        protected EffectOrder mOrder = EffectOrder.Middle;

        public int CompareTo(Effect other)
        {
            return (int) mOrder - (int) other.mOrder;
        }

        public abstract void ApplyEffect(ref FIBITMAP dib);
    }
}
