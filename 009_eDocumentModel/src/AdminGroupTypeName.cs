namespace eDocument.Model
{
    /// <summary>
    /// Ids of the admin group types.
    /// </summary>
    public static class AdminGroupTypeName
    {
        /// <summary>
        /// The ordinary groups whose members share the group's permissions.
        /// </summary>
        public const string COMMON_ADMIN_GROUP_GUID = "5b7c5e0a-2f1d-4c8e-9a63-0d4e8f1b2c31";
    }
}
