/*
 * Contract for upgrading data at a path from FromVersion to ToVersion, with DoUpgrade returning a
 * bool.
 */
namespace Sherpa.Data.Migrations
{
    public interface ISchemaMigration
    {
        int FromVersion { get; }
        int ToVersion { get; }
        bool DoUpgrade(string path);
    }
}
