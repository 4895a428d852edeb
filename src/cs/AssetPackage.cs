namespace cs
{
    /// <summary>
    /// A group of assets loaded together. Loose media files form one package per folder.
    /// </summary>
    public class AssetPackage
    {
    }
}
