// Stand-in for the Windows Script Host object model (COM library IWshRuntimeLibrary, wshom.ocx),
// which only Windows has. Only the members PicView calls: WshShell.CreateShortcut and the
// shortcut's WindowStyle, TargetPath, IconLocation and Save. Save writes the shortcut as plain
// text (target, icon, window style) at the given path instead of a binary .lnk file.
using System.IO;

namespace IWshRuntimeLibrary
{
	public interface WshShell
	{
		object CreateShortcut(string PathLink);
	}

	public interface IWshShortcut
	{
		int WindowStyle { get; set; }
		string TargetPath { get; set; }
		string IconLocation { get; set; }
		void Save();
	}

	public class WshShellClass : WshShell
	{
		public object CreateShortcut(string PathLink)
		{
			return new WshShortcut(PathLink);
		}
	}

	class WshShortcut : IWshShortcut
	{
		private readonly string sPathLink;

		public WshShortcut(string sPath)
		{
			sPathLink = sPath;
		}

		public int WindowStyle { get; set; }
		public string TargetPath { get; set; }
		public string IconLocation { get; set; }

		public void Save()
		{
			File.WriteAllText(sPathLink, "TargetPath=" + TargetPath + "\nIconLocation=" + IconLocation + "\nWindowStyle=" + WindowStyle + "\n");
		}
	}
}
