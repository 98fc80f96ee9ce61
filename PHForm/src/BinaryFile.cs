/*
 * Saves and loads a list of strings as a BinaryFormatter stream, wrapping each string in a
 * SeBinaryData object and storing the wrappers as a List<object>. The strings to save come from
 * the static RawData list, which every instance shares, while loaded strings are handed back
 * through an out parameter and are not put into RawData. Both paths report their outcome as
 * FILERES codes instead of throwing. Loading passes every type name in the stream through a binder
 * that accepts only a few types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace PHForm
{
    public class BinaryFile
    {

        /// <summary>
        /// SaveFile returns SUCCEEDED or FILE_SAVE_FAILED; LoadFile returns SUCCEEDED,
        /// FILE_NOT_EXIST, FILE_BROKEN or FILE_UNOPENED.
        /// </summary>
        public enum FILERES
        {
            SUCCEEDED,
            FILE_NOT_EXIST,
            FILE_BROKEN,
            FILE_UNOPENED,
            FILE_SAVE_FAILED,
            FILE_EXIST,
            FILE_SETING_FAILE,
        }

        /// <summary>
        /// Static, so the data written by WriteBinaryData is the same for every BinaryFile
        /// instance; RawData replaces it as a whole.
        /// </summary>
        private static List<string> rawdata = new List<string>();

        /// <summary>
        /// 読み込み時に許可する型を制限する
        /// </summary>
        private sealed class RawDataBinder : SerializationBinder
        {
            /// <summary>
            /// Resolves the names to a type without throwing, then accepts it only if it is
            /// List&lt;object&gt;, string, or a type defined in the same assembly as BinaryFile.
            /// Any other type, or a name that cannot be resolved, throws SerializationException,
            /// which LoadFile reports as FILE_BROKEN.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type != null
                    && (type == typeof(List<object>)
                        || type == typeof(string)
                        || type.Assembly == typeof(BinaryFile).Assembly))
                {
                    return type;
                }
                throw new SerializationException("Unexpected type: " + typeName);
            }
        }

        /// <summary>
        /// Wraps the RawData strings in order, one SeBinaryData per string; an empty RawData still
        /// writes a file holding an empty list.
        /// </summary>
        public FILERES WriteBinaryData(string path)
        {
            List<object> saveObj = new List<object>();

            for (int i = 0; i < rawdata.Count; i++)
            {
                saveObj.Add(new SeBinaryData(rawdata[i]));
            }
            return SaveFile(saveObj, path);
        }

        private FILERES SaveFile(List<object> ar, string filename)
        {
            // Starts as the failure code so that any exception swallowed by the bare catch leaves
            // FILE_SAVE_FAILED as the result.
            FILERES stat = FILERES.FILE_SAVE_FAILED;
            FileStream fs = null;

            try
            {
                BinaryFormatter bf = new BinaryFormatter();

                //ファイルを上書き
                fs = new FileStream(filename, FileMode.Create);

                //バイナリ形式でシリアル化
                bf.Serialize(fs, ar);

                stat = FILERES.SUCCEEDED;
            }
            catch
            {
            }
            finally
            {
                // Closing in finally releases the file handle whether serialization succeeded or
                // threw.
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
            }
            return stat;
        }
   
        /// <summary>
        /// バイナリ形式のファイルを読み込む
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="stData"></param>
        /// <returns></returns>
        public FILERES LoadFile(string filename, out List<string> stData)
        {
            FileStream fs = null;
            // Assigned before the try so the out parameter is set on every path, even when opening
            // the file throws.
            stData = new List<string>();
            FILERES stat = FILERES.FILE_UNOPENED;

            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Binder = new RawDataBinder();
                fs = new System.IO.FileStream(filename, System.IO.FileMode.Open);
                //シリアル化したオブジェクトを逆シリアル化する
                List<object> obj = (List<object>)bf.Deserialize(fs);
                for (int i = 0; i < obj.Count; i++)
                {
                    // A root object that is not a List<object>, or an element that is not a
                    // SeBinaryData, raises InvalidCastException; the bare catch handles it and the
                    // result is FILE_UNOPENED.
                    stData.Add(((SeBinaryData)obj[i]).str);
                }

                stat = FILERES.SUCCEEDED;
            }
            catch (System.IO.FileNotFoundException)
            {
                stat = FILERES.FILE_NOT_EXIST;
            }
            catch(System.Runtime.Serialization.SerializationException)
            {
                stat = FILERES.FILE_BROKEN;
            }

            catch
            {
                stat = FILERES.FILE_UNOPENED;
            }

            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }

                // On any result other than SUCCEEDED the caller gets an empty list, never a
                // partial one. For example, if the third element fails to cast, the two strings
                // already added are removed.
                if (stat != FILERES.SUCCEEDED)
                    stData.Clear();
            }
            return stat;
        }
        /// <summary>
        /// The setter replaces the shared list. WriteBinaryData reads its Count directly, so it
        /// must not be null when a save runs.
        /// </summary>
        public static List<string> RawData
        {
            get { return rawdata; }
            set { rawdata = value; }
        }

 

    }






}
