namespace cs
{
    /// <summary>
    /// Progress of AssetUpdate, read by Lua in its onStateChanged callback.
    /// </summary>
    public enum EAssetUpdateState
    {
        Invalid = 0,
        Error,
        DownloadNewAPP,
        UpdateAssetBundle,
        Finished,
    }
}
