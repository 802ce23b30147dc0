/*
 * Reads and writes string values under a backslash-separated registry path by opening one subkey
 * per path segment, starting from the given hive. Reading never creates keys, while writing
 * creates any missing segment.
 */
using System;
using Microsoft.Win32;

namespace GalnoRo
{
	public class RegistryInfo
	{	

		public static string RegistryRead(RegistryKey RegHive, string RegPath, string KeyName, string DefaultValue)
		{
			string rtnValue = "";
			string[] arrSubKey = RegPath.Split('\\');
			RegistryKey[] arrHive = new RegistryKey[arrSubKey.Length + 1];

			arrHive[0] = RegHive;
			try 
			{
				for(int i=0;i<arrSubKey.Length;i++)
				{
					arrHive[i+1] = arrHive[i].OpenSubKey(arrSubKey[i]);
					// A missing segment returns DefaultValue, but any exception returns an empty
					// string instead.
					if (arrHive[i+1] == null) return DefaultValue;
					// Only the last segment's key is read, and a non-string value fails the cast,
					// which yields an empty string.
					if (i == arrSubKey.Length-1) rtnValue = (string)arrHive[i+1].GetValue(KeyName, DefaultValue);
				}
				return rtnValue;
			}
			catch {return "";}
			finally
			{
				// The opened subkeys are closed; the hive passed in is left open.
				for(int i=1;i<arrHive.Length;i++) if (arrHive[i] != null) arrHive[i].Close();
			}
		}

		public static void RegistryWrite(RegistryKey RegHive, string RegPath, string KeyName, string KeyValue)
		{
			string[] arrSubKey = RegPath.Split('\\');
			RegistryKey[] arrHive = new RegistryKey[arrSubKey.Length + 1];

			arrHive[0] = RegHive;
			for(int i=0;i<arrSubKey.Length;i++)
			{
				arrHive[i+1] = arrHive[i].OpenSubKey(arrSubKey[i], true);
				// Each segment is opened writable, or created when absent, so the final key can
				// accept SetValue.
				if (arrHive[i+1] == null) arrHive[i+1] = arrHive[i].CreateSubKey(arrSubKey[i]);
			}
			try 
			{
				arrHive[arrSubKey.Length].SetValue(KeyName, KeyValue);
			}
			catch(System.NullReferenceException) {}
			catch(System.UnauthorizedAccessException) {}
			// The opened subkeys are closed; the hive passed in is left open.
			for(int i=1;i<arrHive.Length;i++) if (arrHive[i] != null) arrHive[i].Close();
		}
	}
}
