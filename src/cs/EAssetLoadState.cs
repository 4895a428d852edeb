/*
 * Load progress of an AssetObj, held in its LoadState property.
 */
namespace cs
{
    public enum EAssetLoadState
    {
        Invalid,
        Loading,
        Done,
        Error,
    }
}
