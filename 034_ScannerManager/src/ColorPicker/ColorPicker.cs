using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ColorPicker
{
	/// <summary>
	/// Which known colours a KnownColorCollection holds.
	/// </summary>
	public enum KnownColorFilter
	{
		/// <summary>
		/// The named colours only.
		/// </summary>
		ExcludeSystemColors,
		/// <summary>
		/// The named colours and the system colours, such as Window or ControlText.
		/// </summary>
		IncludeSystemColors,
	}

	/// <summary>
	/// The names of the known colours, in KnownColor order.
	/// </summary>
	public class KnownColorCollection : List<string>
	{
		public KnownColorCollection(KnownColorFilter filter)
		{
			foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
			{
				if (known != KnownColor.Transparent && (filter == KnownColorFilter.IncludeSystemColors || !Color.FromKnownColor(known).IsSystemColor))
				{
					Add(known.ToString());
				}
			}
		}
	}

	/// <summary>
	/// A drop-down list of colours, each shown with a swatch; SelectedText is the chosen colour's name.
	/// </summary>
	public class ColorPicker : ComboBox
	{
		private KnownColorCollection colors;

		public ColorPicker()
		{
			DrawMode = DrawMode.OwnerDrawFixed;
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public new KnownColorCollection Items
		{
			get { return colors; }
			set
			{
				colors = value;
				base.Items.Clear();
				if (value != null)
				{
					base.Items.AddRange(value.ToArray());
				}
			}
		}

		public new string SelectedText
		{
			get { return SelectedItem == null ? string.Empty : SelectedItem.ToString(); }
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			if (e.Index < 0)
			{
				return;
			}
			e.DrawBackground();
			string name = base.Items[e.Index].ToString();
			Rectangle swatch = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, e.Bounds.Height * 2, e.Bounds.Height - 4);
			using (Brush colour = new SolidBrush(Color.FromName(name)))
			using (Brush text = new SolidBrush(e.ForeColor))
			{
				e.Graphics.FillRectangle(colour, swatch);
				e.Graphics.DrawRectangle(Pens.Black, swatch);
				e.Graphics.DrawString(name, e.Font, text, swatch.Right + 4, e.Bounds.Top);
			}
			e.DrawFocusRectangle();
		}
	}
}
