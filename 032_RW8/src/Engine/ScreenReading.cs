// Screen reading speaks the accessible name of the item under the focus (MSAA on Windows). The
// accessibility events it listens to are Windows' own and cannot be had here, so
// AccessibleTextChanged is never raised; the settings it is given are kept.
using System.Collections;

namespace RW8
{
	public class ScreenReading
	{
		public enum RoleTypes { List, Button, Menu, Text, Other }

		/// <summary>An accessible role's text ("push button") and the kind it is read as.</summary>
		public struct Roles
		{
			public string RoleText;
			public RoleTypes Type;
		}

		public delegate void AccessibleTextChangedDelegate(string text);
		public delegate bool CheckForMindMapperDelegate();

		public event AccessibleTextChangedDelegate AccessibleTextChanged;
		public event CheckForMindMapperDelegate CheckForMindMapperEvent;

		private readonly ArrayList roles;

		public ScreenReading(ArrayList roles)
		{
			this.roles = roles;
		}

		public bool Enabled { get; set; }
		public bool Webhighlighting { get; set; }
		public bool ReadButtons { get; set; }
		public bool ReadLists { get; set; }
		public bool ReadMenus { get; set; }
		public bool ReadText { get; set; }
		public bool ReadOther { get; set; }
		public ArrayList ExcludedWindowClasses { get; set; }
		public ArrayList ExcludedWindowTitles { get; set; }
	}
}
