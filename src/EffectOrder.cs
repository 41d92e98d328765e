namespace IXTENOR
{
    /// <summary>
    /// When an effect runs; Effect.CompareTo subtracts these values, so Start sorts first.
    /// </summary>
    public enum EffectOrder
    {
        Start,
        Middle,
        End
    }
}
