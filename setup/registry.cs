// Part of setup/install.sh: writes the registry values of $REG_VALUES (name and value on alternate
// lines; laststatus as a DWORD) under HKCU\$REG_KEY, plus window\checkboxes, and reads them back.
using System;
using Microsoft.Win32;

class registry
{
	static int Main()
	{
		string name = Environment.GetEnvironmentVariable("REG_KEY");
		string[] a = Environment.GetEnvironmentVariable("REG_VALUES").Split('\n');
		RegistryKey k = Registry.CurrentUser.CreateSubKey(name);
		for (int i = 0; i + 1 < a.Length; i += 2)
		{
			if (a[i] == "laststatus")
				k.SetValue(a[i], int.Parse(a[i + 1]), RegistryValueKind.DWord);
			else
				k.SetValue(a[i], a[i + 1]);
		}
		RegistryKey c = k.CreateSubKey("window\\checkboxes");
		c.SetValue("view_toolbar", "true");
		c.SetValue("view_opchat", "true");
		c.Close();
		k.Close();
		RegistryKey r = Registry.CurrentUser.OpenSubKey(name);
		for (int i = 0; i + 1 < a.Length; i += 2)
		{
			object v = r.GetValue(a[i]);
			if (v == null || v.ToString() != a[i + 1] || (a[i] == "laststatus" && !(v is int)))
			{
				Console.Error.WriteLine("registry value not stored: " + a[i]);
				return 1;
			}
		}
		if ((string)r.OpenSubKey("window\\checkboxes").GetValue("view_opchat") != "true")
			return 1;
		return 0;
	}
}
