namespace VELRIVIA.PL.CAPD
{
    /// <summary>
    /// The screen edge the advisor window is docked to; None means floating.
    /// </summary>
    public enum ScreenEdge
    {
        None,
        Left,
        Right
    }
}
