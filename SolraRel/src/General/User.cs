namespace SolraRel.General
{
    /// <summary>
    /// The User structure.
    /// </summary>
    struct User
    {
        /// <summary>
        /// A default instance has userId 0 and every string null.
        /// </summary>
        public int userId;
        public string userName;
        public string ItemName;
        public string AccessRight;
    };
}
