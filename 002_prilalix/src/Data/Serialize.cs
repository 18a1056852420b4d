/*
 * Saves and loads objects as UTF-8 XML text in the app's local user folder using XmlSerializer.
 * Both methods swallow every exception. Saving is async void, so callers cannot await it or see
 * whether it failed. Loading returns default(T) on any failure.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.IO;
using Windows.Storage;
using System.Xml.Serialization;
using System.Xml;
using prilalix.Common;

namespace prilalix.Data
{
    public static class Serialize
    {
        public async static void XmlSerialize<T>(T obj, string filename)
        {
            string xmlStr = string.Empty;
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                using (MemoryStream writer = new MemoryStream())
                {
                    xmlSerializer.Serialize(writer, obj);
                    // The serialized bytes are decoded to a string because WriteTextAsync takes
                    // text.
                    xmlStr = Encoding.UTF8.GetString(writer.ToArray(), 0, (int)writer.Length);
                    // ReplaceExisting overwrites any earlier file with the same name.
                    StorageFile newfile = await StoreFolderAccess.LocalUserFolder.CreateFileAsync(filename, CreationCollisionOption.ReplaceExisting);
  
                    await FileIO.WriteTextAsync(newfile, xmlStr);                
                }
            }
            catch (Exception) { 
            }
        }


        public async static Task<T> XmlDeserialize<T>(string filename)
        {
            T obj = default(T);
        try
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));   
            StorageFile file; 
                
         //定义数据文件(并操作)   
              file = await StoreFolderAccess.LocalUserFolder.GetFileAsync(filename);
         //定义读取器(并操作)   
if (file == null)
{
   return default(T);
            }
            using (StreamReader reader = new StreamReader(await file.OpenStreamForReadAsync()))
            {
                {
                        // The whole file is read as text and encoded back to UTF-8 bytes so
                        // XmlReader can parse it from memory.
                        string queryStr = reader.ReadToEnd();
                        using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(queryStr)))
                        {
                    XmlReader reader2 = XmlReader.Create(stream);
                    object queryObj = xmlSerializer.Deserialize(reader2);
                    obj = (T)queryObj;
                        }
                }

            }
        }
    catch (Exception) { }
            return obj;
        }
    }
}
