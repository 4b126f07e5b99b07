/*
 * Keeps two folder names and a set of entries spread over four parallel lists, and maps them to
 * and from one XML file. The file's path must be set through m_FileName beforehand. Read walks the
 * file node by node: it stores the two folder names and appends each Metakey, Foldername, Filename
 * and Remark value to its own list. Write emits the folder names and then the four values for each
 * index in turn. The i-th item of every list belongs to one entry, so the lists must stay equal in
 * length.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;

namespace CommonCtrlLib
{
    /// <summary>
    /// XML情報ファイルの読み書きを行うクラス
    /// </summary>
    public class ParseMetaKeyData
    {
        // エレメント名の定義
        private const String ELEM_METADATA_INFO = "MetaDataInfo";
        private const String ELEM_DATAFOLDERNAME = "Detafoldername";
        private const String ELEM_STREAMFOLDERNAME = "Streamfoldername";
        private const String ELEM_METAKEY = "Metakey";
        private const String ELEM_FOLDERNAME = "Foldername";
        private const String ELEM_FILENAME = "Filename";
        private const String ELEM_REMARK = "Remark";

        private String DataFolderName;
        private String StreamFolderName;
        private String FileName;

        /// <summary>
        /// Read appends to these lists without clearing them, so reading twice into the same
        /// instance duplicates every entry.
        /// </summary>
        public List<String> m_MetaKeyList = new List<String>();
        public List<String> m_FoldernameList = new List<String>();
        public List<String> m_FilenameList = new List<String>();
        public List<String> m_RemarkList = new List<String>();

        /// <summary>
        /// コンストラクタ
        /// </summary>

        public ParseMetaKeyData()
        {
            m_MetaKeyList = new List<String>();
            m_FoldernameList = new List<String>();
            m_FilenameList = new List<String>();
            m_RemarkList = new List<String>();
        }

        public String m_DataFolderName
        {
            get { return DataFolderName; }
            set { DataFolderName = value; }
        }

        public String m_StreamFolderName
        {
            get { return StreamFolderName; }
            set { StreamFolderName = value; }
        }

        /// <summary>
        /// Write-only path used by both Read and Write. While it is null, Read returns false,
        /// because File.Exists gives false for null.
        /// </summary>
        public String m_FileName
        {
            set { FileName = value; }
        }

        /// <summary>
        /// XMLファイルよりevファイルを読み込む
        /// </summary>
        /// <returns>エラーコード</returns>
        public bool Read( )
        {
            bool status = true;

            if ( !File.Exists( FileName ) ) {
                return false;
            }

            // ファイルを開く
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ConformanceLevel = ConformanceLevel.Document;
            settings.IgnoreWhitespace = true;
            settings.IgnoreComments = true;
            // DTDs may be parsed, but with the resolver set to null no external DTD or entity is
            // fetched.
            settings.ProhibitDtd = false;
            settings.XmlResolver = null;

            XmlReader reader = XmlReader.Create( FileName, settings );

            while ( !reader.EOF ) {
                try {
                    // The MetaDataInfo root matches none of these names and falls to the else
                    // branch. Its Read steps inside the root so that the children are matched
                    // here.
                    if ( reader.IsStartElement( ELEM_DATAFOLDERNAME ) ) {
                        DataFolderName = reader.ReadElementString( ELEM_DATAFOLDERNAME );
                    }
                    else if ( reader.IsStartElement( ELEM_STREAMFOLDERNAME ) ) {
                        StreamFolderName = reader.ReadElementString( ELEM_STREAMFOLDERNAME );
                    }
                    else if ( reader.IsStartElement( ELEM_METAKEY ) ) {
                        // Values are appended in file order, so an item's index comes from how
                        // many same-named elements preceded it, not from the group it sits in.
                        m_MetaKeyList.Add(reader.ReadElementString( ELEM_METAKEY ));
                    }
                    else if ( reader.IsStartElement( ELEM_FOLDERNAME ) ) {
                        m_FoldernameList.Add(reader.ReadElementString( ELEM_FOLDERNAME));
                    }
                    else if ( reader.IsStartElement( ELEM_FILENAME ) ) {
                        m_FilenameList.Add(reader.ReadElementString( ELEM_FILENAME ));
                    }
                    else if ( reader.IsStartElement( ELEM_REMARK ) ) {
                        m_RemarkList.Add(reader.ReadElementString( ELEM_REMARK ));
                    }
                    else {
                        reader.Read();
                    }
                }
                catch {
                    // Values read before the failure stay in the fields and lists.
                    status = false;
                    break;
                }
            }
            reader.Close();

            return status;
        }


        /// <summary>
        /// XMLファイルでevファイルを書き込む
        /// </summary>
        /// <returns>エラーコード</returns>
        public bool Write( )
        {
            bool status = true;

            // The writer is created outside the try, so a failure to open the file propagates to
            // the caller instead of returning false.
            XmlTextWriter writer = new XmlTextWriter( FileName, null );

            try {
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement(ELEM_METADATA_INFO);

                // ファイル設定情報を格納
                writer.WriteElementString( ELEM_DATAFOLDERNAME, DataFolderName );
                writer.WriteElementString( ELEM_STREAMFOLDERNAME, StreamFolderName );

                /// MetaKeyデータ格納
                for (int i = 0; i < m_MetaKeyList.Count; i++ ) {
                    writer.WriteElementString(ELEM_METAKEY, m_MetaKeyList[i]);
                    writer.WriteElementString(ELEM_FOLDERNAME, m_FoldernameList[i]);
                    writer.WriteElementString(ELEM_FILENAME, m_FilenameList[i]);
                    writer.WriteElementString(ELEM_REMARK, m_RemarkList[i]);
                }
                writer.WriteEndDocument();

                writer.Flush();
                writer.Close();
            }
            catch {
                status = false;
            }
            return status;
        }
    }
}
