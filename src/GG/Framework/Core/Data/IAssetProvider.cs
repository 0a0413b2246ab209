/*
 * Finds the loaded database holding elements of type T.
 */
namespace GG.Framework.Core.Data
{
    public interface IAssetProvider
    {
        AssetDatabase<T> GetDatabaseByElement<T>() where T : IDatabaseElement;
    }
}
