/*
 * Static helpers that write, read and delete whole files as byte arrays in the application's
 * isolated storage. Each call opens its own store and releases it before returning, so calls share
 * no state beyond the files themselves.
 */
using System.IO.IsolatedStorage;
using System.IO;

namespace SyneTor.Common.DataStorage
{
    public class IsolatedDataStorage
    {
        //Saving to file.
        public static void SaveFile(string fileName, byte[] data)
        {
            using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // Any existing file is removed first, so the new content replaces it completely
                // rather than overwriting part of it.
                if (iso.FileExists(fileName))
                {
                    iso.DeleteFile(fileName);
                }

                using (IsolatedStorageFileStream userFile = new IsolatedStorageFileStream(fileName, FileMode.Create,
                                                             iso))
                {
                    // A null data array throws here, after any old file has already been deleted.
                    userFile.Write(data, 0, data.Length);
                    userFile.Close();
                }

                iso.Dispose();
            }
        }

        //Reading a file
        public static byte[] ReadFromFile(string fileName)
        {
            byte[] content;
            using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // FileMode.Open makes a missing file throw instead of returning null or an empty
                // array.
                IsolatedStorageFileStream userFile = new IsolatedStorageFileStream(fileName, FileMode.Open, iso);
                // The buffer is sized to the whole file, so a 2048-byte file yields a 2048-byte
                // array.
                content = new byte[userFile.Length];
                userFile.Read(content, 0, content.Length);
                userFile.Close();
                iso.Dispose();
            }
            return content;
        }

        /// <summary>
        /// Removing a file
        /// </summary>
        /// <param name="fileName"></param>
        public static void RemoveFile(string fileName)
        {
            using (IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // Removing a name that does not exist does nothing, so callers need not check
                // first.
                if (iso.FileExists(fileName))
                {
                    iso.DeleteFile(fileName);
                }

                iso.Dispose();
            }
        }

    }
}
