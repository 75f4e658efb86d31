/*
 * Records a file path with the time it was last opened; the name, folder and existence properties
 * are computed from the path on each read.
 */
namespace RenvaRex.Classes
{
	using System;
	using System.IO;

	public class LastOpenedFile
    {
		#region " Constructors "
		public LastOpenedFile() : base()
        {
		}

		public LastOpenedFile(string path, DateTime lastDateTime) : this()
        {
			this._filePath = path;
			this._lastDateTime = lastDateTime;
		}
		#endregion

		#region " Properties "
		private DateTime _lastDateTime = DateTime.MinValue;
		public DateTime LastDateTime
        {
			get
            {
				return _lastDateTime;
			}
			set
            {
				this._lastDateTime = value;
			}
		}

		private string _filePath = string.Empty;
		public string FilePath
        {
			get
            {
				return _filePath;
			}
			set
            {
				this._filePath = value;
			}
		}
		/// <summary>
		/// Path.GetFileNameWithoutExtension drops folder and extension, e.g. "C:\x\site.xml" gives
		/// "site".
		/// </summary>
		public string FileName
        {
			get
            {
				return Path.GetFileNameWithoutExtension(this._filePath);
			}
		}

		public string FolderPath
        {
			get
            {
				return Path.GetDirectoryName(this._filePath);
			}
		}

		public bool Exists
        {
			get
            {
				// An empty or null path counts as missing without touching the file system.
				if (string.IsNullOrEmpty(this._filePath))
                {
					return false;
				}
				else
                {
					return File.Exists(this._filePath);
				}
			}
		}
		#endregion

		#region " Overrides "
		public override string ToString()
        {
			// Year, month and day are joined by dots, then the time with milliseconds after a
			// comma, a space and the full path.
			return this._lastDateTime.ToString("yyyy.MM.dd HH:mm:ss,fff") + " " + this._filePath;
		}
		#endregion
	}
}
