namespace SolraRel.GUI
{
    /// <summary>
    /// Denotes various shades of a color 
    /// </summary>
    public enum KMLColorShades
    {
        /// <summary>
        /// Shade1 is 0, the default value, Shade2 is 1 and Shade3 is 2.
        /// </summary>
        Shade1,
        Shade2,
        Shade3
    }

  
}
