/*
 * Key strings for the stored user name, password, token and token secret, kept in one place so
 * that writers and readers use the same keys.
 */
namespace SyneTor.InfraStructure.Utilities.DataStorage
{
    public class DataStorageConstants
    {
        public const string UserName = "user_name";
        public const string UserPw = "password";
        public const string Token = "token";
        public const string TokenSecret = "token_secret";
    }
}
