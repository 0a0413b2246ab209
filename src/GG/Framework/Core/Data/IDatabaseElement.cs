/*
 * An entry of an AssetDatabase, matched by its Key.
 */
namespace GG.Framework.Core.Data
{
    public interface IDatabaseElement
    {
        string Key { get; }
    }
}
