using System;

namespace Mind_Mapping.Property_Interfaces
{
	/// <summary>
	/// A folder of notes. A protected folder is kept by the controller itself: it cannot be
	/// renamed or deleted, and notes are not filed in it.
	/// </summary>
	[Serializable]
	public class Category
	{
		private string m_id;
		private string m_name;
		private bool m_protected;

		public Category(string id, string name, bool isProtected)
		{
			m_id = id;
			m_name = name;
			m_protected = isProtected;
		}

		public string Id
		{
			get { return m_id; }
		}

		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public bool Protected
		{
			get { return m_protected; }
		}
	}
}
