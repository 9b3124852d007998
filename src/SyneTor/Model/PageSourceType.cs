namespace SyneTor.Model
{
    /// <summary>
    ///  result pages of web searches may contain content that hadn't yet been transformed
    /// </summary>
    public enum PageSourceType : int
    {
        /// <summary>
        /// the result will be stored in a URI
        /// </summary>
        URI,

        /// <summary>
        /// the result will be stored in a html String
        /// </summary>
        HTML
    }
}
