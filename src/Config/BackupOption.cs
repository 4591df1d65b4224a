/*
 * Holds one backup's options as an XML-serializable object, each option a property over a private
 * field with a default value. The password stays plain in memory but is written and read only
 * through an encrypted attribute. Equals compares all public properties by reflection, and Clone
 * gives the copy its own overwrite-check object.
 */
using System;
using System.Xml.Serialization;
using System.Reflection;
using TelteLix.KanniBackup.Util;

namespace TelteLix.KanniBackup.Config
{
	public class BackupOption
	{
		private bool fileList = false;
		private CopyErrorAction copyErrorAction = CopyErrorAction.QueryUser;
		private bool autoExec = false;
		private bool logOnToBackupPath = false;
		private bool dustToDustBox = false;
		private bool createSubFolder = false;


		[XmlAttribute]
		public bool CreateSubFolder
		{
			get { return createSubFolder; }
			set { createSubFolder = value; }
		}

		private bool copyAttributes = true;
		[XmlAttribute]
		public bool CopyAttributes
		{
			get { return copyAttributes; }
			set { copyAttributes = value; }
		}
		[XmlAttribute]
		public bool DustToDustBox
		{
			get { return dustToDustBox; }
			set { dustToDustBox = value; }
		}
		[XmlAttribute]
		public bool FileList
		{
			get { return fileList; }
			set { fileList = value; }
		}
		[XmlAttribute]
		public CopyErrorAction CopyError
		{
			get { return copyErrorAction; }
			set { copyErrorAction = value; }
		}

		[XmlAttribute]
		public bool AutoExec
		{
			get { return autoExec; }
			set { autoExec = value; }
		}
		private int autoExecInterval = 30;

		[XmlAttribute]
		public int AutoExecInterval
		{
			get { return autoExecInterval; }
			set { autoExecInterval = value; }
		}

		public enum CopyErrorAction
		{
			QueryUser, Ignore, Abort
		}

		/// <summary>
		/// Template with bracket tags that PathFactory replaces with the title and the current time
		/// when it builds a subfolder name.
		/// </summary>
		private string subFolder = "[NAME]_[TIMESTAMP]";

		[XmlAttribute]
		public string SubFolder
		{
			get { return subFolder; }
			set { subFolder = value; }
		}

		/// <summary>
		/// Has no XmlAttribute, so XmlSerializer writes it as a child element; the initializer
		/// gives a newly constructed option one to start with.
		/// </summary>
		private BackupOverWriteCheck overWriteCheck = new BackupOverWriteCheck();

		public BackupOverWriteCheck OverWriteCheck
		{
			get { return overWriteCheck; }
			set { overWriteCheck = value; }
		}
		private bool saveOldFiles = false;

		[XmlAttribute]
		public bool SaveOldFile
		{
			get { return saveOldFiles; }
			set { saveOldFiles = value; }
		}

		private bool syncDelete = false;

		[XmlAttribute]
		public bool SyncDelete
		{
			get { return syncDelete; }
			set { syncDelete = value; }
		}

		[XmlAttribute]
		public bool LogOnToBackupPath
		{
			get { return logOnToBackupPath; }
			set { logOnToBackupPath = value; }
		}

		private string logOnUserName = "";

		[XmlAttribute]
		public string LogOnUserName
		{
			get { return logOnUserName; }
			set { logOnUserName = value; }
		}

		private string logOnPassWord = "";

		/// <summary>
		/// Excluded from XML so the serializer does not write the plain password;
		/// LogOnPassWordCrypt carries it instead.
		/// </summary>
		[XmlIgnore]
		public string LogOnPassWord
		{
			get { return logOnPassWord; }
			set { logOnPassWord = value; }
		}

		/// <summary>
		/// Serialized under the name LogOnPassWord. An empty password maps to an empty attribute in
		/// both directions, and any other value is encrypted or decrypted with the class's full
		/// type name as the key argument.
		/// </summary>
		[XmlAttribute("LogOnPassWord")]
		public string LogOnPassWordCrypt
		{
			get
			{
				if (logOnPassWord == "")
				{
					return "";
				}
				else
				{
					return Security.TDESEncryptString(logOnPassWord, this.GetType().ToString());
				}
			}
			set
			{
				if (value == "")
				{
					logOnPassWord = "";
				}
				else
				{
					logOnPassWord = Security.TDESDecryptString(value, this.GetType().ToString());
				}
			}
		}


		public override bool Equals(object obj)
		{
			if (obj is BackupOption == false) return false;
			BackupOption option = (BackupOption)obj;

			// Walks every public property, including LogOnPassWordCrypt and OverWriteCheck, so
			// comparing the latter relies on that type's own Equals; the first mismatch ends the
			// loop.
			PropertyInfo[] props = GetType().GetProperties();
			bool eq = true;
			for (int i = 0; i < props.Length; i++)
			{
				if (props[i].GetValue(this, null).Equals(props[i].GetValue(option, null)) == false)
				{
					eq = false;
					break;
				}
			}
			return eq;
		}

		/// <summary>
		/// Returns one constant for every instance, so equal objects always get equal hash codes
		/// whatever the property-based Equals decides.
		/// </summary>
		public override int GetHashCode()
		{
			return 1;
		}

		public BackupOption Clone()
		{
			// MemberwiseClone copies field values, so OverWriteCheck is replaced on the next line
			// to keep the copy from sharing that object with the original.
			BackupOption myClone = (BackupOption)(this.MemberwiseClone());
			myClone.OverWriteCheck = this.OverWriteCheck.Clone();
			return myClone;
		}
	}
}
