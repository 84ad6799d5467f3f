/*
 * Wraps common registry work: reading, writing, testing and deleting named values under a subkey,
 * and registering or removing a file-extension association. The value helpers take the root key
 * and subkey path from the caller. GetRegistryData calls RegeditKeyExist before it reads, so a
 * missing subkey or value name returns an empty string rather than throwing. The association
 * methods write under ClassesRoot: an extension key whose default value names a class key, and
 * that class key's shell\open\command, which holds the quoted program path followed by "%1".
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

using System.Security.Permissions;
using System.Security;
using System.Runtime.CompilerServices;

namespace M1Helper
{
	class RegistryHelper
	{
		static string _itemname = string.Empty;

		/// <summary>
		/// 获取指定注册表中项的值
		/// </summary>
		/// <param name="root">注册表的根节点</param>
		/// <param name="subkey">要读取的节点名称</param>
		/// <param name="name">要读取的注册表项名称</param>
		/// <returns>返回此项的值</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetRegistryData(RegistryKey root, string subkey, string name)
		{
			string registData = "";
			// The subkey is opened writable even for a read, so opening it needs write access as
			// well.
			RegistryKey rk = root.OpenSubKey(subkey, true);
			if (rk != null)
			{
				// A value name that is absent yields "" instead of a null from GetValue, which
				// would make ToString throw.
				if (RegeditKeyExist(root, subkey, name))
					registData = rk.GetValue(name).ToString();
				else
					registData = "";
				rk.Close();
			}
			return registData;
		}

		/// <summary>
		/// 设置指定注册表中项的值，如果没有此注册表项则创建此项
		/// </summary>
		/// <param name="root">注册表的根节点</param>
		/// <param name="subkey">要读取的节点名称</param>
		/// <param name="name">要读取的注册表项名称</param>
		/// <param name="value">要写入的节点值</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetRegistryData(RegistryKey root, string subkey, string name, string value)
		{
			// CreateSubKey opens the subkey if it exists and creates it otherwise, so this both
			// adds and overwrites values.
			RegistryKey rk = root.CreateSubKey(subkey);
			rk.SetValue(name, value);
			rk.Close();
		} 

		/// <summary>
		/// 判断指定的注册表项是否存在
		/// </summary>
		/// <param name="root">注册表根节点</param>
		/// <param name="subkey">子项名</param>
		/// <param name="keyName">要判断的项名</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool RegeditKeyExist(RegistryKey root, string subkey, string keyName)
		{
			RegistryKey software = root.OpenSubKey(subkey, true);
			if (software == null)
				return false;
			string[] keyNames = software.GetValueNames();
			foreach (string item in keyNames)
			{
				// Compares names with ==, which is an ordinal, case-sensitive match, so "Path"
				// does not match "path".
				if (item == keyName)
				{
					root.Close();
					return true;
				}
			}
			root.Close();
			return false;
		}

		/// <summary>
		/// 删除指定注册表项
		/// </summary>
		/// <param name="root">注册表根节点</param>
		/// <param name="subkey">子项名称</param>
		/// <param name="keyName">要删除的项名称</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool DeleteRegist(RegistryKey root, string subkey, string keyName)
		{
			RegistryKey software = root.OpenSubKey(subkey, true);
			if (software == null)
				return false;

			string[] keyNames = software.GetValueNames();
			// Deletes only the first value whose name matches exactly; returns false when the
			// subkey or the name is missing.
			foreach (string item in keyNames)
			{
				if (item == keyName)
				{
					software.DeleteValue(item);
					software.Close();
					return true;
				}
			}
			software.Close();
			return false;
		}

		/// <summary>
		/// 创建文件类型关联
		/// </summary>
		/// <param name="_FilePathString">可执行文件的路径</param>
		/// <param name="p_FileTypeName">文件后缀</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveReg(string _FilePathString, string p_FileTypeName)
		{
			RegistryKey root = Registry.ClassesRoot.OpenSubKey("", true);
			RegistryKey regFileType = root.OpenSubKey(p_FileTypeName, true);
			// Any existing extension key is removed with its whole tree, so older subkeys and
			// values under it do not survive the rewrite.
			if (regFileType != null)
			{
				// .eee already exists
				root.DeleteSubKeyTree(p_FileTypeName);

			}
			root.CreateSubKey(p_FileTypeName);
			regFileType = root.OpenSubKey(p_FileTypeName, true);
			// The extension key's default value points to the class key "eee", which is rebuilt
			// just below.
			regFileType.SetValue("", "eee");

			regFileType = root.OpenSubKey("eee", true);
			if (regFileType != null) root.DeleteSubKeyTree("eee");

			root.CreateSubKey("eee");
			regFileType = root.OpenSubKey("eee", true);
			regFileType.CreateSubKey("shell");
			regFileType = regFileType.OpenSubKey("shell", true);
			regFileType.CreateSubKey("open");
			regFileType = regFileType.OpenSubKey("open", true);
            regFileType.CreateSubKey("command");
			regFileType = regFileType.OpenSubKey("command", true);
			// With a path C:\a.exe this produces "C:\a.exe" "%1", so paths with spaces stay one
			// argument and the opened file is passed as the next argument.
			string _keyValue = @"""" + _FilePathString + @""" ""%1""";
			regFileType.SetValue("", _keyValue);
			root.Close();
			regFileType.Close();
		}


		/// <summary>
		/// 删除文件关联
		/// </summary>
		/// <param name="p_FileTypeName">文件后缀</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DelReg(string p_FileTypeName)
		{
			RegistryKey root = Registry.ClassesRoot.OpenSubKey("", true);
			RegistryKey regFileType = root.OpenSubKey(p_FileTypeName);
			if (regFileType != null)
			{
				// .eee already exists
				root.DeleteSubKeyTree(p_FileTypeName);

			}
			// The class key is removed only when the extension key existed; passing false means a
			// missing class key does not throw.
			if (regFileType != null) root.DeleteSubKeyTree("eee", false);
			root.Close();
			if (regFileType != null) regFileType.Close();
		}

		/// <summary>
		/// 文件类型关联
		/// </summary>
		/// <param name="appPath">程序运行路径</param>
		/// <param name="extendName">关联后缀</param>
		/// <returns>是否成功</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SetFileExtend(string appPath, string extendName)
		{
			try
			{
				string sAppClassName = "M1Helper.MleMXL";
				string sClassDisplayName = "M1Helper.Data";
				// CreateSubKey opens or creates each level, so running this again rewrites the
				// same keys instead of failing.
				RegistryKey appClassKeys = Registry.ClassesRoot.CreateSubKey(sAppClassName);
				appClassKeys.SetValue("", sClassDisplayName);

				appClassKeys = appClassKeys.CreateSubKey("shell");
				appClassKeys = appClassKeys.CreateSubKey("open");
                appClassKeys = appClassKeys.CreateSubKey("command");
				appClassKeys.SetValue("", string.Format(@"""{0}"" ""%1""", appPath));

				//要与程序关联的文件后缀
				RegistryKey extendNames = Registry.ClassesRoot.CreateSubKey(extendName);
				// Links the extension to the class key by its name; the command written above is
				// what runs for files with this extension.
				extendNames.SetValue("", sAppClassName);

				return true;
			}
			catch (Exception)
			{
				// Any exception during registration makes the method return false instead of
				// propagating.
				return false;
			}

		}
	}
}
