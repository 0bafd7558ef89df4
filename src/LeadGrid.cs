using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
	public class LeadGrid : DataGridView
	{
		private List<Lead> _datas = new List<Lead>();

		/// <summary>
		/// the leads shown; setting it again shows what was added to the list
		/// </summary>
		public List<Lead> Datas
		{
			get => _datas;
			set
			{
				_datas = value;
				DataSource = null;
				DataSource = value;
			}
		}
	}
}
