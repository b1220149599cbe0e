/*
 * Declares an asynchronous lookup that returns one text field from a named table, matched on
 * another field.
 */
using System.Threading.Tasks;

namespace Zenlaria.Database.Repository
{
    public interface ICommonRepository
    {
        Task<string> GetFieldValue(string table, string compareField, object compareValue, string dataTextField);
    }
}
