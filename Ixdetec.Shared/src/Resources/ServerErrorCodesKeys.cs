namespace Ixdetec.Shared.Resources
{
    /// <summary>
    /// Class ServerErrorCodes.
    /// </summary>
    public struct ServerErrorCodesKeys
    {
        /// <summary>
        /// Identifies the ServerErrorCodes.auth1 resource.
        /// </summary>
        public const string auth1 = "ServerErrorCodes.auth1";
        /// <summary>
        /// Identifies the ServerErrorCodes.auth3 resource.
        /// </summary>
        public const string auth3 = "ServerErrorCodes.auth3";
        /// <summary>
        /// Identifies the ServerErrorCodes.auth4 resource.
        /// </summary>
        public const string auth4 = "ServerErrorCodes.auth4";
        /// <summary>
        /// Identifies the ServerErrorCodes.auth5 resource.
        /// </summary>
        public const string auth5 = "ServerErrorCodes.auth5";
        /// <summary>
        /// Identifies the ServerErrorCodes.auth6 resource.
        /// </summary>
        public const string auth6 = "ServerErrorCodes.auth6";
        /// <summary>
        /// Identifies the ServerErrorCodes.auth7 resource.
        /// </summary>
        public const string auth7 = "ServerErrorCodes.auth7";
        /// <summary>
        /// Identifies the ServerErrorCodes.uk01 resource.
        /// </summary>
        public const string uk01 = "ServerErrorCodes.uk01";
        /// <summary>
        /// Identifies the ServerErrorCodes.uk02 resource.
        /// </summary>
        public const string uk02 = "ServerErrorCodes.uk02";
        /// <summary>
        /// Identifies the ServerErrorCodes.uk03 resource.
        /// </summary>
        public const string uk03 = "ServerErrorCodes.uk03";
        /// <summary>
        /// Identifies the ServerErrorCodes.uk04 resource.
        /// </summary>
        public const string uk04 = "ServerErrorCodes.uk04";
        /// <summary>
        /// Identifies the ServerErrorCodes.uk05 resource.
        /// </summary>
        public const string uk05 = "ServerErrorCodes.uk05";
        /// <summary>
        /// Identifies the ServerErrorCodes.uk06 resource.
        /// </summary>
        public const string uk06 = "ServerErrorCodes.uk06";
        /// <summary>
        /// Identifies the ServerErrorCodes.uk07 resource.
        /// </summary>
        public const string uk07 = "ServerErrorCodes.uk07";
        /// <summary>
        /// Identifies the ServerErrorCodes.dj01 resource.
        /// </summary>
        public const string dj01 = "ServerErrorCodes.dj01";
        /// <summary>
        /// Identifies the ServerErrorCodes.dj02 resource.
        /// </summary>
        public const string dj02 = "ServerErrorCodes.dj02";
        /// <summary>
        /// Identifies the ServerErrorCodes.ServerError_500 resource.
        /// </summary>
        public const string ServerError_500 = "ServerErrorCodes.ServerError_500";
        /// <summary>
        /// Identifies the ServerErrorCodes.ServerError_405 resource.
        /// </summary>
        public const string ServerError_405 = "ServerErrorCodes.ServerError_405";
        /// <summary>
        /// Identifies the ServerErrorCodes.ServerError_404 resource.
        /// </summary>
        public const string ServerError_404 = "ServerErrorCodes.ServerError_404";
        /// <summary>
        /// Identifies the ServerErrorCodes.ServerError_403 resource.
        /// </summary>
        public const string ServerError_403 = "ServerErrorCodes.ServerError_403";
        /// <summary>
        /// Identifies the ServerErrorCodes.ServerError_401 resource.
        /// </summary>
        public const string ServerError_401 = "ServerErrorCodes.ServerError_401";
        /// <summary>
        /// Identifies the ServerErrorCodes.ServerError_400 resource.
        /// </summary>
        public const string ServerError_400 = "ServerErrorCodes.ServerError_400";
        /// <summary>
        /// Identifies the ServerErrorCodes.General resource.
        /// </summary>
        public const string General = "ServerErrorCodes.General";
    }
}
