/*
 * Declares no members.
 */
using System.IO.IsolatedStorage;

namespace SyneTor.InfraStructure.Utilities.DataStorage
{
    public class PersistentDataStorageDB
    {
    }
}
