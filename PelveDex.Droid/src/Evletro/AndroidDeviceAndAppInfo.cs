namespace Com.Evletro.Common.Droid.Util
{
    public static class AndroidDeviceAndAppInfo
    {
        /// <summary>The scheme of the links that lead back into the app.</summary>
        public static string AppUriScheme { get; set; }
    }
}
