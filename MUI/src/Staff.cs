/*
 * Static helpers that return the running assembly's file path and folder, copy a string, and take
 * the folder part of a path.
 */
using System.IO;
using System.Text;
using System.Reflection;

namespace MUI
{
	/// <summary>
	/// 雑務
	/// </summary>
	internal class Staff
	{
		public Staff()
		{
		}

		/// <summary>
		/// このアセンブリのフォルダを返す
		/// </summary>
		public static string GetMyFolder()
		{
			string myPath = GetMyPath();
			return Path.GetDirectoryName( myPath );
		}

		/// <summary>
		/// このアセンブリのパスを返す
		/// </summary>
		public static string GetMyPath()
		{
			Assembly m = Assembly.GetExecutingAssembly();
			return m.Location;
		}
	
		/// <summary>
		/// charをStringBuilderに変換
		/// </summary>
		public static string MakeString( string src )
		{
			// A null src throws here when Length is read; otherwise the result equals src.
			StringBuilder s = new StringBuilder(src, src.Length );
			return s.ToString();
		}
	
		/// <summary>
		/// Folderパスを返す
		/// </summary>
		public static string GetFolderPath( string src )
		{
			return Path.GetDirectoryName( src );
		}
	}
}
