/*
 * Walks every folder in m_SerachFolderList recursively, runs CreateMetaKey on each .avi file it
 * finds and gathers the results into four parallel lists. It then hands those lists, with the data
 * and stream folder names, to ParseMetaKeyData and writes them to an XML file in the save folder.
 * CreateSourceInfo is the entry point: it calls SerachFolder for each root, which recurses and
 * calls CreateFileInfo for each folder. Only after every root succeeds does it copy the lists and
 * call Write. Callers fill m_SerachFolderList and set m_DataFolderName and m_StreamFolderName
 * before calling it.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace CommonCtrlLib
{
    public class MetaKeyInfomation
    {
        /// <summary>
        /// MetaKeyList, FolderNameList, FileNameList and RemarkList grow together: each .avi file
        /// that CreateMetaKey handles adds exactly one entry to each, so index i refers to the same
        /// file in all four. Nothing here clears them after construction, so a second
        /// CreateSourceInfo call on the same instance adds the first call's files again.
        /// </summary>
        List<String> MetaKeyList = new List<String>();
        String EncoderPCName;
        String SaveFolderName;
        String DataFolderName;
        String StreamFolderName;

        List<String> FolderNameList = new List<String>();
        List<String> FileNameList = new List<String>();
        List<String> RemarkList = new List<String>();

        /// <summary>
        /// Root folders to scan; if the list is empty, CreateSourceInfo returns false without
        /// writing anything.
        /// </summary>
        public List<String> m_SerachFolderList = new List<String>();

        /// <summary>
        /// 指定された保存フォルダとエンコーダPC名でインスタンスを作る
        /// </summary>
        /// <param name="SaveFolder">保存フォルダ</param>
        /// <param name="EncoderPC">保存用のPC名</param>
        public MetaKeyInfomation(string SaveFolder, string EncoderPC)
        {
            m_SerachFolderList = new List<String>();
            MetaKeyList = new List<String>();
            FolderNameList = new List<String>();
            FileNameList = new List<String>();
            RemarkList = new List<String>();

            EncoderPCName = EncoderPC;
            SaveFolderName = SaveFolder;
        }

        /// <summary>
        /// 検索元のData Folderを設定する
        /// </summary>
        public String m_DataFolderName
        {
            set { DataFolderName = value; }
            get { return DataFolderName; }
        }

        /// <summary>
        /// 検索元のStreaming Folderを設定する
        /// </summary>
        public String m_StreamFolderName
        {
            set { StreamFolderName = value; }
            get { return StreamFolderName; }
        }

        /// <summary>
        /// 保存ファイルを作成する。
        /// 
        /// 作成手順
        /// (1)m_SerachFolderListに設定されているフォルダから
        /// 　 以下のフォルダを検索し.aviファイルの情報を取得する
        /// 　 SerachFolder()
        /// 　 CreateFileInfo()
        /// (2)取得した情報からMetaKeyを作成する
        /// 　　ParseMetaKeyData
        /// </summary>
        /// <returns></returns>
        public Boolean CreateSourceInfo()
        {
            //----------------------------------------------
            // 変数定義
            //----------------------------------------------
            Boolean ReturnValue = true;

            //----------------------------------------------
            // アライアンスメタ情報ファイルの作成
            //----------------------------------------------
            if (EncoderPCName != null)
            {
                // The collected data is copied into MetaKeyData only after every root folder scan
                // has returned true. The first failing root stops the loop, so later roots are not
                // scanned and no file is written.
                ParseMetaKeyData MetaKeyData = new ParseMetaKeyData();
                //----------------------------------------------
                // 検索は、リストのフォルダすべてに対し行う。
                //----------------------------------------------
                if (m_SerachFolderList.Count > 0)
                {
                    foreach (String RootfolderName in m_SerachFolderList)
                    {
                        if (SerachFolder(RootfolderName) == false)
                        {
                            ReturnValue = false;
                            break;
                        }
                    }
                    if (ReturnValue == true)
                    {
                        //----------------------------------------------
                        // リストに記憶したファイル情報をすべて
                        // ← MetaKeyDataに展開し保存する。
                        //----------------------------------------------
                        MetaKeyData.m_DataFolderName = DataFolderName;
                        MetaKeyData.m_StreamFolderName = StreamFolderName;
                        // The copies keep the list order, so ParseMetaKeyData receives entry i of
                        // each list for the same file.
                        foreach (String MetaKey in MetaKeyList)
                        {
                            MetaKeyData.m_MetaKeyList.Add(MetaKey);
                        }
                        foreach (String FolderName in FolderNameList)
                        {
                            MetaKeyData.m_FoldernameList.Add(FolderName);
                        }
                        foreach (String FileName in FileNameList)
                        {
                            MetaKeyData.m_FilenameList.Add(FileName);
                        }
                        foreach (String Remark in RemarkList)
                        {
                            MetaKeyData.m_RemarkList.Add(Remark);
                        }
                        // Dots in the PC name become underscores, and the field itself keeps the
                        // changed value; for example, a save folder Out and a PC name PC.A give
                        // Out\PC_A_MetaData.xml.
                        EncoderPCName = EncoderPCName.Replace('.', '_');
                        MetaKeyData.m_FileName = SaveFolderName + "\\" + EncoderPCName + "_MetaData.xml";
                        // A false result from Write makes the whole call return false even though
                        // the scan succeeded.
                        if(MetaKeyData.Write()==false)
                        {
                            ReturnValue = false;
                        }
                    }
                }
                else
                {
                    ReturnValue = false;
                }
            }
            else
            {
                // Without an encoder PC name no output file name can be built, so nothing is
                // scanned.
                ReturnValue = false;
            }
            return ReturnValue;
        }

        /// <summary>
        /// フォルダから情報取得
        /// 再帰処理
        /// </summary>
        /// <param name="RootfolderName">検索フォルダ</param>
        Boolean SerachFolder(String RootfolderName)
        {
            Boolean flg = true;
            DirectoryInfo rootdi = null;
            // An empty name, or a folder that does not exist, is skipped and still counts as
            // success.
            if (RootfolderName.Length > 0)
            {
                rootdi = new DirectoryInfo(RootfolderName);

                // フォルダ存在チェック
                if (rootdi.Exists)
                {
                    //----------------------------------------------
                    // 検索フォルダ配下にフォルダがあるか？
                    //----------------------------------------------
                    String[] SubFolderNames = Directory.GetDirectories(RootfolderName);
                    // A folder with no subfolders only needs its own files read.
                    if (SubFolderNames.Length == 0)
                    {
                        // 無し
                        if (CreateFileInfo(rootdi) == false)
                        {
                            flg = false;
                        }
                    }
                    else
                    {
                        //----------------------------------------------
                        // 検索フォルダの下にフォルダがあれば
                        // ← 検索はそのフォルダに対し再帰的に呼び出す
                        //----------------------------------------------
                        foreach (String FolderName in SubFolderNames)
                        {
                            // Subfolders are searched before the folder's own files, so for a root
                            // R with one subfolder A, A's .avi entries come before R's in the
                            // lists.
                            SerachFolder(FolderName);
                        }

                        //----------------------------------------------
                        // 検索フォルダにファイルがあるか？
                        //----------------------------------------------
                        if (CreateFileInfo(rootdi) == false)
                        {
                            flg = false;
                        }
                    }
                }
            }

            return (flg);
        }

        /// <summary>
        /// ファイル情報取得
        /// 引数で渡すフォルダのファイル一覧を取得し
        /// 必要な情報をリストに記憶する。
        /// </summary>
        /// <param name="di">フォルダ情報</param>
        Boolean CreateFileInfo(DirectoryInfo di)
        {
            Boolean IsSucceeded = true;
            // The extension is lowered before the comparison, so clip.AVI and clip.avi both match
            // and every other file is ignored.
            String EXTENSION = ".avi";
            String ext = "";
            //----------------------------------------------
            // 検索フォルダ下にあるファイルすべてを取得
            //----------------------------------------------
            FileInfo[] files = di.GetFiles();
            CreateMetaKey cmk;
            // A file whose CreateMetaKey.Create fails adds nothing to the lists but does not stop
            // the loop; the remaining files are still handled and the method returns false at the
            // end.
            foreach (FileInfo fi in files)
            {
                //----------------------------------------------
                // 検索フォルダ下にあるファイルを拡張子で絞込
                //----------------------------------------------
                ext = System.IO.Path.GetExtension(fi.FullName);
                ext = ext.ToLower();
                if (EXTENSION.Equals(ext))
                {
                    cmk = new CreateMetaKey();
                    cmk.m_SourceFileName = fi.FullName;
                    if (cmk.Create())
                    {
                        // m_MetaKeyData is read only after Create has returned true, and every
                        // file starts with an empty remark.
                        MetaKeyList.Add(cmk.m_MetaKeyData);
                        FolderNameList.Add(fi.DirectoryName);
                        FileNameList.Add(fi.Name);
                        RemarkList.Add("");
                    }
                    else
                    {
                        IsSucceeded = false;
                    }
                    // Dispose is called whether Create succeeded or not, before the next file gets
                    // a new instance.
                    cmk.Dispose();
                }
            }
            return (IsSucceeded);
        }

    }
}
