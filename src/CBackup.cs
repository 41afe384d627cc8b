/*
 * Saves the main form's CAppData as XML in the user application data folder and reads it back at
 * startup. LoadFile deserializes into a fresh CAppData and gives it to the form only when a read
 * succeeds, so a missing or unreadable file leaves the form's defaults in place. SaveFile passes
 * both paths to CFile.FileBackup before writing the current data over the XML file.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using DllShare;

namespace 休憩タイマー
{
    public class CBackup
    {
        //ファイルを復帰する
        internal static void LoadFile(CMainForm Form)
        {
            CAppData RestData = new CAppData();

            bool IsComp = false; //読み込み完了？
            bool IsBackup = false; //BACKUPファイルで再読み込み？

            string SetupDataPath = CApp.GetUserAppDataPath() + "\\SetupData.xml";
            string SetupBakDataPath = CApp.GetUserAppDataPath() + "\\SetupData.xbak";
            // Another pass runs only while no read has completed and IsBackup is true. Both CFile
            // helpers receive IsBackup by reference, and each pass reopens SetupDataPath.
            do
            {
                //xmlファイルが存在しない場合は、BACKUPファイルを確認する
                if (CFile.LoadFileSet(ref IsBackup, SetupDataPath, SetupBakDataPath) == false) break;

                XmlSerializer serializer = new XmlSerializer(typeof(CAppData));

                XmlReaderSettings rs = new XmlReaderSettings();
                // With character checking off, the reader accepts characters outside the XML
                // character range instead of throwing.
                rs.CheckCharacters = false;

                using (System.IO.StreamReader reader = new
                    System.IO.StreamReader(SetupDataPath))
                {
                    using (System.Xml.XmlReader reader2 = System.Xml.XmlReader.Create(reader, rs))
                    {
                        try
                        {
                            // A failure here is caught below, so a damaged file never throws out
                            // of LoadFile.
                            RestData = serializer.Deserialize(reader2) as CAppData;

                            IsComp = true;
                        }
                        catch
                        {
                            //BACKUPファイルを確認する
                            CFile.LoadErrorAction(ref IsBackup, "SetupDataファイル");
                        }
                    }
                }
            }
            while (IsComp == false && IsBackup != false);

            //読み込み完了した場合のみ反映する
            if (IsComp && RestData != null) Form.Data = RestData;

        }

        internal static void SaveFile(CMainForm Form)
        {
            CAppData RestData = Form.Data;

            string SetupDataPath = CApp.GetUserAppDataPath() + "\\SetupData.xml";
            string SetupBakDataPath = CApp.GetUserAppDataPath() + "\\SetupData.xbak";
            CFile.FileBackup(SetupDataPath, SetupBakDataPath);

            XmlSerializer serializer = new XmlSerializer(typeof(CAppData));

            using (System.IO.StreamWriter writer = new
               System.IO.StreamWriter(SetupDataPath))
            {
                //Appインスタンスを、SetupData.xmlファイルにシリアル化する
                serializer.Serialize(writer, RestData);
                writer.Flush();
            }
        }
    }
}
